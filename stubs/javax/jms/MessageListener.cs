// Stand-in for the JMS API (javax.jms.MessageListener): members as the converted code calls them.

namespace javax.jms
{
    public interface MessageListener
    {
        void onMessage(Message message);
    }
}
