// Stand-in for the JMS API (javax.jms.XAQueueSession): members as the converted code calls them.

namespace javax.jms
{
    public interface XAQueueSession : XASession
    {
    }
}
