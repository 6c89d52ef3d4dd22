// Stand-in for the reliable-multicast transport (com.ibm.rmm.receiver.StreamSelector): members as the converted code calls them.

namespace com.ibm.rmm.receiver
{
    public interface StreamSelector
    {
    }
}
