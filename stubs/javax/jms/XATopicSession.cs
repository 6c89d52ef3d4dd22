// Stand-in for the JMS API (javax.jms.XATopicSession): members as the converted code calls them.

namespace javax.jms
{
    public interface XATopicSession : XASession
    {
    }
}
