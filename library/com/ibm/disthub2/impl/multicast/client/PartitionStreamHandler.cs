/*
 * Handles one partition of a multicast stream. A handler starts without a topic and claims the
 * first announced topic whose partition label matches its own. It then spawns and starts a
 * duplicate handler for the same partition, registered with the bridge. Until the created flag is
 * set, each incoming message is stored in a per-listener buffer for every pending partition
 * listener and is also delivered to the registered listeners. When a pending listener is added as
 * a regular receiver, its buffer is replayed to it and it leaves the pending list. Once that list
 * is empty, created is set and messages go straight to DefaultStreamHandler.
 */
namespace com.ibm.disthub2.impl.multicast.client
{
    using global::System.Runtime.CompilerServices;
    
    using global::IKVM.Attributes;
    
    using global::IKVM.Runtime;
    
    using global::java.lang;
    using global::java.net;
    using global::java.util;
    
    public partial class PartitionStreamHandler : global::com.ibm.disthub2.impl.multicast.client.DefaultStreamHandler
    {
        
        /// <summary>
        /// Partition name that acceptStream compares with the part of a stream label after the
        /// separator. It is also the first part of the bridge's partitionStreamHandlers key.
        /// </summary>
        private string partitionLabel;
        
        /// <summary>
        /// Used only as the middle part of the label@group@host keys built for the bridge's maps.
        /// </summary>
        internal string groupAddress;
        
        internal global::com.ibm.disthub2.impl.multicast.client.RMMClientBridge bridge;
        
        /// <summary>
        /// False while messages are still buffered for pending partition listeners. It is set once
        /// the pending list becomes empty through addMulticastMessageReceiver or
        /// removeMulticastMessageReceiver, and it is never reset here. After that, onMessage and
        /// those two methods skip the pending logic.
        /// </summary>
        private bool created;
        
        /// <summary>
        /// Maps a pending listener's toString() text to a FastVector of the byte arrays it has
        /// missed, in arrival order. Listeners with equal toString() text share one buffer.
        /// </summary>
        internal global::com.ibm.disthub2.impl.util.FastHashtable listenerBuffers;
        
        /// <summary>
        /// Pending partition listeners, with no duplicates. This object is also the lock for the
        /// buffers and for reading listenersCopy, and it is shared by reference with each duplicate
        /// made by spawnDuplicate.
        /// </summary>
        internal global::com.ibm.disthub2.impl.util.FastVector partitionListeners;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void hg()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                45, 127, 11, 108, 127, 55, 104})]
        public virtual void spawnDuplicate()
        {
            // The copy reuses this handler's partition label, reliability flag, source address,
            // receiver, bridge and group address.
            global::com.ibm.disthub2.impl.multicast.client.PartitionStreamHandler psh = new global::com.ibm.disthub2.impl.multicast.client.PartitionStreamHandler(this.partitionLabel, this.isreliable, this.sourceAddress, this.receiver, this.bridge, this.groupAddress);
            // Sharing one FastVector means pending listeners added or removed in either handler
            // are seen by both, and both lock the same object.
            psh.partitionListeners = this.partitionListeners;
            // The key has the form label@group@host, e.g. P@G@H for partition P, group G and
            // source host address H. Hashtable.put replaces any handler already stored under that
            // key.
            this.bridge.partitionStreamHandlers.put(new global::java.lang.StringBuffer().append(this.partitionLabel).append("@").append(this.groupAddress).append("@").append(this.sourceAddress.getHostAddress()).ToString(), psh);
            psh.start();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] {
                56, 107, 109, 147, 127, 0, 191, 6, 102, 159, 
                0, 231, 55, 233, 75, 143, 103})]
        public override void onMessage(byte[] barr)
        {
            // Every pending listener gets a reference to the same array, not a copy. The
            // registered listeners still receive each message as well.
            if (!this.created)
            {
                object[] objArray;
                lock (this.partitionListeners)
                {
                    for (int i = 0; i < this.partitionListeners.m_count; i++)
                    {
                        global::com.ibm.disthub2.impl.util.FastVector v;
                        // A listener's buffer is created with the first message it misses.
                        if (this.listenerBuffers.containsKey(global::java.lang.Object.instancehelper_toString(this.partitionListeners.
                                                                                                                  m_data[i])))
                        {
                            v = ((global::com.ibm.disthub2.impl.util.FastVector)this.listenerBuffers.@get(global::java.lang.Object.instancehelper_toString(this.
                                                                                                                                                                              partitionListeners.
                                                                                                                                                                              m_data[i])));
                        }
                        else
                        {
                            v = new global::com.ibm.disthub2.impl.util.FastVector();
                            this.listenerBuffers.put(global::java.lang.Object.instancehelper_toString(this.partitionListeners.m_data[i]), v);
                        }
                        v.addElement(barr);
                    }
                    // Read under the lock that addMulticastMessageReceiver registers under, so a
                    // listener gets this message either from its buffer or here.
                    objArray = this.listenersCopy;
                }
                // Delivery runs outside the partitionListeners lock but still inside this method's
                // lock on the handler. It uses the topic claimed in acceptStream.
                for (int i = 0; i < objArray.Length; i++)
                {
                    ((global::com.ibm.disthub2.impl.multicast.client.MulticastMessageReceiver)objArray[i]).onMessage(this.topic, barr);
                }
                return;
            }
            // Once created is set, nothing is buffered any more and the base class delivers the
            // message.
            base.onMessage(barr);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                74, 109, 110, 140, 111})]
        public virtual void addPartitionMulticastMessageReceiver(
            global::com.ibm.disthub2.impl.multicast.client.MulticastMessageReceiver mmr)
        {
            lock (this.partitionListeners)
            {
                // The contains check keeps each receiver in the pending list at most once.
                if (!this.partitionListeners.contains(mmr))
                {
                    this.partitionListeners.addElement(mmr);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                82, 109, 110, 151, 111})]
        public virtual void removePartitionMulticastMessageReceiver(
            global::com.ibm.disthub2.impl.multicast.client.MulticastMessageReceiver mmr)
        {
            lock (this.partitionListeners)
            {
                if (this.partitionListeners.contains(mmr))
                {
                    // This removal neither clears the receiver's buffer nor sets created. A
                    // leftover buffer is replayed only if the receiver is pending again when it is
                    // passed to addMulticastMessageReceiver.
                    this.partitionListeners.removeElementAt(this.partitionListeners.indexOf(mmr));
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                90, 107, 109, 113, 115, 119, 111, 108, 143, 146, 
                151, 109, 135, 143, 103})]
        public override void addMulticastMessageReceiver(
            global::com.ibm.disthub2.impl.multicast.client.MulticastMessageReceiver mmr)
        {
            // Once created is true, registration goes straight to the base class without touching
            // the pending list.
            if (!this.created)
            {
                lock (this.partitionListeners)
                {
                    // A pending listener first gets its buffered messages replayed in arrival
                    // order, then leaves the pending list and is registered with the base class
                    // under the same lock, so no message falls between the two.
                    if (this.partitionListeners.contains(mmr))
                    {
                        // A pending receiver that has missed no messages has no buffer entry, so
                        // it is simply taken off the list.
                        if (this.listenerBuffers.containsKey(global::java.lang.Object.instancehelper_toString(mmr)))
                        {
                            global::com.ibm.disthub2.impl.util.FastVector lbs = ((global::com.ibm.disthub2.impl.util.FastVector)this.listenerBuffers.@get(global::java.lang.Object.instancehelper_toString(
                                                                                                                                                                                   mmr)));
                            global::java.util.Enumeration offmsgs = lbs.elements();
                            while (offmsgs.hasMoreElements())
                            {
                                byte[] offmsg = (byte[])offmsgs.nextElement();
                                mmr.onMessage(this.topic, offmsg);
                            }
                            // The entry is dropped after the replay so those messages are not
                            // delivered twice.
                            this.listenerBuffers.@remove(global::java.lang.Object.instancehelper_toString(mmr));
                        }
                        this.partitionListeners.removeElementAt(this.partitionListeners.indexOf(mmr));
                    }
                    // A receiver that was never pending is registered here as well, and if the
                    // pending list is already empty this call also sets created.
                    base.addMulticastMessageReceiver(mmr);
                    // With pending receivers A and B, adding A leaves B pending and created false.
                    // Adding B then empties the list, so later messages bypass the buffers.
                    if (this.partitionListeners.size() == 0)
                    {
                        this.created = true;
                    }
                    return;
                }
            }
            base.addMulticastMessageReceiver(mmr);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                112, 104, 110, 151, 109, 167, 105})]
        public override void removeMulticastMessageReceiver(
            global::com.ibm.disthub2.impl.multicast.client.MulticastMessageReceiver mmr)
        {
            // Like the add path, this locks partitionListeners, but it leaves any
            // buffered messages for this listener in listenerBuffers.
            if (!this.created)
            {
                lock (this.partitionListeners)
                {
                    if (this.partitionListeners.contains(mmr))
                    {
                        this.partitionListeners.removeElementAt(this.partitionListeners.indexOf(mmr));
                    }
                    // Removing the last pending receiver this way also ends buffering, although
                    // that receiver never got a replay.
                    if (this.partitionListeners.size() == 0)
                    {
                        this.created = true;
                    }
                }
            }
            // The base removal runs whether or not the receiver was pending and whether or not
            // created was already set.
            base.removeMulticastMessageReceiver(mmr);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                125, 107, 98, 114, 105, 98, 109, 118, 111, 114, 
                159, 126, 135, 113, 103, 127, 50, 127, 43, 130, 
                175, 99, 198, 162})]
        public override bool acceptStream(byte[] barr, int i1, long l, global::java.net.InetAddress ia, int i2)
        {
            // Only a handler without a topic does its own matching. Once this method sets topic,
            // each later call goes to the base class, the only path that uses l and i2.
            if ((object)this.topic == null)
            {
                int accept = 0;
                // Streams from any host other than this handler's source address are refused.
                if (this.sourceAddress.equals(ia))
                {
                    // The first i1 bytes of barr are decoded as the stream label with Java's
                    // String(byte[], int, int) constructor.
                    string topicLabel = global::java.lang.String.newhelper(barr, 0, i1);
                    // indexOf with an int argument searches for the character U+0001, which must
                    // be present and not first. For a label T, U+0001, P, the topic part is T and
                    // the partition part is P. A label that starts with the separator or lacks one
                    // is refused.
                    if (global::java.lang.String.instancehelper_indexOf(topicLabel, 1) > 0)
                    {
                        string otopic = global::java.lang.String.instancehelper_substring(topicLabel, global::java.lang.String.instancehelper_indexOf(
                                                                                                                  topicLabel, 
                                                                                                                  1) + 1, global::java.lang.String.instancehelper_length(topicLabel));
                        topicLabel = global::java.lang.String.instancehelper_substring(topicLabel, 0, global::java.lang.String.instancehelper_indexOf(topicLabel, 
                                                                                                                                                       1));
                        // Holding the bridge's streamHandlers lock makes the check and the
                        // registration one step, so two handlers on the same bridge cannot both
                        // claim the same topic@group@host key here.
                        lock (this.bridge.streamHandlers)
                        {
                            if (this.bridge.streamHandlers.containsKey(new global::java.lang.StringBuffer().append(topicLabel).append("@").append(
                                                                                                                                                         this.groupAddress).
                                                                         append("@").append(this.sourceAddress.getHostAddress()).
                                                           ToString()) || this.bridge.hasSeenTopic(new global::java.lang.StringBuffer().append(
                                                                                                                                         topicLabel).
                                                                                                    append("@").append(this.groupAddress).append(
                                                                                                                                "@").append(this.sourceAddress.
                                                                                                                                                getHostAddress()).
                                                                                      ToString()))
                            {
                                // A topic already handled, or already seen from this group and
                                // host, is not claimed again.
                                accept = 0;
                            }
                            else
                            {
                                // Only a stream whose partition part equals partitionLabel is
                                // taken. Otherwise accept stays 0 and topic stays null, so this
                                // handler can still match a later stream.
                                if (global::java.lang.String.instancehelper_equals(this.partitionLabel, otopic))
                                {
                                    this.topic = topicLabel;
                                    this.bridge.streamHandlers.put(new global::java.lang.StringBuffer().append(topicLabel).append("@").append(
                                                                                                                                                       this.groupAddress).
                                                                             append("@").append(this.sourceAddress.getHostAddress()).
                                                           ToString(), this);
                                    // Marking the key as seen makes hasSeenTopic refuse it later,
                                    // even if its streamHandlers entry is removed.
                                    this.bridge.seenTopic(new global::java.lang.StringBuffer().append(topicLabel).append("@").append(this.groupAddress).
                                                             append("@").append(this.sourceAddress.getHostAddress()).ToString());
                                    accept = 1;
                                }
                            }
                        }
                    }
                }
                if (accept != 0)
                {
                    // Only a handler that has just claimed a topic spawns a duplicate, and it does
                    // so after releasing the streamHandlers lock.
                    this.spawnDuplicate();
                }
                return accept != 0;
            }
            return base.acceptStream(barr, i1, l, ia, i2);
        }
        
        [global::IKVM.Attributes.HideFromJava]
        static PartitionStreamHandler()
        {
            global::com.ibm.disthub2.impl.multicast.client.DefaultStreamHandler.hf();
        }
    }
}
