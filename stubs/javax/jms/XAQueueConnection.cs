// Stand-in for the JMS API (javax.jms.XAQueueConnection): members as the converted code calls them.

namespace javax.jms
{
    public interface XAQueueConnection : XAConnection, QueueConnection
    {
        XAQueueSession createXAQueueSession();
    }
}
