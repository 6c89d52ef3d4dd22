// Stand-in for the JMS API (javax.jms.ConnectionFactory): members as the converted code calls them.

namespace javax.jms
{
    public interface ConnectionFactory
    {
        Connection createConnection();
        Connection createConnection(string userName, string password);
    }
}
