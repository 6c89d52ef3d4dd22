namespace com.ibm.mq.jms
{
	/// <summary>
	/// A browser created by MQConnection.createConnectionBrowser; close() ends it.
	/// </summary>
	public interface ConnectionBrowser
	{
	}
}
