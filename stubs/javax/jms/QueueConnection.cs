// Stand-in for the JMS API (javax.jms.QueueConnection): members as the converted code calls them.

namespace javax.jms
{
    public interface QueueConnection : Connection
    {
        QueueSession createQueueSession(bool transacted, int acknowledgeMode);
        ConnectionConsumer createConnectionConsumer(Queue queue, string messageSelector, ServerSessionPool sessionPool, int maxMessages);
    }
}
