// Stand-in for the JMS API (javax.jms.ExceptionListener): members as the converted code calls them.

namespace javax.jms
{
    public interface ExceptionListener
    {
        void onException(JMSException exception);
    }
}
