/*
 * Holds subscriptions for matching. addMatchTarget registers a topic and selector under a
 * SubscriptionInfo, and removeSubscription takes that same SubscriptionInfo. doesThisMatch tests
 * one subscription against a message handle, and matchAndDeliver takes a connection and a message
 * with its id and origin flag.
 */
namespace com.ibm.disthub2.impl.client
{
    public interface MinimalMatchMaker
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void addMatchTarget(com.ibm.disthub2.client.Topic topic, string selector, com.ibm.disthub2.impl.client.SubscriptionInfo si);
        void removeSubscription(com.ibm.disthub2.impl.client.SubscriptionInfo si);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        bool doesThisMatch(com.ibm.disthub2.impl.client.ConnectorImpl ci, com.ibm.disthub2.impl.client.SubscriptionInfo si, com.ibm.disthub2.impl.formats.MessageHandle mh);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void matchAndDeliver(com.ibm.disthub2.impl.client.ConnectorImpl ci, bool locallyOriginated, long mid, long protocolBackpointer, com.ibm.disthub2.impl.formats.MessageHandle mh);
    }
}
