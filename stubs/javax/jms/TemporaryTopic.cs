// Stand-in for the JMS API (javax.jms.TemporaryTopic): members as the converted code calls them.

namespace javax.jms
{
    public interface TemporaryTopic : Topic
    {
        void delete();
    }
}
