// Stand-in for the reliable-multicast transport (com.ibm.rmm.util.RmmAddressIf): members as the converted code calls them.

namespace com.ibm.rmm.util
{
    public interface RmmAddressIf
    {
        int getPort();
        java.net.InetAddress getInetAddress();
    }
}
