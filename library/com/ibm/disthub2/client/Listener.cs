/*
 * Receives the messages of a connection that is not durable; ConnectorImpl stores it as hear.
 */
namespace com.ibm.disthub2.client
{
    public interface Listener
    {
        void onMessage(com.ibm.disthub2.client.Message m);
    }
}
