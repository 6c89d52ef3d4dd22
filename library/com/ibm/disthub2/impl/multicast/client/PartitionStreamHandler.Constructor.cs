namespace com.ibm.disthub2.impl.multicast.client
{
    public partial class PartitionStreamHandler
    {
        /// <summary>
        /// The stream of one partition of a multicast group, at groupAddress, for bridge. Until the
        /// stream is created, messages are kept per listener.
        /// </summary>
        public PartitionStreamHandler(string str, bool b, global::java.net.InetAddress ia, global::com.ibm.rmm.receiver.RMReceiver rmr, RMMClientBridge rmcb, string ga)
            : base(str, b, ia, rmr)
        {
            this.partitionLabel = str;
            this.bridge = rmcb;
            this.groupAddress = ga;
            this.created = false;
            this.listenerBuffers = new global::com.ibm.disthub2.impl.util.FastHashtable();
            this.partitionListeners = new global::com.ibm.disthub2.impl.util.FastVector();
        }
    }
}
