// Stand-in for the JMS API (javax.jms.MessageProducer): members as the converted code calls them.

namespace javax.jms
{
    public interface MessageProducer
    {
        void setDisableMessageID(bool value);
        bool getDisableMessageID();
        void setDisableMessageTimestamp(bool value);
        bool getDisableMessageTimestamp();
        void setDeliveryMode(int deliveryMode);
        int getDeliveryMode();
        void setPriority(int defaultPriority);
        int getPriority();
        void setTimeToLive(long timeToLive);
        long getTimeToLive();
        Destination getDestination();
        void close();
        void send(Message message);
        void send(Message message, int deliveryMode, int priority, long timeToLive);
        void send(Destination destination, Message message);
        void send(Destination destination, Message message, int deliveryMode, int priority, long timeToLive);
    }
}
