// Stand-in for the JMS API (javax.jms.ConnectionMetaData): members as the converted code calls them.

namespace javax.jms
{
    public interface ConnectionMetaData
    {
        string getJMSVersion();
        int getJMSMajorVersion();
        int getJMSMinorVersion();
        string getJMSProviderName();
        string getProviderVersion();
        int getProviderMajorVersion();
        int getProviderMinorVersion();
        global::java.util.Enumeration getJMSXPropertyNames();
    }
}
