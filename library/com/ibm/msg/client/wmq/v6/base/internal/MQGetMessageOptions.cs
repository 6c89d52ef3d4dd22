using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>
	/// Get-message options of the v6 queue classes: the option flags, the match options (by default
	/// message id and correlation id), the wait interval and the message token. getJMQIStructure
	/// copies them into the JMQI structure before a get, updateFromJMQIStructure copies them back
	/// after it unless made with noReadBack.
	/// </summary>
	public class MQGetMessageOptions : JmqiObject
	{
		private MQGMO jmqiStructure;
		private bool noReadBack;
		public int options;
		public int matchOptions;
		public int waitInterval;
		public byte[] msgToken;

		public MQGetMessageOptions()
			: base(MQSESSION.getJmqiEnv())
		{
			this.jmqiStructure = MQSESSION.getJmqiEnv().newMQGMO();
			this.noReadBack = false;
			this.options = 0;
			this.matchOptions = 3;
			this.waitInterval = 0;
			this.msgToken = new byte[16];
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQGetMessageOptions", "<init>()");
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQGetMessageOptions", "<init>()");
			}
		}

		/// <summary>With true, updateFromJMQIStructure leaves the fields unchanged after a get.</summary>
		public MQGetMessageOptions(bool noReadBack)
			: this()
		{
			this.noReadBack = noReadBack;
		}

		// Version 2 carries the match options and the message token.
		protected internal virtual MQGMO getJMQIStructure(Hconn hconn)
		{
			this.jmqiStructure.setVersion(2);
			this.jmqiStructure.setOptions(this.options);
			this.jmqiStructure.setMatchOptions(this.matchOptions);
			this.jmqiStructure.setWaitInterval(this.waitInterval);
			this.jmqiStructure.setMsgToken(this.msgToken);
			return this.jmqiStructure;
		}

		protected internal virtual void updateFromJMQIStructure()
		{
			if (!this.noReadBack)
			{
				this.options = this.jmqiStructure.getOptions();
				this.matchOptions = this.jmqiStructure.getMatchOptions();
				this.waitInterval = this.jmqiStructure.getWaitInterval();
				this.msgToken = this.jmqiStructure.getMsgToken();
			}
		}
	}
}
