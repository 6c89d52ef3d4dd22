/*
 * Holds a single connection handle in a mutable box, so a call can pass the box to other code and
 * later read back whatever handle that code stored with setHconn. The constructor starts the box
 * at the default connection handle constant, and the getter and setter both write the value to
 * trace when tracing is on.
 */
using com.ibm.mq.constants;

namespace com.ibm.mq.jmqi.handles
{
	using System.Runtime.CompilerServices;

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	public class Phconn : JmqiObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Hconn getHconn()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.handles.Phconn", "getHconn()", "getter", hconn);
			return hconn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Phconn(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.handles.Phconn", "<init>(JmqiEnvironment)", env);
			// Starting from the default handle constant means getHconn returns that constant, not
			// null, until setHconn stores another handle.
			hconn = CMQC.jmqi_MQHC_DEF_HCONN;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.handles.Phconn", "<init>(JmqiEnvironment)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHconn(Hconn hconn)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.handles.Phconn", "setHconn(Hconn)", "setter", hconn);
			this.hconn = hconn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return hconn == null ? "<null>" : hconn.ToString();
		}

		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/Phconn.java";

		private Hconn hconn;

		/// <summary>
		/// Runs once for the type and writes the sccsid constant to trace when tracing is on.
		/// </summary>
		static Phconn()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.handles.Phconn", "static", "SCCS id", sccsid);
		}
	}
}
