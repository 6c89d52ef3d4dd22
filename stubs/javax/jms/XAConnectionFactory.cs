// Stand-in for the JMS API (javax.jms.XAConnectionFactory): members as the converted code calls them.

namespace javax.jms
{
    public interface XAConnectionFactory
    {
    }
}
