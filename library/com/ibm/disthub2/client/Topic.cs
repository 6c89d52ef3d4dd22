/*
 * Connector.createTopic and createTemporaryTopic return these, and the subscription calls take
 * them.
 */
namespace com.ibm.disthub2.client
{
    public interface Topic
    {
        bool isTemporary();
        string toStringInternal();
    }
}
