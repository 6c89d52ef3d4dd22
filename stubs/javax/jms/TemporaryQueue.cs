// Stand-in for the JMS API (javax.jms.TemporaryQueue): members as the converted code calls them.

namespace javax.jms
{
    public interface TemporaryQueue : Queue
    {
        void delete();
    }
}
