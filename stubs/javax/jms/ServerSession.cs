// Stand-in for the JMS API (javax.jms.ServerSession): members as the converted code calls them.

namespace javax.jms
{
    public interface ServerSession
    {
        Session getSession();
        void start();
    }
}
