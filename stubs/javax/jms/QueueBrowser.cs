// Stand-in for the JMS API (javax.jms.QueueBrowser): members as the converted code calls them.

namespace javax.jms
{
    public interface QueueBrowser
    {
        Queue getQueue();
        string getMessageSelector();
        global::java.util.Enumeration getEnumeration();
        void close();
    }
}
