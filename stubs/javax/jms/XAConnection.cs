// Stand-in for the JMS API (javax.jms.XAConnection): members as the converted code calls them.

namespace javax.jms
{
    public interface XAConnection : Connection
    {
        XASession createXASession();
    }
}
