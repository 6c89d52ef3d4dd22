/*
 * Holds a message handle in a mutable box and stores two special handles as shared constants
 * instead of as the objects passed in. setHmsg turns a handle whose long value is 0 into the none
 * constant, and one whose long value is -1 into the unusable constant. getHmsg reverses this by
 * building a new HmsgImpl carrying 0 or -1 for those constants. Any other handle is stored and
 * returned as it is.
 */
namespace com.ibm.mq.jmqi.handles
{
	using System.Runtime.CompilerServices;

	using CMQC = com.ibm.mq.constants.CMQC;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	public class Phmsg : JmqiObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Hmsg getHmsg()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.handles.Phmsg", "getHmsg()");
			object result;
			// Example: after setHmsg with a handle whose long value is 0, the stored constant
			// matches here. Each call then returns a fresh HmsgImpl with 0, not the object that
			// was passed in.
			if (this.hmsg == CMQC.jmqi_MQHM_NONE)
			{
				result = new HmsgImpl(base.env, 0L);
			}
			else if (this.hmsg == CMQC.jmqi_MQHM_UNUSABLE_HMSG)
			{
				result = new HmsgImpl(base.env, -1L);
			}
			else
			{
				result = this.hmsg;
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.handles.Phmsg", "getHmsg()", result);
			return (Hmsg)result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHmsg(Hmsg hmsg)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.handles.Phmsg", "setHmsg(Hmsg)", hmsg);
			// getLongHandle is called on the argument, so a null hmsg throws
			// NullReferenceException here.
			long lval = hmsg.getLongHandle();
			if (lval == 0L)
			{
				this.hmsg = CMQC.jmqi_MQHM_NONE;
			}
			else if (lval == -1L)
			{
				this.hmsg = CMQC.jmqi_MQHM_UNUSABLE_HMSG;
			}
			else
			{
				this.hmsg = hmsg;
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.handles.Phmsg", "setHmsg(Hmsg)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Phmsg(JmqiEnvironment env, Hmsg hmsg) : base(env)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.handles.Phmsg", "<init>(JmqiEnvironment,Hmsg)", env, hmsg);
			// The handle is stored as given, without the 0 and -1 mapping that setHmsg applies.
			this.hmsg = hmsg;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.handles.Phmsg", "<init>(JmqiEnvironment,Hmsg)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return hmsg == null ? "<null>" : hmsg.ToString();
		}

		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/Phmsg.java";

		private Hmsg hmsg;

		static Phmsg()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.handles.Phmsg", "static", "SCCS id", sccsid);
		}
	}
}
