/*
 * Per-thread storage that extends JmqiComponentTls with one more slot, the thread's XAtoJTA
 * bridge. XAtoJTA.getThreadInstance fetches this object through MQCommonServices.getTls. When the
 * slot is null it makes a new bridge and stores it here, so later calls on the same thread get the
 * same bridge.
 */
namespace com.ibm.mq.@internal {
    public class MQThreadLocalStorage : com.ibm.mq.jmqi.system.JmqiComponentTls
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
        "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted R" +
        "ights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract wit" +
        "h IBM Corp." ;
        
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/int" +
        "ernal/MQThreadLocalStorage.java" ;
        
        /// <summary>
        /// Stays null until XAtoJTA.getThreadInstance first runs on this storage's thread. Neither
        /// accessor takes a lock.
        /// </summary>
        private global::com.ibm.mq.@internal.XAtoJTA xaToJta;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void InitializeClass() {
        }
        
        public virtual global::com.ibm.mq.@internal.XAtoJTA getXaToJta()
        {
            return xaToJta;
        }
        
        /// <summary>
        /// Overwrites any bridge already held. Passing null makes the next getThreadInstance build
        /// a fresh bridge, which starts with no registered resources.
        /// </summary>
        public virtual void setXaToJta(global::com.ibm.mq.@internal.XAtoJTA xaToJta)
        {
            this.xaToJta = xaToJta;
        }
        
        /// <summary>
        /// Starts with no bridge; only the base class's constructor work happens here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(30)]
        public MQThreadLocalStorage()
        {
        }
    }
}
