/*
 * Holds one object handle in a mutable box that other code fills through setHobj and reads through
 * getHobj. Both accessors write the value to trace when tracing is on. The constructor starts the
 * box at the no-object handle constant, and toString prints "<null>" when the field is null.
 */
using com.ibm.mq.constants;

namespace com.ibm.mq.jmqi.handles
{
	using System.Runtime.CompilerServices;

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	public class Phobj : JmqiObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Hobj getHobj()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.handles.Phobj", "getHobj()", "getter", hobj);
			return hobj;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHobj(Hobj hobj)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.handles.Phobj", "setHobj(Hobj)", "setter", hobj);
			this.hobj = hobj;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Phobj(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.handles.Phobj", "<init>(JmqiEnvironment)", env);
			// Starting at the none constant means getHobj returns that constant, not null, until
			// setHobj stores another handle.
			hobj = CMQC.jmqi_MQHO_NONE;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.handles.Phobj", "<init>(JmqiEnvironment)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return hobj == null ? "<null>" : hobj.ToString();
		}

		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/Phobj.java";

		/// <summary>
		/// Shared by the accessors and toString. setHobj accepts null, and in that case toString
		/// gives "&lt;null&gt;".
		/// </summary>
		private Hobj hobj;

		static Phobj()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.handles.Phobj", "static", "SCCS id", sccsid);
		}
	}
}
