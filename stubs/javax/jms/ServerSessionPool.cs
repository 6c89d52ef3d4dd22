// Stand-in for the JMS API (javax.jms.ServerSessionPool): members as the converted code calls them.

namespace javax.jms
{
    public interface ServerSessionPool
    {
        ServerSession getServerSession();
    }
}
