// Stand-in for the JMS API (javax.jms.XATopicConnection): members as the converted code calls them.

namespace javax.jms
{
    public interface XATopicConnection : XAConnection, TopicConnection
    {
        XATopicSession createXATopicSession();
    }
}
