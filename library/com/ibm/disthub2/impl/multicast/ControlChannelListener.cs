/*
 * Receiver of raw control-channel messages, with an open check and a settable PeerId address.
 */
namespace com.ibm.disthub2.impl.multicast
{
    public interface ControlChannelListener
    {
        void onControlMessage(byte[] message);
        bool isOpen();
        PeerId getAddress();
        void setAddress(PeerId value);
    }
}
