// Stand-in for the reliable-multicast transport (com.ibm.rmm.receiver.Event): members as the converted code calls them.

namespace com.ibm.rmm.receiver
{
    public interface Event
    {
        int getType();
        int getIntField();
        object getObjectField();
        java.net.InetAddress getSourceAddress();
        int getSourcePort();
    }
}
