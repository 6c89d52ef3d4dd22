namespace com.ibm.mq.jms
{
	/// <summary>
	/// The application's handler that MQMessageReferenceHandler forwards to: it receives each
	/// message reference as an MQMessageReference, then endDeliver() when delivery ends.
	/// </summary>
	public interface MessageReferenceHandler
	{
		void handleMessageReference(global::com.ibm.mq.jms.MQMessageReference messageReference);
		void endDeliver();
	}
}
