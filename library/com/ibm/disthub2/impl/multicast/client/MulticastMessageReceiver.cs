/*
 * A ControlChannelListener that also takes data messages, each with the address it came from, and
 * MulticastException reports.
 */
namespace com.ibm.disthub2.impl.multicast.client
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.impl.multicast.ControlChannelListener" })]
    public interface MulticastMessageReceiver : com.ibm.disthub2.impl.multicast.ControlChannelListener
    {
        void onMessage(string address, byte[] message);
        void onException(com.ibm.disthub2.impl.multicast.client.MulticastException me);
    }
}
