// Stand-in for the JMS API (javax.jms.XASession): members as the converted code calls them.

namespace javax.jms
{
    public interface XASession : Session
    {
        javax.transaction.xa.XAResource getXAResource();
    }
}
