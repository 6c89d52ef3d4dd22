/*
 * What a durable ConnectorImpl reports to: messages under int or string subscription ids, gaps,
 * and exceptions.
 */
namespace com.ibm.disthub2.client
{
    public interface SubscriptionListener
    {
        void onMessage(com.ibm.disthub2.client.Message m, int subscriptionId);
        void onMessage(com.ibm.disthub2.client.Message m, string str);
        void gap(com.ibm.disthub2.client.Event e, string subId);
        void exception(java.lang.Exception e);
    }
}
