// Stand-in for the JMS API (javax.jms.Connection): members as the converted code calls them.

namespace javax.jms
{
    public interface Connection
    {
        Session createSession(bool transacted, int acknowledgeMode);
        string getClientID();
        void setClientID(string clientID);
        ConnectionMetaData getMetaData();
        ExceptionListener getExceptionListener();
        void setExceptionListener(ExceptionListener listener);
        void start();
        void stop();
        void close();
        ConnectionConsumer createConnectionConsumer(Destination destination, string messageSelector, ServerSessionPool sessionPool, int maxMessages);
        ConnectionConsumer createDurableConnectionConsumer(Topic topic, string subscriptionName, string messageSelector, ServerSessionPool sessionPool, int maxMessages);
    }
}
