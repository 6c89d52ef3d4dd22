// Stand-in for the JMS API (javax.jms.QueueSender): members as the converted code calls them.

namespace javax.jms
{
    public interface QueueSender : MessageProducer
    {
        Queue getQueue();
    }
}
