/*
 * Gives code outside a queued work item a handle to steer it: end it, pause and resume it, switch
 * whether it repeats, read its state and last exception, and block until it completes. Every
 * public method forwards to the one WorkQueueItem passed to the internal constructor, so all
 * tokens made for the same item control it together. The token keeps no state beyond that
 * reference. When Trace.isOn is set, action methods are wrapped in entry and exit trace calls,
 * while getters and the setter record a single data trace.
 */
namespace com.ibm.msg.client.commonservices.workqueue
{

   
    /// <summary>
    /// The WorkQueueToken is provided as a mechanism to enable management
    /// of a WorkQueue async work item from outside its simple run logic.
    /// </summary>
    public class WorkQueueToken : global::java.lang.Object
    {
        internal const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82"
             + "                (c) Copyright IBM Corp. 2008, 2010"
             + " All Rights Reserved."
             + " US Government Users Restricted Rights -"
             + " Use, duplication or disclosure restricted by GSA ADP Schedule"
             + " Contract with IBM Corp.";
        /// <summary>
        /// Identification string that the static constructor writes to the trace once, when tracing
        /// is on.
        /// </summary>
        internal const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/workqueue/WorkQueueToken.java";
        /// <summary>
        /// The controlled item, assigned once in the constructor and never reassigned in this
        /// class. No method checks it for null, so a token built with null throws
        /// NullReferenceException on any public call.
        /// </summary>
        private WorkQueueItem item;

        /// <summary>
        /// Forwards the end request to the item. There is no try/finally, so if item.end() throws,
        /// the exit trace is skipped and the exception reaches the caller.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 34, 103, 144, 107, 103, 146 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void end()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "end()");
            item.end();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "end()");
        }

        /// <summary>
        /// Internal, so only code in the same assembly can make tokens. The argument is stored as
        /// given, without validation.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 16, 104, 103, 186, 103, 103, 178 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal WorkQueueToken(WorkQueueItem workItem)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "<init>(WorkQueueItem)", new object[] { workItem });
            // Storing the item here is the only setup the token needs. Every later call depends on
            // it.
            item = workItem;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "<init>(WorkQueueItem)");
        }

        /// <summary>
        /// Reads the item's repeat flag once into a local. The value that is traced is therefore
        /// the same value that is returned, even if another thread changes the flag in between.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 49, 108, 103, 187 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool getRepeats()
        {
            // The item's repeats() is its own query. The name setRepeats/getRepeats pairing is
            // kept only at the token level.
            bool repeats = item.repeats();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "getRepeats()", "getter", java.lang.Boolean.valueOf(repeats));
            return repeats;
        }

        /// <summary>
        /// Returns the item's state code unchanged. What each integer means is decided by
        /// WorkQueueItem, not here.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 62, 108, 103, 187 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int getState()
        {
            int state = item.getState();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "getState()", "getter", java.lang.Integer.valueOf(state));
            return state;
        }

        /// <summary>
        /// Forwards to the item. Whether a pause takes effect immediately or after the current run
        /// is up to WorkQueueItem.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 76, 103, 144, 107, 103, 146 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void pause()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "pause()");
            item.pause();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "pause()");
        }

        /// <summary>
        /// Counterpart of pause. It forwards in the same way and uses the same entry and exit
        /// tracing.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 92, 103, 144, 107, 103, 146 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void resume()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "resume()");
            item.resume();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "resume()");
        }

        /// <summary>
        /// Unlike the action methods, this traces a single data record before the change is applied
        /// and has no exit trace. A trace line therefore appears even if item.setRepeats throws.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 102, 98, 103, 187, 142 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setRepeats(bool repeats)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "setRepeats(boolean)", "setter", java.lang.Boolean.valueOf(repeats));
            item.setRepeats(repeats);
        }

        /// <summary>
        /// Passes back whatever exception the item last recorded, without copying or wrapping it,
        /// and logs it as trace data first.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 127, 108, 103, 182 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::System.Exception getLastThrown()
        {
            global::System.Exception lastThrown = item.getLastThrown();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "getLastThrown()", "getter", lastThrown);
            return lastThrown;
        }

        /// <summary>
        /// Blocks for as long as the item's own wait does. The exit trace is written only after the
        /// wait returns normally.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 76, 103, 176, 107, 103, 178 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void waitForCompletion()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "waitForCompletion()");
            item.waitForCompletion();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "waitForCompletion()");
        }

        /// <summary>
        /// The timeout is passed on unchanged. Zero, negative and very large values are not checked
        /// here, and their meaning and units are left to WorkQueueItem.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 96, 103, 191, 0, 108, 103, 178 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void waitForCompletion(long timeout)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "waitForCompletion(long)", new object[] { java.lang.Long.valueOf(timeout) });
            item.waitForCompletion(timeout);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "waitForCompletion(long)");
        }

        /// <summary>
        /// Runs once per type, before first use. It records the identification string only if
        /// tracing is already on at that moment.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 182, 103, 187 })]
        static WorkQueueToken()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.workqueue.WorkQueueToken", "static", "SCCS id", sccsid);
        }
    }
}
