// Stand-in for the JMS API (javax.jms.Queue): members as the converted code calls them.

namespace javax.jms
{
    public interface Queue : Destination
    {
        string getQueueName();
    }
}
