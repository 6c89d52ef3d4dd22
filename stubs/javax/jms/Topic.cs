// Stand-in for the JMS API (javax.jms.Topic): members as the converted code calls them.

namespace javax.jms
{
    public interface Topic : Destination
    {
        string getTopicName();
    }
}
