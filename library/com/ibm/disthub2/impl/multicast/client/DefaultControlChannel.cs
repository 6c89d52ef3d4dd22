/*
 * Routes control traffic between report listeners and per-address control channel listeners.
 * Channel listeners are grouped in a Hashtable keyed by their address, and each key holds a Vector
 * of listeners. isOpen and sendReport look up that Vector by the address they are given. Outgoing
 * reports reach at most one listener per address, the first open one in insertion order. Incoming
 * control messages from onControlMessage go to every registered report listener. Both collections
 * start null and are created on first add, so each reader checks for null first.
 */
namespace com.ibm.disthub2.impl.multicast.client
{
    using global::System.Runtime.CompilerServices;
    
    using global::IKVM.Attributes;
    
    using global::IKVM.Runtime;
    
    using global::java.io;
    using global::java.lang;
    
    [global::IKVM.Attributes.Implements(new string[] {
            "com.ibm.rmm.ifc.channel.ChannelIf"})]
    public class DefaultControlChannel : global::java.lang.Object, global::com.ibm.rmm.ifc.channel.ChannelIf
    {
        
        // Report listeners in registration order. The Vector is created by the first
        // addReportListener, and onControlMessage locks it while iterating.
        protected internal global::java.util.AbstractList reportListeners;
        
        // Maps a listener's address to a Vector of the ControlChannelListeners registered for it.
        // Through these methods a key is dropped when its last listener goes, so a present key
        // never holds an empty Vector.
        protected internal global::java.util.Hashtable controlChannels;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                159, 181, 232, 69, 103})]
        public DefaultControlChannel()
        {
            this.reportListeners = null;
            this.controlChannels = null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                159, 190, 104, 129, 104, 139, 115, 119, 138, 104, 
                104, 147})]
        public virtual void addControlChannelListener(global::com.ibm.disthub2.impl.multicast.ControlChannelListener ccl)
        {
            // A listener without an address is ignored, because its address is the Hashtable key.
            if (ccl.getAddress() == null)
            {
                return;
            }
            if (controlChannels == null)
            {
                this.controlChannels = new global::java.util.Hashtable();
            }
            global::java.util.Vector v;
            // Adding the same listener twice puts it in the Vector twice; each
            // removeControlChannelListener call takes out only its first occurrence.
            if (this.controlChannels.containsKey(ccl.getAddress()))
            {
                v = ((global::java.util.Vector)this.controlChannels.@get(ccl.getAddress()));
                v.@add(ccl);
            }
            else
            {
                // Vector(3, 3) starts with room for three entries and grows three at a time.
                v = new global::java.util.Vector(3, 3);
                v.@add(ccl);
                this.controlChannels.put(ccl.getAddress(), v);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                15, 104, 129, 115, 119, 104, 104, 178})]
        public virtual void removeControlChannelListener(global::com.ibm.disthub2.impl.multicast.ControlChannelListener ccl)
        {
            if (controlChannels == null)
            {
                return;
            }
            if (this.controlChannels.containsKey(ccl.getAddress()))
            {
                global::java.util.Vector v = ((global::java.util.Vector)this.controlChannels.@get(ccl.getAddress()));
                v.@remove(ccl);
                // Dropping the emptied entry makes isOpen return false for the address again, and
                // makes sendReport drop reports for it.
                if (v.size() == 0)
                {
                    this.controlChannels.@remove(ccl.getAddress());
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                28, 104, 141, 109})]
        public virtual void addReportListener(global::com.ibm.rmm.ifc.channel.ReportListenerIf rli)
        {
            if (reportListeners == null)
            {
                // Created lazily, so removeReportListener and onControlMessage must tolerate a
                // null list.
                this.reportListeners = new global::java.util.Vector(5, 5);
            }
            this.reportListeners.@add(rli);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                35, 104, 129, 109})]
        public virtual void removeReportListener(global::com.ibm.rmm.ifc.channel.ReportListenerIf rli)
        {
            if (reportListeners == null)
            {
                return;
            }
            reportListeners.@remove(rli);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                42, 104, 130, 114, 103, 102, 115, 2, 230, 69})]
        public virtual bool isOpen(global::com.ibm.rmm.util.RmmAddressIf rai)
        {
            if (controlChannels == null)
            {
                return false;
            }
            global::java.util.Vector v = ((global::java.util.Vector)this.controlChannels.@get(rai));
            if (v == null)
            {
                return false;
            }
            int vsize = v.size();
            // One open listener is enough: with listener A closed and B open for the same address,
            // the loop returns true at B.
            for (int i = 0; i < vsize; i++)
            {
                if (((global::com.ibm.disthub2.impl.multicast.ControlChannelListener)v.elementAt(i)).isOpen())
                {
                    return true;
                }
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                56, 104, 129, 114, 131, 103, 98, 102, 109, 104, 
                108, 226, 60, 230, 72})]
        public virtual void sendReport(global::com.ibm.rmm.ifc.channel.ReportIf ri, global::com.ibm.rmm.util.RmmAddressIf rai)
        {
            if (controlChannels == null)
            {
                return;
            }
            global::java.util.Vector vl = ((global::java.util.Vector)this.controlChannels.@get(rai));
            if (vl != null)
            {
                int vsize = vl.size();
                // Only the first open listener in registration order gets the data, because the
                // break stops the loop. If none is open, the report is dropped.
                for (int i = 0; i < vsize; i++)
                {
                    global::com.ibm.disthub2.impl.multicast.ControlChannelListener ccl = ((global::com.ibm.disthub2.impl.multicast.ControlChannelListener)vl.elementAt(i));
                    if (ccl.isOpen())
                    {
                        ccl.onControlMessage(ri.getData());
                        break;
                    }
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                76, 104, 133, 109, 108, 104, 108, 143, 191, 50, 
                2, 161})]
        public virtual void onControlMessage(byte[] barr, global::com.ibm.disthub2.impl.multicast.PeerId pi)
        {
            try
            {
                if (reportListeners != null)
                {
                    // Each listener gets its own RmmReport built from the same byte array, and all
                    // receive the same peer id.
                    lock (this.reportListeners)
                    {
                        global::java.util.Iterator rleni = this.reportListeners.iterator();
                        while (rleni.hasNext())
                        {
                            global::com.ibm.rmm.ifc.channel.ReportListenerIf rli = ((global::com.ibm.rmm.ifc.channel.ReportListenerIf)rleni.next());
                            rli.onReport(new global::com.ibm.disthub2.impl.multicast.RmmReport(
                                    barr), pi);
                        }
                    }
                }
                else
                {
                    return ;
                }
            }
            catch (global::System.Exception ex0) 
            {
                // An exception that maps to java.lang.Exception, such as one thrown by a
                // listener's onReport, stops delivery to the remaining listeners and is discarded.
                // Only other throwables propagate.
                if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex0, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
                {
                    throw;
                }
            }
        }
    }
}
