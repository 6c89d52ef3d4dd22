/*
 * Wraps one MQCSP made from the session's JMQI environment. Each setter writes straight into it
 * and no values are kept here, so getters read back whatever the structure now holds. Because
 * getJMQIStructure hands out that same structure, a setter called after it still changes what the
 * holder sees.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.exits;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>
	/// The connection security parameters of the v6 classes: a user id, a password and the
	/// authentication type, held in one MQCSP structure that the connect options carry.
	/// </summary>
	public class MQConnectionSecurityParameters : JmqiObject
	{
		private MQCSP jmqiStructure;

		public MQConnectionSecurityParameters()
			: base(MQSESSION.getJmqiEnv())
		{
			// The structure is built before the trace entry, so it exists even if tracing fails.
			this.jmqiStructure = MQSESSION.getJmqiEnv().newMQCSP();
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionSecurityParameters", "<init>()");
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionSecurityParameters", "<init>()");
			}
		}

		// The live structure, not a copy.
		protected internal virtual MQCSP getJMQIStructure()
		{
			return this.jmqiStructure;
		}

		public virtual int getAuthenticationType()
		{
			return this.jmqiStructure.getAuthenticationType();
		}

		public virtual void setAuthenticationType(int authenticationType)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionSecurityParameters", "setAuthenticationType(int)", "setter", java.lang.Integer.valueOf(authenticationType));
			this.jmqiStructure.setAuthenticationType(authenticationType);
		}

		public virtual void setCSPUserId(string userId)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionSecurityParameters", "setCSPUserId(String)", "setter", userId);
			this.jmqiStructure.setCspUserId(userId);
		}

		public virtual void setCSPPassword(string password)
		{
			// A non-null password is traced as asterisks and never as its text. A null password is
			// traced as null, which still shows that it was cleared.
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionSecurityParameters", "setCSPPassword(String)", "setter", (password != null) ? "********" : null);
			this.jmqiStructure.setCspPassword(password);
		}
	}
}
