// Stand-in for the JMS API (javax.jms.Destination): members as the converted code calls them.

namespace javax.jms
{
    public interface Destination
    {
    }
}
