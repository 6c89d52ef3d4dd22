// Stand-in for the JMS API (javax.jms.QueueSender): members as the converted code calls them.

namespace javax.jms
{
    public interface QueueSender : MessageProducer
    {
        Queue getQueue();
        void send(Queue queue, Message message);
        void send(Queue queue, Message message, int deliveryMode, int priority, long timeToLive);
    }
}
