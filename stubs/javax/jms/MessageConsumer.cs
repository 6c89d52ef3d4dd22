// Stand-in for the JMS API (javax.jms.MessageConsumer): members as the converted code calls them.

namespace javax.jms
{
    public interface MessageConsumer
    {
        string getMessageSelector();
        MessageListener getMessageListener();
        void setMessageListener(MessageListener listener);
        Message receive();
        Message receive(long timeout);
        Message receiveNoWait();
        void close();
    }
}
