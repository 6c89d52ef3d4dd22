// Stand-in for the JMS API (javax.jms.QueueReceiver): members as the converted code calls them.

namespace javax.jms
{
    public interface QueueReceiver : MessageConsumer
    {
        Queue getQueue();
    }
}
