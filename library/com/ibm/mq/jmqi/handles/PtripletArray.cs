/*
 * Holds a reference to an array of Triplet values so it can be handed to other code and read back
 * later. Access goes either through getTriplets and setTriplets, which trace the value when
 * tracing is on, or directly through the public triplets field. One constructor takes the array,
 * and the other leaves it null.
 */
namespace com.ibm.mq.jmqi.handles
{
	using System.Runtime.CompilerServices;

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using Triplet = com.ibm.mq.jmqi.system.zrfp.Triplet;

	public class PtripletArray : JmqiObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PtripletArray(JmqiEnvironment env, Triplet[] triplets) : base(env)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.handles.PtripletArray", "<init>(JmqiEnvironment,Triplet [ ])", env, triplets);
			// Stores the caller's array reference, not a copy, so later changes to its elements by
			// either side are seen by both.
			this.triplets = triplets;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.handles.PtripletArray", "<init>(JmqiEnvironment,Triplet [ ])");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PtripletArray(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.handles.PtripletArray", "<init>(JmqiEnvironment)", env);
			// Callers of getTriplets must handle null when this constructor was used and no
			// setTriplets call followed.
			triplets = null;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.handles.PtripletArray", "<init>(JmqiEnvironment)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Triplet[] getTriplets()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.handles.PtripletArray", "getTriplets()", "getter", triplets);
			return triplets;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTriplets(Triplet[] triplets)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.handles.PtripletArray", "setTriplets(Triplet [ ])", "setter", triplets);
			this.triplets = triplets;
		}

		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/PtripletArray.java";

		/// <summary>
		/// Writing this field directly skips the trace output that setTriplets produces.
		/// </summary>
		public Triplet[] triplets;

		static PtripletArray()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.handles.PtripletArray", "static", "SCCS id", sccsid);
		}
	}
}
