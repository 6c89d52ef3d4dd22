// Stand-in for the JMS API (javax.jms.QueueSession): members as the converted code calls them.

namespace javax.jms
{
    public interface QueueSession : Session
    {
        QueueReceiver createReceiver(Queue queue);
        QueueReceiver createReceiver(Queue queue, string messageSelector);
        QueueSender createSender(Queue queue);
    }
}
