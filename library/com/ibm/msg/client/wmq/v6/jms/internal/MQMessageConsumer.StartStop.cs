using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// The piece of MQMessageConsumer that the provider interface names and no other piece holds:
	/// start and stop, which the session calls from its own start and stop to turn the
	/// consumer's running flag on and off (a stopped consumer's gets end without a message).
	/// </summary>
	public partial class MQMessageConsumer
	{
		// The class initialiser: the rescan interval, in milliseconds, that each get of an
		// asynchronous consumer waits at most.
		static MQMessageConsumer()
		{
			CHUNKTIME = 500; // Value assigned here (the comment in MQMessageConsumer.7 takes 500 as its example)
		}

		public virtual void start(bool b)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "start(boolean)", new object[] { java.lang.Boolean.valueOf(b) });
			running = true;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "start(boolean)");
		}

		public virtual void stop()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "stop()");
			running = false;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "stop()");
		}
	}
}
