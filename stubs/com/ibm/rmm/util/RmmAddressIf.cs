// Stand-in for the reliable-multicast transport (com.ibm.rmm.util.RmmAddressIf): members as the converted code calls them (those with java.net.InetAddress wait for that type).

namespace com.ibm.rmm.util
{
    public interface RmmAddressIf
    {
        int getPort();
    }
}
