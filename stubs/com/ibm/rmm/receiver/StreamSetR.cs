// Stand-in for the reliable-multicast transport (com.ibm.rmm.receiver.StreamSetR): members as the converted code calls them.

namespace com.ibm.rmm.receiver
{
    public interface StreamSetR
    {
        void setMessageListener(MessageListener listener);
        void close();
    }
}
