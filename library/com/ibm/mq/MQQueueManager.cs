/*
 * Connects to a queue manager and tracks everything opened through that connection. Each public
 * constructor hands a name and options to one shared factory, which builds or reuses an object
 * from a managed connection. initialize then makes the new handle a wrapper that shares that
 * object's lists, session and handles by reference. The register methods add queues, topics,
 * processes and distribution lists to those shared lists, so cleanup, reached from disconnect or
 * finalize, can close them before closing the queue-manager object itself. Unit-of-work calls and
 * single-message puts go straight to the session and turn any non-OK result into an MQException.
 * Two nested runnables run XA and transaction-bridge work on the connection's thread and hand the
 * result back through wait and notifyAll.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using ikvm.@internal;

using com.ibm.msg.client.commonservices.trace;

using java.io;
using java.lang;
using java.net;
using java.sql;
using java.util;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;

using javax.resource.spi;
using javax.sql;
using javax.transaction.xa;
using XAtoJTA = com.ibm.mq.@internal.XAtoJTA;

namespace com.ibm.mq
{
    public partial class MQQueueManager : MQManagedObject
    {
        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQQueueManager.java";

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// These constants give names to values, but the methods below pass the same values as
        /// plain literals. The managed-connection constructor writes object type 5 and
        /// accessProcess writes 3. The attribute getters pass 2, 13, 31, 14, 30, and 2003 with 48.
        /// Editing a value here therefore changes nothing those methods send unless each call site
        /// is changed as well. The protected internal ones are also visible to subclasses and to
        /// other types in the assembly.
        /// </summary>
        private const int MQOT_PROCESS = 3;
        private const int MQOT_Q_MGR = 5;
        protected internal const int MQ_Q_NAME_LENGTH = 48;
        protected internal const int MQIA_CODED_CHAR_SET_ID = 2;
        protected internal const int MQIA_MAX_MSG_LENGTH = 13;
        protected internal const int MQIA_COMMAND_LEVEL = 31;
        protected internal const int MQCA_COMMAND_INPUT_Q_NAME = 2003;
        protected internal const int MQIA_MAX_PRIORITY = 14;
        protected internal const int MQIA_SYNCPOINT = 30;

        /// <summary>
        /// Queues opened through this connection. MQQueue's constructor adds a queue after its open
        /// succeeds, and MQQueue.close removes it, so the list holds only queues whose open worked.
        /// initialize makes a wrapper share this exact Vector with the factory-built object, so a
        /// queue registered through either handle is seen by cleanup on both. Vector's methods are
        /// individually synchronized, so single adds and removes from several threads do not
        /// corrupt the list.
        /// </summary>
        private Vector queues;

        /// <summary>
        /// Typed as Collection, but the managed-connection constructor assigns a Vector and
        /// initialize shares that same instance. registerTopic and unregisterTopic use only add and
        /// remove, while cleanup casts back to Vector in order to clone it. Any other collection
        /// type placed here would trip the assertion in cleanup, or fail at the cast when
        /// assertions are off.
        /// </summary>
        private Collection topics;

        /// <summary>
        /// Process definitions opened by accessProcess, which appends to this Vector directly
        /// rather than through registerProcess. It is shared by reference between a wrapper and its
        /// factory-built object. cleanup closes the entries that are still open and then empties
        /// it.
        /// </summary>
        private Vector processes;

        /// <summary>
        /// Distribution lists registered by registerDistributionList and shared with the wrapper
        /// like the other lists. cleanup walks a snapshot of it, closes the lists that are still
        /// open, and then removes every entry from the live Vector.
        /// </summary>
        private Vector distributionLists;

        /// <summary>
        /// Output holders for the completion code and reason of each session call made by this
        /// object. Every call overwrites them, so they are read straight after the call that filled
        /// them. initialize does not copy this pair, so a wrapper and its factory-built object each
        /// keep their own. The methods that use them after construction are marked Synchronized,
        /// which keeps two calls on one object from mixing their results.
        /// </summary>
        private Pint completionCode = new Pint();

        private Pint reason = new Pint();

        /// <summary>
        /// The managed connection taken from the pool. It supplies the properties read by
        /// getJDBCConnection and begin, receives setNotReusable, and fires the connection-error and
        /// connection-closed events. initialize copies the factory-built object's reference, so
        /// both handles act on the same managed connection.
        /// </summary>
        private MQManagedConnectionJ11 mqManCon;

        /// <summary>
        /// initialize sets this on the factory-built object so that it points at the wrapper built
        /// around it. cleanup delegates through it, and setExceptionForDisconnect copies the stored
        /// exception into it. On the wrapper itself it is null unless the wrapper was in turn
        /// passed to initialize.
        /// </summary>
        private MQQueueManager copy;

        /// <summary>
        /// initialize sets this on the wrapper so that it points at the factory-built object.
        /// errorOccurred and disconnect use it to name that object in pool events. On an object
        /// that never went through initialize it is null, so that object names itself in its
        /// events.
        /// </summary>
        private MQQueueManager original;

        /// <summary>
        /// An exception that disconnect must throw after firing the connection-closed event. It is
        /// volatile because setExceptionForDisconnect may run on a different thread from the one
        /// that later disconnects. disconnect reads it inside lock (this).
        /// </summary>
        private volatile MQException exceptionForDisconnect;

        /// <summary>
        /// Gate for errorOccurred. It starts false, so failures raised while a public constructor
        /// is still connecting produce no pool events. It becomes true as the last step of a
        /// successful public constructor. disconnect on the last reference, and finalize, set it
        /// back to false. The managed-connection constructor never sets it, so the factory-built
        /// object reports nothing through its own errorOccurred.
        /// </summary>
        private bool allowErrorEvents;

        /// <summary>
        /// A plain flag with a getter and a setter. initialize copies the factory-built object's
        /// value into the wrapper through setSupportsQAT2. After that the two values are separate
        /// fields and can change independently.
        /// </summary>
        private bool supportsQAT2;

        /// <summary>
        /// One factory shared by every instance, looked up once in the static constructor. Every
        /// public constructor calls createQueueManager on it. disconnect calls remove on it only
        /// after checking that it is non-null.
        /// </summary>
        private static MQQueueManagerFactory factory;

        /// <summary>
        /// finalize reads this to choose between disconnecting and only cleaning up. initialize
        /// does not copy it, so a wrapper and its factory-built object can hold different values,
        /// and finalize on each object uses its own.
        /// </summary>
        internal int association;

        /// <summary>
        /// Public, obsolete mirror of the connection state. Every method here that changes
        /// connected also sets this field and connectStatus to the same value, so code that reads
        /// any one of the three gets the same answer.
        /// </summary>
        [Obsolete]
        public bool isConnectedFlag;

        /// <summary>
        /// The value isConnected reports. getJDBCConnection tests this flag, whereas begin, commit,
        /// backout and the put methods test connected. The methods here always set the two
        /// together.
        /// </summary>
        protected internal bool connectStatus;

        /// <summary>
        /// The channel definition table URL passed to a URL constructor, kept only so that
        /// getCCDTURL can return it. It stays null for handles built by constructors that take no
        /// URL.
        /// </summary>
        private URL cdUrl;

        /// <summary>
        /// True when assertions are disabled for this class. It is computed once in the static
        /// constructor and used by the Vector check in cleanup. With assertions off, a topics
        /// collection that is not a Vector fails at the cast rather than raising AssertionError.
        /// </summary>
        internal static bool assertionsDisabled;

        /// <summary>
        /// Reports connectStatus rather than connected. On a wrapper the value is first copied from
        /// the factory-built object by initialize, and either branch of cleanup clears it. It
        /// therefore reads false once cleanup has run on this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 131, 103, 191, 1 })]
        public virtual bool isConnected()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "isConnected()", "getter", global::java.lang.Boolean.valueOf(connectStatus));
            }
            return connectStatus;
        }

        /// <summary>
        /// Returns the session shared with the factory-built object. After initialize, both handles
        /// return the same instance, so calls made through it act on the same connection handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 167, 44, 103, 157 })]
        internal virtual MQSESSION getSession()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getSession()", "getter", cm);
            }
            return cm;
        }

        /// <summary>
        /// Reports connection-level failures to the pooling container. Nothing is reported unless
        /// error events are allowed, which the public constructors enable last and disconnect and
        /// finalize disable, and unless the completion code is 2. Categories 0, 1, 2 and 5 are
        /// ignored. Categories 3, 4 and 15, and any unknown category, mark the managed connection
        /// as not reusable and fire a connection error event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 176, 120, 103, 186, 102, 119, 108, 223, 41, 229, 74, 229, 70, 107, 104, 114, 130, 141, 194, 103, 149, 107, 104, 114, 130, 237, 70, 103, 146 })]
        internal virtual void errorOccurred(MQException b)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "errorOccurred(MQException)", new object[1] { b });
            }
            if (allowErrorEvents && b.completionCode == MQException.MQCC_FAILED)
            {
                // The category is looked up from the reason code alone. For example, when the
                // seven-argument put gets a failed MQPUT1, it passes an exception with completion
                // code 2 here, and only its reason's category decides whether the pool is told.
                switch (ReasonCodeInfo.getReasonCodeCategory(b.reasonCode))
                {
                    case 0:
                    case 1:
                        break;
                    case 2:
                    case 5:
                        break;
                    case 3:
                    case 4:
                    case 15:
                        // setNotReusable runs before the event is fired, so the connection is
                        // already marked even if fireConnectionErrorEvent throws.
                        mqManCon.setNotReusable();
                        // The event names the object the factory built when this handle is a
                        // wrapper (original is set by initialize), so listeners see the same
                        // object that the pool gave out.
                        if (original != null)
                        {
                            mqManCon.fireConnectionErrorEvent(original, b);
                        }
                        else
                        {
                            mqManCon.fireConnectionErrorEvent(this, b);
                        }
                        break;
                    default:
                        // The trace line is the only difference from the branch for categories 3,
                        // 4 and 15, so both branches invalidate the connection and fire the same
                        // event. An edit to one branch needs the same edit in the other.
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.data(this, "errorOccurred(MQException)", "Bad Reason Code Category encountered", "");
                        }
                        mqManCon.setNotReusable();
                        if (original != null)
                        {
                            mqManCon.fireConnectionErrorEvent(original, b);
                        }
                        else
                        {
                            mqManCon.fireConnectionErrorEvent(this, b);
                        }
                        break;
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "errorOccurred(MQException)");
            }
        }

        /// <summary>
        /// Asks the session on every call, passing the current connection handle; nothing is
        /// cached. The bool passes through an int only so that the trace and the return value read
        /// the same value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 4, 121, 103, 187 })]
        public virtual bool getDistributionListCapable()
        {
            int num = (cm.distributionListCapable(Hconn.getHconn()) ? 1 : 0);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getDistributionListCapable()", "getter", global::java.lang.Boolean.valueOf(num != 0));
            }
            return num != 0;
        }

        /// <summary>
        /// Vector.addElement does not check for duplicates. Registering the same list twice leaves
        /// two entries, and one later unregister call removes only the first of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 176, 23, 103, 186, 140, 103, 178 })]
        protected internal void registerDistributionList(MQDistributionList dl)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "registerDistributionList(MQDistributionList)", new object[1] { dl });
            }
            distributionLists.addElement(dl);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "registerDistributionList(MQDistributionList)");
            }
        }

        /// <summary>
        /// removeElement drops the first entry equal to dl and does nothing when dl is absent.
        /// Unregistering a list that was never registered, or one that cleanup has already removed,
        /// leaves the Vector unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 176, 99, 103, 186, 141, 103, 178 })]
        protected internal void unregisterDistributionList(MQDistributionList dl)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "unregisterDistributionList(MQDistributionList)", new object[1] { dl });
            }
            distributionLists.removeElement(dl);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "unregisterDistributionList(MQDistributionList)");
            }
        }

        /// <summary>
        /// Every public constructor follows the same pattern. It builds factory properties naming
        /// this object as the manager, lets the factory create or reuse the underlying connection,
        /// and wraps the result with initialize. Error events are enabled only after all of that
        /// succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 116, 232, 157, 136, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 162, 46, 103, 222, 102, 103, 103, 103, 109, 108, 115, 130, 147, 171, 103, 144, 233, 61, 103, 112, 130, 103, 144 })]
        public MQQueueManager(string queueManagerName, Hashtable properties)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable)", new object[2] { queueManagerName, properties });
            }
            // flag marks that the try body ran to its end. The finally uses it only to trace an
            // abnormal exit, and the exception itself still goes to the caller. A failed
            // constructor leaves the caller no object to disconnect.
            bool flag = false;
            try
            {
                // setMgr hands this half-built object to the factory. Until initialize returns,
                // its lists, session and handles are still null. Nothing in this constructor may
                // use them before that call.
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setProperties(properties);
                queueManagerFactoryProperties.setMgr(this);
                // A "QMgr_Association" entry chooses the association passed to the factory.
                // Without it, 0 is used. finalize relies on the association: a non-zero value
                // disconnects, and 0 only cleans up.
                if (properties.containsKey("QMgr_Association"))
                {
                    // The value comes from the caller's table. The key test above decides only
                    // whether the factory receives that value or 0, so an explicit entry of 0
                    // behaves exactly like no entry. A null table fails at containsKey, after
                    // setProperties has already stored it.
                    int integerProperty = MQEnvironment.getIntegerProperty("QMgr_Association", properties);
                    initialize(factory.createQueueManager(integerProperty, queueManagerFactoryProperties, null));
                }
                else
                {
                    initialize(factory.createQueueManager(0, queueManagerFactoryProperties, null));
                }
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable)");
                    }
                    // GC.KeepAlive keeps this object reachable up to this point. The runtime
                    // therefore cannot collect and finalize it while the constructor is still
                    // running or unwinding.
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable)");
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the factory-side object straight from a managed connection. When the connection
        /// is live, this object is also opened as a queue-manager object (type 5, MQOT_Q_MGR) so
        /// that attribute inquiries work. A failed open leaves resourceOpen and openStatus false
        /// and throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 165, 68, 232, 154, 184, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 164, 254, 103, 186, 134, 108, 108, 108, 107, 108, 108, 103, 115, 108, 113, 108, 108, 103, 103, 135, 231, 72, 107, 103, 149, 102, 103, 127, 14, 122, 255, 27, 73, 135, 235, 83, 103, 144, 233, 61, 103, 112, 130, 103, 144 })]
        internal MQQueueManager(MQManagedConnectionJ11 b)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(MQManagedConnectionJ11)", new object[1] { b });
            }
            bool flag = false;
            try
            {
                // name and pszName both take the managed connection's queue-manager name.
                // initialize later copies both into the wrapper.
                pszName = b.getQmgrName();
                name = pszName;
                // Fresh lists, owned by this object, with room for five entries each; topics uses
                // Vector's default capacity. initialize hands these same instances to the wrapper
                // rather than copies.
                queues = new Vector(5);
                topics = new Vector();
                processes = new Vector(5);
                distributionLists = new Vector(5);
                mqManCon = b;
                cm = b.getMQSESSION();
                // The barrier makes sure the session is published before Hconn, because other
                // threads read cm and then Hconn.
                System.Threading.Thread.MemoryBarrier();
                Hconn = b.getHConn();
                // The three connection flags start from the managed connection's state. When that
                // connection is not live, the object is still built, but nothing is opened and
                // resourceOpen and openStatus stay false.
                connected = mqManCon.isConnected();
                isConnectedFlag = connected;
                connectStatus = connected;
                // Both references point at this object. An object opened through the factory-built
                // object therefore leads back to it, while initialize points the wrapper's own two
                // fields at the wrapper.
                connectionReference = this;
                parentQmgr = this;
                resourceOpen = false;
                openStatus = false;
                if (connected)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "<init>(MQManagedConnectionJ11)", "Opening Qmgr for inquire", "");
                    }
                    MQOD mQOD = new MQOD();
                    mQOD.ObjectType = 5;
                    // Option 32 is the same bit that accessProcess adds to every process open.
                    // Hobj receives the object handle, and initialize later shares it with the
                    // wrapper, so attribute getters on either object use this single open.
                    cm.MQOPEN(Hconn.getHconn(), mQOD, 32, Hobj, completionCode, reason);
                    if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
                    {
                        cm.getLastJmqiException();
                        // GC.KeepAlive keeps this object reachable until the exception is built
                        // and thrown, as on the other exit paths of the constructor.
                        GC.KeepAlive(this);
                        throw new MQException(completionCode.x, reason.x, this, cm.getLastJmqiException());
                    }
                    resourceOpen = true;
                    openStatus = true;
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(MQManagedConnectionJ11)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(MQManagedConnectionJ11)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(MQManagedConnectionJ11)");
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Closes every registered queue, topic, process and distribution list, then this object,
        /// and marks everything disconnected. Each list is cloned before the loop because close()
        /// can unregister the object and change the live list during the loop. A failure on one
        /// object is traced and skipped so the others still get closed. Non-Java exceptions
        /// propagate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            175, 30, 103, 144, 102, 171, 109, 103, 159, 16, 107, 103, 103, 135, 103, 103,
            117, 165, 145, 103, 103, 191, 11, 137, 142, 103, 191, 28, 105, 103, 159, 12,
            103, 98, 103, 191, 22, 255, 2, 70, 226, 60, 98, 103, 243, 42, 233, 91,
            107, 103, 245, 71, 159, 0, 127, 2, 108, 110, 137, 251, 71, 226, 59, 98,
            103, 243, 69, 133, 235, 69, 114, 105, 103, 191, 12, 138, 143, 103, 191, 28,
            137, 103, 191, 12, 103, 98, 103, 191, 22, 255, 2, 69, 226, 60, 98, 103,
            243, 41, 233, 91, 107, 103, 213, 114, 105, 103, 223, 12, 138, 143, 103, 191,
            28, 137, 103, 159, 12, 135, 98, 103, 191, 22, 255, 2, 69, 226, 60, 98,
            103, 243, 41, 233, 91, 107, 103, 213, 250, 70, 226, 60, 98, 103, 243, 69,
            103, 103, 103, 135, 103, 144
        })]
        internal virtual void cleanup()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "cleanup()");
            }
            // A wrapper shares its lists and handles with the factory-built object (see
            // initialize). The real work is therefore delegated to that object while holding its
            // lock, and only this wrapper's own flags are cleared here.
            if (copy != null)
            {
                // Locking copy takes the wrapper's monitor, the same one its Synchronized methods
                // use. No put, commit or access call through the wrapper can run while its objects
                // are being closed.
                lock (copy)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Delegating cleanup to " + copy, "");
                    }
                    // copy is the wrapper that initialize attached to this object. Its own copy
                    // field is null unless it was itself passed to initialize, so this call takes
                    // the closing branch on the wrapper. That branch walks the lists shared by
                    // both objects and calls close on the wrapper.
                    copy.cleanup();
                    // The wrapper's cleanup changes only the wrapper's fields and the shared
                    // lists, so this object's separate copies of the flags are cleared here as
                    // well.
                    isConnectedFlag = false;
                    connectStatus = false;
                    connected = false;
                    openStatus = false;
                    resourceOpen = false;
                }
            }
            else
            {
                Vector vector = (Vector)queues.clone();
                int num = vector.size();
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Closing queues. Number of queues to close:" + num, "");
                }
                // Each queue gets its own try, so one failing close does not stop the others.
                // connected is cleared for every queue in the snapshot, whether or not a close was
                // needed.
                for (int i = 0; i < num; i++)
                {
                    try
                    {
                        MQQueue mQQueue = (MQQueue)vector.elementAt(i);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Queue[" + i + "]: " + mQQueue, "");
                        }
                        // close is called only while resourceOpen says the queue is still open. A
                        // queue that was already closed is only traced, so this loop does not
                        // close it a second time.
                        if (mQQueue.resourceOpen)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Closing queue:" + mQQueue, "");
                            }
                            // MQQueue.close unregisters the queue, which shrinks the live list but
                            // not the snapshot. For example, with three queues, closing queue 0
                            // leaves two entries in the live list while the loop still reaches
                            // index 2 of the snapshot.
                            mQQueue.close();
                        }
                        else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Queue " + mQQueue + " has already been closed", "");
                        }
                        mQQueue.connected = false;
                    }
                    catch (System.Exception ex)
                    {
                        // MapException gives the Java form of the caught exception. A null result
                        // means it is not a Java exception, so it is rethrown unchanged and
                        // cleanup stops here, before the later lists and this object are closed.
                        global::java.lang.Exception ex2 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                        if (ex2 == null)
                        {
                            throw;
                        }
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "cleanup()", ex2, 1);
                        }
                    }
                }
                // Clearing the live list after the loop also drops entries the loop skipped
                // because they were not open, so no queue registrations remain.
                queues.removeAllElements();
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "All queues closed.", "");
                }
                // The snapshot below casts topics to Vector to clone it. Both constructors assign
                // a Vector, and initialize shares the same instance.
                if (!assertionsDisabled && !(topics is Vector))
                {
                    throw new AssertionError();
                }
                Iterator iterator = ((Collection)((Vector)topics).clone()).iterator();
                while (iterator.hasNext())
                {
                    MQTopic topic = (MQTopic)iterator.next();
                    // Only MQException is caught here, while the queue, process and
                    // distribution-list loops catch every Java exception. Any other exception from
                    // a topic's close leaves cleanup at once, before processes, distribution lists
                    // and this object are closed. Topics also do not have a connected flag
                    // cleared.
                    if (topic.resourceOpen)
                    {
                        try
                        {
                            topic.close();
                        }
                        catch (MQException ex4)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "cleanup()", ex4, 2);
                            }
                        }
                    }
                }
                // clear empties the shared collection, so the wrapper and the factory-built object
                // both see no topics afterwards.
                topics.clear();
                Vector vector2 = (Vector)processes.clone();
                int num2 = vector2.size();
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Closing processes. Number of processes to close:" + num2, "");
                }
                // Processes follow the queue pattern on their own snapshot: one try per entry,
                // close only when resourceOpen is true, and connected cleared in either case.
                for (int j = 0; j < num2; j++)
                {
                    try
                    {
                        MQProcess mQProcess = (MQProcess)vector2.elementAt(j);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Process[" + j + "]: " + mQProcess, "");
                        }
                        if (mQProcess.resourceOpen)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Closing process:" + mQProcess, "");
                            }
                            mQProcess.close();
                        }
                        else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Process " + mQProcess + " has already been closed", "");
                        }
                        mQProcess.connected = false;
                    }
                    catch (System.Exception ex7)
                    {
                        global::java.lang.Exception ex8 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex7, ByteCodeHelper.MapFlags.None);
                        if (ex8 == null)
                        {
                            throw;
                        }
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "cleanup()", ex8, 3);
                        }
                    }
                }
                // removeAllElements also drops processes whose close threw and was only traced, so
                // a later cleanup does not try those processes again.
                processes.removeAllElements();
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "All processes closed.", "");
                }
                Vector vector3 = (Vector)distributionLists.clone();
                int num3 = vector3.size();
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Closing distribution lists. Number of lists to close:" + num3, "");
                }
                // Distribution lists are closed last among the registered objects, after queues,
                // topics and processes; the order comes from the sequence of these blocks.
                for (int k = 0; k < num3; k++)
                {
                    try
                    {
                        MQDistributionList mQDistributionList = (MQDistributionList)vector3.elementAt(k);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Distribution List[" + k + "]: " + mQDistributionList, "");
                        }
                        if (mQDistributionList.resourceOpen)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Closing distribution list:" + mQDistributionList, "");
                            }
                            mQDistributionList.close();
                        }
                        else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "Distribution list " + mQDistributionList + " has already been closed", "");
                        }
                        mQDistributionList.connected = false;
                    }
                    catch (System.Exception ex10)
                    {
                        global::java.lang.Exception ex11 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex10, ByteCodeHelper.MapFlags.None);
                        if (ex11 == null)
                        {
                            throw;
                        }
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "cleanup()", ex11, 4);
                        }
                    }
                }
                // Entries whose close threw are removed too. After this point the shared list
                // holds no distribution list at all.
                distributionLists.removeAllElements();
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "cleanup()", "All distribution lists closed.", "");
                }
                try
                {
                    // close on this object releases its own handle, the queue-manager object
                    // shared through Hobj. An MQException from it is traced and swallowed, so the
                    // connection flags below are still cleared.
                    close();
                }
                catch (MQException ex13)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "cleanup()", ex13, 5);
                    }
                }
                // connectionReference is cleared only on this path. A wrapper keeps its reference
                // and only clears its flags.
                isConnectedFlag = false;
                connectStatus = false;
                connected = false;
                connectionReference = null;
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "cleanup()");
            }
        }

        /// <summary>
        /// Appends to the shared processes list with no duplicate check. accessProcess appends to
        /// the same list directly instead of calling this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 176, 4, 103, 186, 140, 103, 146 })]
        protected internal void registerProcess(MQProcess p)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "registerProcess(MQProcess)", new object[1] { p });
            }
            processes.addElement(p);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "registerProcess(MQProcess)");
            }
        }

        /// <summary>
        /// removeElement drops the first matching entry and does nothing when the process is
        /// absent, for example after cleanup has already emptied the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 176, 80, 103, 186, 141, 103, 146 })]
        protected internal void unregisterProcess(MQProcess p)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "unregisterProcess(MQProcess)", new object[1] { p });
            }
            processes.removeElement(p);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "unregisterProcess(MQProcess)");
            }
        }

        /// <summary>
        /// MQQueue's constructor calls this after its open has succeeded. A queue whose open throws
        /// is never added, so cleanup cannot meet a queue that failed to open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 175, 224, 103, 154, 140, 103, 146 })]
        protected internal void registerQueue(MQQueue q)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "registerQueue(MQQueue)", new object[1] { q });
            }
            queues.addElement(q);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "registerQueue(MQQueue)");
            }
        }

        /// <summary>
        /// MQQueue.close calls this before closing the queue itself. During cleanup it edits the
        /// live list while the loop walks its snapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 176, 43, 103, 186, 141, 103, 146 })]
        protected internal void unregisterQueue(MQQueue q)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "unregisterQueue(MQQueue)", new object[1] { q });
            }
            queues.removeElement(q);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "unregisterQueue(MQQueue)");
            }
        }

        /// <summary>
        /// Passes null for the queue-manager name, dynamic queue name and alternate user id.
        /// MQQueue's constructor sets the two names on the descriptor only when
        /// isValidStringParameter accepts them; otherwise the descriptor from createMQOD keeps its
        /// own values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public virtual MQQueue accessQueue(string queueName, int openOptionsArg)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessQueue(String,int)", new object[2] { queueName, global::java.lang.Integer.valueOf(openOptionsArg) });
            }
            MQQueue mQQueue = accessQueue(queueName, openOptionsArg, null, null, null);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessQueue(String,int)", mQQueue);
            }
            return mQQueue;
        }

        /// <summary>
        /// Enlists a database connection from an XA data source in this connection's global unit of
        /// work. It is refused when not connected (reason 2018), when the "connectOptions" property
        /// equals 1, or when the transport is "MQSeries Client" (both reason 2012).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 237, 103, 223, 13, 103, 162, 104, 146, 103, 178, 167, 116, 109, 103, 178,
            199, 113, 109, 109, 103, 178, 231, 69, 116, 127, 4, 141, 103, 178, 255, 22,
            160, 87, 103, 176, 252, 60, 103, 176, 231, 159, 167, 98, 103, 179, 103, 179,
            232, 160, 76, 103, 176, 229, 159, 178, 97, 103, 178, 237, 71, 103, 149, 102,
            103, 255, 6, 77, 228, 108, 103, 176, 235, 6, 97, 103, 178, 103, 178, 231,
            109, 103, 176, 225, 18, 103, 178, 231, 102, 103, 176, 229, 24, 98, 103, 179,
            103, 179, 232, 91, 103, 176, 229, 35, 98, 103, 243, 69, 103, 116, 114, 147,
            105, 105, 130, 137, 103, 179, 168, 103, 176
        })]
        public virtual java.sql.Connection getJDBCConnection(XADataSource xads, string userid, string password)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // The trace shows a mask in place of a non-null password and logs a null password
                // as null, so this call never writes the real password to the trace.
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", new object[3]
                {
                    xads,
                    userid,
                    (password != null) ? "********" : password
                });
            }
            try
            {
                // connectStatus, not connected, is the test here. The exception carries
                // MQRC_HCONN_ERROR and message id MQJI002, the same pair that begin, commit and
                // backout use.
                if (!connectStatus)
                {
                    MQException ex = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex, 1);
                    }
                    throw ex;
                }
                // A missing connectOptions property reads as the default 0 and passes. Only an
                // exact value of 1 is refused. For example, a stored value of 1 gives MQException
                // 2012, while 0 or 2 goes on to the transport check.
                if (mqManCon.getIntegerProperty("connectOptions", 0) == 1)
                {
                    MQException ex2 = new MQException(MQException.MQCC_FAILED, 2012, this);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex2, 2);
                    }
                    throw ex2;
                }
                // The transport is compared by exact string equality with the value the URL
                // constructors store. Any other value, including the same words in different
                // capitalisation, passes this check.
                string stringProperty = mqManCon.getStringProperty("transport");
                if (stringProperty.Equals("MQSeries Client"))
                {
                    MQException ex3 = new MQException(MQException.MQCC_FAILED, 2012, this);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex3, 3);
                    }
                    throw ex3;
                }
                // The registered XA connection is created on the connection's own thread through
                // executeRunnable. getXaConn blocks until that run has finished and rethrows any
                // exception it stored.
                XAConnectionGetter xAConnectionGetter = new XAConnectionGetter(env, xads, userid, password);
                ((JmqiSP)cm.getJmqi()).executeRunnable(Hconn.getHconn(), xAConnectionGetter);
                // getConnection turns the XA connection that getXaConn handed back into the JDBC
                // connection returned to the caller. A stored SQLException or XAException from the
                // creation reaches the matching handler below with its real type.
                java.sql.Connection result = xAConnectionGetter.getXaConn().getConnection();
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", result);
                }
                return result;
            }
            catch (java.sql.SQLException ex4)
            {
                // SQL errors are traced and rethrown with throw;, which keeps the original
                // exception and its stack. No backout is attempted for them.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex4, 1);
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex4, 4);
                }
                throw;
            }
            catch (MQException ex7)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex7, 2);
                }
                // Reason 2003 means registering the resource failed, so the current unit of work
                // is backed out before the exception is rethrown. If the backout itself fails,
                // that exception replaces the original one.
                if (ex7.reasonCode == 2003)
                {
                    try
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "getJDBCConnection(final javax.sql.XADataSource,String,String)", "Attempting backout after registerResource failed to reregister existing connection", "");
                        }
                        backout();
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "getJDBCConnection(final javax.sql.XADataSource,String,String)", "Backout successful - throwing rollback error back to application", "");
                        }
                    }
                    catch (MQException ex8)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex8, 3);
                        }
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex8, 5);
                        }
                        throw;
                    }
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex7, 6);
                }
                // Every MQException other than reason 2003, and a 2003 whose backout succeeded, is
                // rethrown exactly as it was caught.
                throw;
            }
            catch (XAException ex10)
            {
                // XA errors raised while creating the registered connection are traced and
                // rethrown unchanged. Like SQL errors, they do not trigger a backout.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex10, 4);
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex10, 7);
                }
                throw;
            }
            catch (System.Exception ex13)
            {
                // The last handler catches everything else. A null mapping means the exception is
                // not a Java exception, so it is rethrown untouched, with no FFST recorded.
                global::java.lang.Exception ex16 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex13, ByteCodeHelper.MapFlags.None);
                if (ex16 == null)
                {
                    throw;
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", ex16, 5);
                }
                // Any other Java exception is recorded as an FFST and rethrown as a
                // RuntimeException, wrapped only when it is not one already.
                HashMap hashMap = new HashMap();
                hashMap.put("Exception", Throwable.instancehelper_toString(ex16));
                hashMap.put("Description", "Unexpected exception");
                com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getJDBCConnection(final javax.sql.XADataSource,String,String)", "1", hashMap, null);
                RuntimeException runtimeException = ((ex16 is RuntimeException) ? ((RuntimeException)ex16) : new RuntimeException(ex16));
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)", runtimeException, 8);
                }
                throw runtimeException;
            }
            finally
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(final javax.sql.XADataSource,String,String)");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 166, 88, 103, 176, 104, 146, 103, 146, 167, 159, 5, 122, 255, 23, 73, 103, 144, 227, 61, 103, 112, 130, 103, 144 })]
        public virtual void backout()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "backout()");
            }
            bool flag = false;
            try
            {
                // Tests connected rather than connectStatus. A disconnected handle fails with
                // MQRC_HCONN_ERROR before the session is called.
                if (!connected)
                {
                    MQException ex = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "backout()", ex, 1);
                    }
                    throw ex;
                }
                // MQBACK runs on the shared connection handle. On a wrapper it therefore backs out
                // work done through the factory-built object on that same handle as well.
                cm.MQBACK(Hconn.getHconn(), completionCode, reason);
                // Any result other than OK with no reason is thrown, including a warning; unlike
                // commit, no warning is turned into success. errorOccurred is not called, so a
                // failed backout sends no event to the pool.
                if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
                {
                    cm.getLastJmqiException();
                    throw new MQException(completionCode.x, reason.x, this, cm.getLastJmqiException());
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "backout()");
                    }
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "backout()");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "backout()");
            }
        }

        /// <summary>
        /// Turns this handle into a wrapper around the object built by the factory. The lists,
        /// session, handles and state are shared by reference, not copied, so a register call
        /// through either object changes both. b.copy is set so that cleanup on b and
        /// setExceptionForDisconnect reach this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            165, 160, 103, 186, 104, 108, 108, 108, 108, 108, 108, 108, 117, 108, 108, 108,
            108, 108, 140, 140, 108, 103, 103, 103, 103, 143, 103, 144
        })]
        private void initialize(MQQueueManager b)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "initialize(MQQueueManager)", new object[1] { b });
            }
            // Holding b's monitor while copying means none of b's Synchronized methods can run
            // part way through. The wrapper therefore takes a consistent set of fields.
            lock (b)
            {
                pszName = b.pszName;
                name = b.name;
                // The lists are assigned, not cloned. A queue, topic, process or distribution list
                // registered through either object lands in the one shared collection.
                queues = b.queues;
                topics = b.topics;
                processes = b.processes;
                distributionLists = b.distributionLists;
                mqManCon = b.mqManCon;
                cm = b.cm;
                // The barrier orders the session write before the handle write, the same as in the
                // managed-connection constructor.
                System.Threading.Thread.MemoryBarrier();
                Hconn = b.Hconn;
                // Hobj is shared as well. The queue-manager object opened by the
                // managed-connection constructor therefore serves attribute inquiries made through
                // the wrapper.
                Hobj = b.Hobj;
                // The connection and open flags are copied as values at this moment, so later
                // changes on b do not reach the wrapper. That is why cleanup clears each object's
                // flags separately.
                connected = b.connected;
                isConnectedFlag = b.isConnectedFlag;
                connectStatus = b.connectStatus;
                resourceOpen = b.resourceOpen;
                openStatus = b.openStatus;
                setSupportsQAT2(b.getSupportsQAT2());
                // The wrapper names itself as parent and connection reference. Objects opened
                // through it, such as processes from accessProcess, point back at the wrapper
                // rather than at b.
                parentQmgr = this;
                connectionReference = this;
                original = b;
                b.copy = this;
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "initialize(MQQueueManager)");
            }
        }

        /// <summary>
        /// A plain read of the flag, which changes through setSupportsQAT2, including the copy made
        /// by initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 177, 48, 103, 191, 1 })]
        public virtual bool getSupportsQAT2()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getSupportsQAT2()", "getter", global::java.lang.Boolean.valueOf(supportsQAT2));
            }
            return supportsQAT2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 155, 34, 130, 103, 187, 135 })]
        public virtual void setSupportsQAT2(bool b)
        {
            int num = (b ? 1 : 0);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "setSupportsQAT2(boolean)", "setter", global::java.lang.Boolean.valueOf(num != 0));
            }
            supportsQAT2 = num != 0;
        }

        /// <summary>
        /// Disconnect, shared by the public disconnect() (b false) and finalize (b true). The flag
        /// is passed on in the connection-closed event. While other references to the same
        /// connection remain, this handle is only removed from the factory and nothing is closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            157, 252, 130, 103, 255, 0, 70, 104, 103, 107, 162, 103, 104, 136, 103, 145,
            247, 95, 103, 144, 237, 61, 103, 144, 225, 34, 102, 243, 90, 103, 144, 252,
            61, 103, 144, 225, 38, 104, 104, 114, 130, 141, 138, 103, 184, 174, 103, 139,
            218, 103, 144, 251, 61, 103, 144, 225, 61, 103, 112, 130, 103, 145
        })]
        private void disconnect(bool b)
        {
            // The flag is carried as an int only to feed the trace and the event; num != 0 gives
            // back b.
            int num = (b ? 1 : 0);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "disconnect(boolean)", new object[1] { global::java.lang.Boolean.valueOf(num != 0) });
            }
            try
            {
                // On this path allowErrorEvents keeps its value. errorOccurred can therefore still
                // fire for later failures made through this handle.
                if (!MQQueueManagerFactory.isLastReference(this))
                {
                    if (factory != null)
                    {
                        factory.remove(this);
                    }
                }
                else
                {
                    // Error events are turned off before cleanup, so failures raised while closing
                    // objects do not fire connection error events into the pool.
                    allowErrorEvents = false;
                    // The first lock covers the connected check and cleanup together, so another
                    // thread's Synchronized calls on this object cannot run between them.
                    lock (this)
                    {
                        // If the connection is already gone, the method returns without firing a
                        // closed event and without removing this handle from the factory.
                        if (!connected)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "disconnect(boolean)", 1);
                            }
                            return;
                        }
                        // Error events are already off. On a wrapper, cleanup closes the shared
                        // objects itself; on a factory-built object with a wrapper attached, it
                        // hands the work to that wrapper.
                        cleanup();
                    }
                    // The monitor is released and taken again between cleanup and the event.
                    // Another thread that takes it in between sees connected already false.
                    lock (this)
                    {
                        if (original != null)
                        {
                            mqManCon.fireConnectionClosedEvent(original, num != 0);
                        }
                        else
                        {
                            mqManCon.fireConnectionClosedEvent(this, num != 0);
                        }
                        // An exception stored by setExceptionForDisconnect is thrown only after
                        // the closed event has been fired. In that case the factory removal below
                        // is skipped.
                        if (exceptionForDisconnect != null)
                        {
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "disconnect(boolean)", exceptionForDisconnect);
                            }
                            throw exceptionForDisconnect;
                        }
                        if (factory != null)
                        {
                            factory.remove(this);
                        }
                    }
                }
            }
            finally
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "disconnect(boolean)");
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "disconnect(boolean)", 2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 168, 173, 103, 255, 23, 69, 148, 103, 178 })]
        public virtual void put(int type, string destinationName, string queueManagerName, string topicString, MQMessage message, MQPutMessageOptions putMessageOptions)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "put(int,String,String,String,MQMessage,MQPutMessageOptions)", new object[6] { global::java.lang.Integer.valueOf(type), destinationName, queueManagerName, topicString, message, putMessageOptions });
            }
            // An empty alternate user id leaves the descriptor's default user id, so this overload
            // behaves as the seven-argument put with no user id.
            put(type, destinationName, queueManagerName, topicString, message, putMessageOptions, "");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "put(int,String,String,String,MQMessage,MQPutMessageOptions)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 168, 105, 103, 223, 18, 102, 142, 103, 146 })]
        public virtual void put(int type, string destinationName, string queueManagerName, string topicString, MQMessage message)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "put(int,String,String,String,MQMessage)", new object[5] { global::java.lang.Integer.valueOf(type), destinationName, queueManagerName, topicString, message });
            }
            // A new default options object is built for every call, so nothing set by earlier puts
            // carries over.
            MQPutMessageOptions pmo = new MQPutMessageOptions();
            put(type, destinationName, queueManagerName, topicString, message, pmo);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "put(int,String,String,String,MQMessage)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 168, 46, 103, 223, 13, 145, 103, 178 })]
        public virtual void put(int type, string destinationName, MQMessage message, MQPutMessageOptions putMessageOptions)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "put(int,String,MQMessage,MQPutMessageOptions)", new object[4] { global::java.lang.Integer.valueOf(type), destinationName, message, putMessageOptions });
            }
            // An empty queue-manager name and a null topic string are passed on for a plain queue
            // put.
            put(type, destinationName, "", null, message, putMessageOptions);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "put(int,String,MQMessage,MQPutMessageOptions)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 167, 242, 103, 191, 8, 102, 138, 103, 146 })]
        public virtual void put(int type, string destinationName, MQMessage message)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "put(int,String,MQMessage)", new object[3] { global::java.lang.Integer.valueOf(type), destinationName, message });
            }
            MQPutMessageOptions pmo = new MQPutMessageOptions();
            // The defaults flow on through the four-argument put, which adds an empty
            // queue-manager name and a null topic string.
            put(type, destinationName, message, pmo);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "put(int,String,MQMessage)");
            }
        }

        /// <summary>
        /// Puts one message with MQPUT1, without opening the queue first. Empty or null names and
        /// user IDs are left unset in the descriptor. A null msg2 puts a zero-length message with
        /// no buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[]
        {
            169, 155, 103, 255, 13, 69, 104, 141, 103, 178, 167, 102, 108, 167, 108, 167,
            110, 168, 98, 99, 103, 127, 16, 130, 191, 16, 122, 255, 23, 74, 103, 176,
            227, 60, 103, 144, 162, 103, 176
        })]
        public virtual void putMsg2(string qName, string qmName, MQMsg2 msg2, MQPutMessageOptions pmo, string altUserId)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions,String)", new object[5] { qName, qmName, msg2, pmo, altUserId });
            }
            bool flag = false;
            try
            {
                // A disconnected handle fails with MQRC_HCONN_ERROR. Unlike put, no message id is
                // attached to this exception.
                if (!connected)
                {
                    MQException ex = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions,String)", ex, 1);
                    }
                    throw ex;
                }
                // ObjectType keeps the descriptor's default of 1, so putMsg2 always targets a
                // queue and never a topic.
                MQOD mQOD = new MQOD();
                if (qName != null && qName.Length > 0)
                {
                    mQOD.ObjectName = qName;
                }
                if (qmName != null && qmName.Length > 0)
                {
                    mQOD.ObjectQMgrName = qmName;
                }
                if (altUserId != null && altUserId.Length > 0)
                {
                    mQOD.AlternateUserId = altUserId;
                }
                if (msg2 != null)
                {
                    // The data length passed to MQPUT1 comes from getMessageDataLength, not from
                    // the buffer's limit. Unlike put, no processing runs on the message before or
                    // after the put.
                    global::java.nio.ByteBuffer internalBuffer = msg2.getInternalBuffer();
                    cm.MQPUT1(Hconn.getHconn(), mQOD, msg2, pmo, msg2.getMessageDataLength(), internalBuffer, completionCode, reason);
                }
                else
                {
                    cm.MQPUT1(Hconn.getHconn(), mQOD, (MQMsg2)null, pmo, 0, null, completionCode, reason);
                }
                // A failure is thrown at once. errorOccurred is not called here, so unlike the
                // seven-argument put, a failed putMsg2 raises no pool event.
                if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
                {
                    cm.getLastJmqiException();
                    throw new MQException(completionCode.x, reason.x, this, cm.getLastJmqiException());
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions,String)");
                    }
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions,String)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions,String)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 170, 124, 103, 223, 18, 142, 103, 177 })]
        public virtual MQQueue accessQueue(string queueName, int openOptionsArg, string queueManagerName, string dynamicQueueName, string alternateUserIdArg)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessQueue(String,int,String,String,String)", new object[5] { queueName, global::java.lang.Integer.valueOf(openOptionsArg), queueManagerName, dynamicQueueName, alternateUserIdArg });
            }
            // The queue is opened during construction. An MQException from that open reaches the
            // caller, and nothing has been registered.
            MQQueue mQQueue = new MQQueue(this, queueName, openOptionsArg, queueManagerName, dynamicQueueName, alternateUserIdArg);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessQueue(String,int,String,String,String)", mQQueue);
            }
            return mQQueue;
        }

        /// <summary>
        /// Opens a process definition (object type 3, MQOT_PROCESS) on the shared connection
        /// handle. Empty or null names are left unset in the descriptor. Option bit 32 is always
        /// added to the caller's options.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 174, 96, 103, 223, 13, 102, 98, 104, 146, 103, 178, 167, 102, 135, 108, 167, 108, 167, 110, 168, 102, 108, 140, 133, 103, 223, 74, 159, 13, 122, 103, 255, 21, 73, 135, 172, 103, 167, 135, 103, 103, 100, 136, 139, 103, 145 })]
        public virtual MQProcess accessProcess(string processName, int openOptionsArg, string queueManagerName, string alternateUserIdArg)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessProcess(String,int,String,String)", new object[4] { processName, global::java.lang.Integer.valueOf(openOptionsArg), queueManagerName, alternateUserIdArg });
            }
            int num = openOptionsArg;
            // The connection is checked before anything is built, so a disconnected handle creates
            // no process object.
            if (!connected)
            {
                MQException ex = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "accessProcess(String,int,String,String)", ex, 1);
                }
                throw ex;
            }
            MQOD mQOD = new MQOD();
            mQOD.ObjectType = 3;
            if (processName != null && processName.Length > 0)
            {
                mQOD.ObjectName = processName;
            }
            if (queueManagerName != null && queueManagerName.Length > 0)
            {
                mQOD.ObjectQMgrName = queueManagerName;
            }
            if (alternateUserIdArg != null && alternateUserIdArg.Length > 0)
            {
                mQOD.AlternateUserId = alternateUserIdArg;
            }
            // The process shares this handle's Hconn object and copies its connected flag. MQOPEN
            // fills in the process's own Hobj.
            MQProcess mQProcess = new MQProcess();
            mQProcess.Hconn = Hconn;
            mQProcess.connected = connected;
            // The OR keeps the caller's bits and adds 32. For example, options 16 become 48, and
            // options that already contain 32, such as 34, stay 34.
            num |= 32;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "accessProcess(String,int,String,String)", "process = " + mQOD.ObjectName + "\nqueue manager = " + mQOD.ObjectQMgrName + "\nalternate user id = " + mQOD.AlternateUserId + "\noptions = " + num, "");
            }
            cm.MQOPEN(mQProcess.Hconn.getHconn(), mQOD, num, mQProcess.Hobj, completionCode, reason);
            // On failure the process is not registered, so cleanup never sees a half-opened
            // process.
            if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
            {
                mQProcess.resourceOpen = false;
                cm.getLastJmqiException();
                throw new MQException(completionCode.x, reason.x, this, cm.getLastJmqiException());
            }
            mQProcess.resourceOpen = true;
            // processes is shared with the wrapper or original, so the process is visible to
            // cleanup on both.
            processes.addElement(mQProcess);
            // name takes processName as given, so a null or empty name is stored as it is, while
            // the descriptor used for the open kept its default name.
            mQProcess.name = processName;
            // openOptions records the options actually used for the open, with 32 included, not
            // the caller's original value.
            mQProcess.openOptions = num;
            mQProcess.openStatus = true;
            mQProcess.parentQmgr = this;
            mQProcess.connectionReference = this;
            // Only a non-null user id is stored. An empty string is stored here even though it was
            // not set on the descriptor.
            if (alternateUserIdArg != null)
            {
                mQProcess.alternateUserId = alternateUserIdArg;
            }
            mQProcess.mqca_description = MQCA_PROCESS_DESC;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessProcess(String,int,String,String)", mQProcess);
            }
            return mQProcess;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 174, 213, 103, 255, 8, 69, 138, 103, 177, 166, 103, 176, 227, 60, 194 })]
        public virtual MQDistributionList accessDistributionList(MQDistributionListItem[] items, int options, string id)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessDistributionList(MQDistributionListItem [ ],int,String)", new object[3] { items, global::java.lang.Integer.valueOf(options), id });
            }
            // The try only traces an abnormal exit. Any exception from the MQDistributionList
            // constructor reaches the caller unchanged. Unlike accessQueue, this method is not
            // Synchronized.
            try
            {
                MQDistributionList mQDistributionList = new MQDistributionList(this, items, options, id);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessDistributionList(MQDistributionListItem [ ],int,String)", mQDistributionList);
                }
                return mQDistributionList;
            }
            finally
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "accessDistributionList(MQDistributionListItem [ ],int,String)");
                }
            }
        }

        /// <summary>
        /// When still connected, this disconnects if the association is non-zero, ignoring any
        /// MQException, and only cleans up if it is 0. Error events are turned off first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 176, 251, 103, 144, 102, 199, 104, 136, 249, 71, 226, 59, 97, 103, 209, 130, 166, 103, 144 })]
        public override void finalize()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "finalize()");
            }
            base.finalize();
            allowErrorEvents = false;
            if (connected)
            {
                if (association != 0)
                {
                    try
                    {
                        // disconnect(true) marks the closed event as raised by finalization. An
                        // MQException, including one stored by setExceptionForDisconnect, is
                        // traced and dropped here.
                        disconnect(true);
                    }
                    catch (MQException ex)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "finalize()", ex);
                        }
                    }
                }
                else
                {
                    // With association 0 only cleanup runs: objects are closed, but no closed
                    // event is fired and the handle stays in the factory.
                    cleanup();
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "finalize()");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 94, 103, 218, 138, 103, 177 })]
        public virtual java.sql.Connection getJDBCConnection(XADataSource xads)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(javax.sql.XADataSource)", new object[1] { xads });
            }
            // A null user and password are passed on unchanged to createRegisteredConnection
            // through XAConnectionGetter.
            java.sql.Connection jDBCConnection = getJDBCConnection(xads, null, null);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "getJDBCConnection(javax.sql.XADataSource)", jDBCConnection);
            }
            return jDBCConnection;
        }

        /// <summary>
        /// This getter and the ones after it call getInt or getString on every call and keep
        /// nothing in this object. Two calls can therefore return different values if the queue
        /// manager's attributes change in between.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 149, 104, 103, 187 })]
        public virtual int getCharacterSet()
        {
            // 2 is MQIA_CODED_CHAR_SET_ID.
            int @int = getInt(2);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getCharacterSet()", "getter", global::java.lang.Integer.valueOf(@int));
            }
            return @int;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 167, 105, 103, 187 })]
        public virtual int getMaximumMessageLength()
        {
            // 13 is MQIA_MAX_MSG_LENGTH.
            int @int = getInt(13);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getMaximumMessageLength()", "getter", global::java.lang.Integer.valueOf(@int));
            }
            return @int;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 189, 105, 103, 187 })]
        public virtual int getCommandLevel()
        {
            // 31 is MQIA_COMMAND_LEVEL.
            int @int = getInt(31);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getCommandLevel()", "getter", global::java.lang.Integer.valueOf(@int));
            }
            return @int;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 207, 110, 103, 182 })]
        public virtual string getCommandInputQueueName()
        {
            // Reads MQCA_COMMAND_INPUT_Q_NAME (2003) with a length of 48, which is
            // MQ_Q_NAME_LENGTH.
            string @string = getString(2003, 48);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getCommandInputQueueName()", "getter", @string);
            }
            return @string;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 225, 105, 103, 187 })]
        public virtual int getMaximumPriority()
        {
            // 14 is MQIA_MAX_PRIORITY.
            int @int = getInt(14);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getMaximumPriority()", "getter", global::java.lang.Integer.valueOf(@int));
            }
            return @int;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 245, 105, 103, 187 })]
        public virtual int getSyncpointAvailability()
        {
            // 30 is MQIA_SYNCPOINT.
            int @int = getInt(30);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getSyncpointAvailability()", "getter", global::java.lang.Integer.valueOf(@int));
            }
            return @int;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 46, 232, 157, 206, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 161, 232, 103, 218, 102, 103, 103, 115, 171, 103, 144, 233, 61, 103, 112, 130, 103, 144 })]
        public MQQueueManager(string queueManagerName)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String)", new object[1] { queueManagerName });
            }
            bool flag = false;
            try
            {
                // The simplest form: no properties table and association 0, so the factory works
                // from its own defaults.
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setMgr(this);
                initialize(factory.createQueueManager(0, queueManagerFactoryProperties, null));
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 82, 232, 157, 170, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 162, 12, 103, 223, 4, 102, 103, 103, 102, 114, 103, 115, 171, 103, 144, 233, 61, 103, 112, 130, 103, 144 })]
        public MQQueueManager(string queueManagerName, int options)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,int)", new object[2] { queueManagerName, global::java.lang.Integer.valueOf(options) });
            }
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setMgr(this);
                // The options go into a fresh table under connectOptions, the same key name that
                // getJDBCConnection queries on the managed connection, where a value of 1 refuses
                // enlistment. No association key can be present, so 0 is used.
                Hashtable hashtable = new Hashtable();
                hashtable.put("connectOptions", global::java.lang.Integer.valueOf(options));
                queueManagerFactoryProperties.setProperties(hashtable);
                initialize(factory.createQueueManager(0, queueManagerFactoryProperties, null));
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,int)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,int)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,int)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 155, 232, 157, 97, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 162, 85, 103, 222, 102, 103, 103, 103, 115, 171, 103, 176, 233, 60, 103, 144, 130, 103, 144 })]
        public MQQueueManager(string queueManagerName, MQConnectionManager connectionManager)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,MQConnectionManager)", new object[2] { queueManagerName, connectionManager });
            }
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                // The connection manager goes only to the factory properties. This object's state
                // still comes entirely from what the factory returns to initialize.
                queueManagerFactoryProperties.setConMgr(connectionManager);
                queueManagerFactoryProperties.setMgr(this);
                initialize(factory.createQueueManager(0, queueManagerFactoryProperties, null));
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,MQConnectionManager)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,MQConnectionManager)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,MQConnectionManager)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 196, 232, 157, 56, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 162, 126, 103, 223, 8, 102, 103, 103, 102, 114, 103, 103, 115, 171, 103, 176, 233, 60, 103, 144, 130, 103, 144 })]
        public MQQueueManager(string queueManagerName, int options, MQConnectionManager connectionManager)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,int,MQConnectionManager)", new object[3]
                {
                    queueManagerName,
                    global::java.lang.Integer.valueOf(options),
                    connectionManager
                });
            }
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setMgr(this);
                // A fresh table holds only connectOptions, so the caller cannot pass an
                // association through this overload, and 0 is used.
                Hashtable hashtable = new Hashtable();
                hashtable.put("connectOptions", global::java.lang.Integer.valueOf(options));
                queueManagerFactoryProperties.setProperties(hashtable);
                queueManagerFactoryProperties.setConMgr(connectionManager);
                initialize(factory.createQueueManager(0, queueManagerFactoryProperties, null));
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,int,MQConnectionManager)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,int,MQConnectionManager)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,int,MQConnectionManager)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 234, 232, 157, 18, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 162, 164, 103, 255, 3, 69, 102, 103, 103, 103, 103, 109, 108, 115, 130, 147, 171, 103, 176, 233, 60, 103, 144, 130, 103, 176 })]
        public MQQueueManager(string queueManagerName, Hashtable properties, MQConnectionManager connectionManager)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,MQConnectionManager)", new object[3] { queueManagerName, properties, connectionManager });
            }
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setMgr(this);
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setProperties(properties);
                queueManagerFactoryProperties.setConMgr(connectionManager);
                // As in the (String,Hashtable) form, the caller's table may choose the
                // association. A null table fails at containsKey after it has already been stored
                // in the factory properties.
                if (properties.containsKey("QMgr_Association"))
                {
                    int integerProperty = MQEnvironment.getIntegerProperty("QMgr_Association", properties);
                    initialize(factory.createQueueManager(integerProperty, queueManagerFactoryProperties, null));
                }
                else
                {
                    initialize(factory.createQueueManager(0, queueManagerFactoryProperties, null));
                }
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,MQConnectionManager)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,MQConnectionManager)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,MQConnectionManager)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 20, 232, 156, 232, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 162, 206, 103, 222, 102, 103, 103, 103, 115, 171, 103, 144, 233, 61, 103, 112, 130, 103, 144 })]
        [Obsolete]
        public MQQueueManager(string queueManagerName, ConnectionManager connectionManager)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,ConnectionManager)", new object[2] { queueManagerName, connectionManager });
            }
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                // The obsolete ConnectionManager type goes to setConMgr in the same way as
                // MQConnectionManager; only the parameter type differs.
                queueManagerFactoryProperties.setConMgr(connectionManager);
                queueManagerFactoryProperties.setMgr(this);
                initialize(factory.createQueueManager(0, queueManagerFactoryProperties, null));
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,ConnectionManager)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,ConnectionManager)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,ConnectionManager)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [LineNumberTable(new byte[] { 163, 61, 232, 156, 191, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 162, 247, 103, 223, 8, 102, 103, 103, 102, 114, 103, 103, 115, 171, 103, 176, 233, 60, 103, 144, 130, 103, 144 })]
        public MQQueueManager(string queueManagerName, int options, ConnectionManager connectionManager)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,int,ConnectionManager)", new object[3]
                {
                    queueManagerName,
                    global::java.lang.Integer.valueOf(options),
                    connectionManager
                });
            }
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setMgr(this);
                Hashtable hashtable = new Hashtable();
                // connectOptions goes into a fresh table as in the non-obsolete overloads, so the
                // association is 0 here as well.
                hashtable.put("connectOptions", global::java.lang.Integer.valueOf(options));
                queueManagerFactoryProperties.setProperties(hashtable);
                queueManagerFactoryProperties.setConMgr(connectionManager);
                initialize(factory.createQueueManager(0, queueManagerFactoryProperties, null));
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,int,ConnectionManager)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,int,ConnectionManager)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,int,ConnectionManager)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 163, 99, 232, 156, 153, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 163, 29, 103, 223, 3, 102, 103, 103, 103, 103, 109, 108, 115, 130, 147, 171, 103, 176, 233, 60, 103, 144, 130, 103, 144 })]
        [Obsolete]
        public MQQueueManager(string queueManagerName, Hashtable properties, ConnectionManager connectionManager)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,ConnectionManager)", new object[3] { queueManagerName, properties, connectionManager });
            }
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setProperties(properties);
                queueManagerFactoryProperties.setConMgr(connectionManager);
                queueManagerFactoryProperties.setMgr(this);
                // The association key is read from the caller's table, as in the overloads that
                // take an MQConnectionManager.
                if (properties.containsKey("QMgr_Association"))
                {
                    int integerProperty = MQEnvironment.getIntegerProperty("QMgr_Association", properties);
                    initialize(factory.createQueueManager(integerProperty, queueManagerFactoryProperties, null));
                }
                else
                {
                    initialize(factory.createQueueManager(0, queueManagerFactoryProperties, null));
                }
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,ConnectionManager)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,ConnectionManager)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,ConnectionManager)");
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passing a channel definition table URL forces the client transport. A JDBC connection is
        /// therefore never available through this handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 163, 155, 232, 156, 97, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 163, 85, 103, 190, 135, 102, 103, 103, 102, 109, 113, 103, 115, 171, 103, 144, 233, 61, 103, 112, 130, 103, 144 })]
        public MQQueueManager(string queueManagerName, URL url)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL)", new object[2] { queueManagerName, url });
            }
            // cdUrl is stored before the try, so it is already set if the factory call fails,
            // although the caller then gets no object.
            cdUrl = url;
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setMgr(this);
                Hashtable hashtable = new Hashtable();
                // java.util.Hashtable rejects null values. A null URL therefore fails here with
                // NullPointerException before the factory is called. Otherwise the URL is also
                // passed to createQueueManager as its third argument.
                hashtable.put("CCDT URL", url);
                hashtable.put("transport", "MQSeries Client");
                queueManagerFactoryProperties.setProperties(hashtable);
                initialize(factory.createQueueManager(0, queueManagerFactoryProperties, url));
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 163, 212, 232, 156, 40, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 163, 142, 103, 191, 3, 135, 102, 103, 103, 109, 113, 103, 109, 108, 115, 130, 147, 171, 103, 144, 233, 61, 103, 112, 130, 103, 144 })]
        public MQQueueManager(string queueManagerName, Hashtable properties, URL url)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,URL)", new object[3] { queueManagerName, properties, url });
            }
            cdUrl = url;
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setMgr(this);
                // This writes into the caller's Hashtable, so the URL and transport entries are
                // still there after the call returns.
                properties.put("CCDT URL", url);
                properties.put("transport", "MQSeries Client");
                queueManagerFactoryProperties.setProperties(properties);
                // The two puts above add other keys. The caller's own association entry, if there
                // is one, therefore still decides the value.
                if (properties.containsKey("QMgr_Association"))
                {
                    int integerProperty = MQEnvironment.getIntegerProperty("QMgr_Association", properties);
                    initialize(factory.createQueueManager(integerProperty, queueManagerFactoryProperties, url));
                }
                else
                {
                    initialize(factory.createQueueManager(0, queueManagerFactoryProperties, url));
                }
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,URL)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,URL)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,Hashtable,URL)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 164, 16, 232, 155, 236, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 163, 202, 103, 191, 3, 135, 102, 103, 103, 103, 102, 109, 113, 103, 115, 171, 103, 176, 233, 60, 103, 144, 130, 103, 144 })]
        [Obsolete]
        public MQQueueManager(string queueManagerName, URL url, ConnectionManager connectionManager)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL,ConnectionManager)", new object[3] { queueManagerName, url, connectionManager });
            }
            cdUrl = url;
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setConMgr(connectionManager);
                queueManagerFactoryProperties.setMgr(this);
                // A fresh table, so this overload offers no way to give an association, and 0 is
                // used. A null URL fails at this put, as in the URL-only form.
                Hashtable hashtable = new Hashtable();
                hashtable.put("CCDT URL", url);
                hashtable.put("transport", "MQSeries Client");
                queueManagerFactoryProperties.setProperties(hashtable);
                initialize(factory.createQueueManager(0, queueManagerFactoryProperties, url));
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL,ConnectionManager)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL,ConnectionManager)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL,ConnectionManager)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 164, 71, 232, 155, 181, 107, 139, 231, 72, 231, 70, 231, 70, 238, 69, 231, 74, 231, 73, 231, 87, 231, 69, 231, 164, 1, 103, 191, 3, 135, 102, 103, 103, 103, 102, 109, 113, 103, 115, 171, 103, 176, 233, 60, 103, 144, 130, 103, 144 })]
        public MQQueueManager(string queueManagerName, URL url, MQConnectionManager connectionManager)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL,MQConnectionManager)", new object[3] { queueManagerName, url, connectionManager });
            }
            cdUrl = url;
            bool flag = false;
            try
            {
                QueueManagerFactoryProperties queueManagerFactoryProperties = new QueueManagerFactoryProperties();
                queueManagerFactoryProperties.setName(queueManagerName);
                queueManagerFactoryProperties.setConMgr(connectionManager);
                queueManagerFactoryProperties.setMgr(this);
                Hashtable hashtable = new Hashtable();
                // As in the other URL overloads, a null URL fails at this put because Hashtable
                // rejects null values.
                hashtable.put("CCDT URL", url);
                hashtable.put("transport", "MQSeries Client");
                queueManagerFactoryProperties.setProperties(hashtable);
                initialize(factory.createQueueManager(0, queueManagerFactoryProperties, url));
                allowErrorEvents = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL,MQConnectionManager)");
                    }
                    GC.KeepAlive(this);
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL,MQConnectionManager)");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "<init>(String,URL,MQConnectionManager)");
            }
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 165, 204, 103, 144, 135, 103, 146 })]
        public virtual void disconnect()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "disconnect()");
            }
            // false marks the closed event as an explicit disconnect rather than finalization. Any
            // exception stored by setExceptionForDisconnect is thrown to this caller.
            disconnect(false);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "disconnect()");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 166, 34, 103, 176, 104, 146, 103, 146, 167, 159, 5, 191, 1, 108, 172, 122, 255, 23, 73, 103, 144, 227, 61, 103, 112, 130, 103, 144 })]
        public virtual void commit()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "commit()");
            }
            bool flag = false;
            try
            {
                // Tests connected. The check, the MQCMIT call and the result check all run under
                // this object's monitor, because commit is Synchronized.
                if (!connected)
                {
                    MQException ex = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "commit()", ex, 1);
                    }
                    throw ex;
                }
                cm.MQCMIT(Hconn.getHconn(), completionCode, reason);
                // A commit that ends with completion code 1 and reason 2408 is treated as success.
                // Both codes are zeroed so the general failure check below does not fire.
                if (completionCode.x == com.ibm.mq.constants.CMQC.MQCC_WARNING && reason.x == 2408)
                {
                    completionCode.x = MQException.MQCC_OK;
                    reason.x = MQException.MQRC_NONE;
                }
                // Any other warning is thrown as an MQException with completion code 1. No pool
                // event is raised for a failed commit.
                if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
                {
                    cm.getLastJmqiException();
                    throw new MQException(completionCode.x, reason.x, this, cm.getLastJmqiException());
                }
                flag = true;
            }
            finally
            {
                if (!flag && global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "commit()");
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "commit()");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "commit()");
            }
        }

        /// <summary>
        /// Starts a global unit of work. The thread's transaction bridge instance is fetched on the
        /// connection's own thread through executeRunnable, and its stored return code is reset
        /// before MQBEGIN, so any code read afterwards belongs to this begin only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 166, 210, 103, 144, 134, 104, 146, 103, 146, 231, 70, 130, 113, 127, 4, 251, 76, 228, 105, 103, 144, 237, 10, 98, 103, 178, 110, 103, 147, 232, 106, 103, 144, 225, 21, 198, 191, 5, 114, 209, 104, 118, 127, 33, 108, 205, 250, 71, 114, 112, 172, 255, 23, 72, 103, 144, 227, 61, 103, 112, 130, 103, 144 })]
        public virtual void begin()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "begin()");
            }
            try
            {
                if (!connected)
                {
                    MQException ex = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "begin()", ex, 1);
                    }
                    throw ex;
                }
                XAtoJTA instance;
                try
                {
                    // A new getter is built for each begin. executeRunnable runs it with the
                    // connection handle, and getInstance blocks until run has stored the bridge
                    // instance.
                    XaToJtaGetter xaToJtaGetter = new XaToJtaGetter(env);
                    ((JmqiSP)cm.getJmqi()).executeRunnable(Hconn.getHconn(), xaToJtaGetter);
                    instance = xaToJtaGetter.getInstance();
                }
                catch (System.Exception ex3)
                {
                    global::java.lang.Exception ex2 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex3, ByteCodeHelper.MapFlags.None);
                    if (ex2 == null)
                    {
                        throw;
                    }
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQQueueManager", "begin()", ex2);
                    }
                    // Any Java exception raised while getting the bridge instance becomes an
                    // MQException with reason 2195. Non-Java exceptions are rethrown unchanged.
                    MQException ex5 = new MQException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, this);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "begin()", ex5, 2);
                    }
                    throw ex5;
                }
                instance._resetRC();
                cm.MQBEGIN(Hconn.getHconn(), completionCode, reason);
                // The transport is read after MQBEGIN. For example, if the bridge recorded 7 and
                // MQBEGIN returned MQRC_HCONN_ERROR, the exception carries reason 7. If MQBEGIN
                // returned any other reason, or the transport is the client one, MQBEGIN's own
                // result stands.
                string stringProperty = mqManCon.getStringProperty("transport");
                if (!stringProperty.Equals("MQSeries Client"))
                {
                    // Only for non-client transports: when the bridge recorded a non-zero code and
                    // MQBEGIN reported reason 2018, the bridge code replaces it, because it says
                    // more about why the begin failed.
                    int num = instance._getRC();
                    if (num != 0 && reason.x == com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "begin()", "overriding reason code from " + reason.x + " to " + num);
                        completionCode.x = MQException.MQCC_FAILED;
                        reason.x = num;
                    }
                }
                if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
                {
                    // Reason 2122 is reported to the caller as 2195 with completion code 2, the
                    // same code used above when the bridge instance cannot be obtained.
                    if (reason.x == 2122)
                    {
                        reason.x = MQException.MQRC_UNEXPECTED_ERROR;
                        completionCode.x = MQException.MQCC_FAILED;
                    }
                    cm.getLastJmqiException();
                    throw new MQException(completionCode.x, reason.x, this, cm.getLastJmqiException());
                }
            }
            finally
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQQueueManager", "begin()");
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "begin()");
            }
        }

        /// <summary>
        /// Returns the managed connection shared with the wrapper or the factory-built object; it
        /// is the same instance errorOccurred and disconnect fire their events through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 167, 57, 103, 187 })]
        internal virtual MQManagedConnectionJ11 getMQManagedConnection()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getMQManagedConnection()", "getter", mqManCon);
            }
            return mqManCon;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 167, 79, 103, 223, 13, 143, 103, 178 })]
        public virtual void put(string qName, string qmName, MQMessage msg, MQPutMessageOptions pmo, string altUserId)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "put(String,String,MQMessage,MQPutMessageOptions,String)", new object[5] { qName, qmName, msg, pmo, altUserId });
            }
            // Type 1 is passed as the destination type for the queue-name overloads.
            put(1, qName, qmName, null, msg, pmo, altUserId);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "put(String,String,MQMessage,MQPutMessageOptions,String)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 167, 109, 103, 223, 8, 141, 103, 178 })]
        public virtual void put(string qName, string qmName, MQMessage msg, MQPutMessageOptions pmo)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "put(String,String,MQMessage,MQPutMessageOptions)", new object[4] { qName, qmName, msg, pmo });
            }
            // Continues through the six-argument put, which supplies an empty alternate user id.
            put(1, qName, qmName, null, msg, pmo);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "put(String,String,MQMessage,MQPutMessageOptions)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 167, 137, 103, 191, 3, 139, 103, 146 })]
        public virtual void put(string qName, string qmName, MQMessage msg)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "put(String,String,MQMessage)", new object[3] { qName, qmName, msg });
            }
            // Continues through the five-argument put, which builds default put options.
            put(1, qName, qmName, null, msg);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "put(String,String,MQMessage)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 167, 163, 103, 191, 3, 138, 103, 146 })]
        public virtual void put(string qName, MQMessage msg, MQPutMessageOptions pmo)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "put(String,MQMessage,MQPutMessageOptions)", new object[3] { qName, msg, pmo });
            }
            // Type 1 through the four-argument put, which fills in an empty queue-manager name and
            // a null topic string.
            put(1, qName, msg, pmo);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "put(String,MQMessage,MQPutMessageOptions)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 167, 188, 103, 190, 137, 103, 146 })]
        public virtual void put(string qName, MQMessage msg)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "put(String,MQMessage)", new object[2] { qName, msg });
            }
            // Chains through put(1, qName, msg), which adds default put options before the
            // remaining defaults.
            put(1, qName, msg);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "put(String,MQMessage)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 169, 231, 103, 223, 8, 144, 103, 178 })]
        public virtual void putMsg2(string qName, string qmName, MQMsg2 msg2, MQPutMessageOptions pmo)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions)", new object[4] { qName, qmName, msg2, pmo });
            }
            // An empty user id, which putMsg2 leaves unset in the descriptor.
            putMsg2(qName, qmName, msg2, pmo, "");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 170, 2, 103, 191, 3, 143, 103, 146 })]
        public virtual void putMsg2(string qName, string qmName, MQMsg2 msg2)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,String,MQMsg2)", new object[3] { qName, qmName, msg2 });
            }
            // A null alternate user ID is treated the same as an empty one by putMsg2.
            putMsg2(qName, qmName, msg2, new MQPutMessageOptions(), null);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,String,MQMsg2)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 170, 27, 103, 191, 3, 147, 103, 146 })]
        public virtual void putMsg2(string qName, MQMsg2 msg2, MQPutMessageOptions pmo)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,MQMsg2,MQPutMessageOptions)", new object[3] { qName, msg2, pmo });
            }
            // An empty queue-manager name, which putMsg2 leaves unset, and an empty user id.
            putMsg2(qName, "", msg2, pmo, "");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,MQMsg2,MQPutMessageOptions)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 170, 51, 103, 190, 147, 103, 146 })]
        public virtual void putMsg2(string qName, MQMsg2 msg2)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,MQMsg2)", new object[2] { qName, msg2 });
            }
            // A new default options object on every call and a null user id, which putMsg2 treats
            // like an empty one.
            putMsg2(qName, "", msg2, new MQPutMessageOptions(), null);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "putMsg2(String,MQMsg2)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 170, 255, 103, 191, 18, 140, 103, 145 })]
        public virtual MQTopic accessTopic(string topicName, string topicObject, int openAs, int options)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessTopic(String,String,int,int)", new object[4] { topicName, topicObject, global::java.lang.Integer.valueOf(openAs), global::java.lang.Integer.valueOf(options) });
            }
            // Like the other access methods marked Synchronized, this holds this object's monitor
            // for the whole MQTopic construction. No other Synchronized call on this handle runs
            // until the topic is built or its constructor throws.
            MQTopic mQTopic = new MQTopic(this, topicName, topicObject, openAs, options);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessTopic(String,String,int,int)", mQTopic);
            }
            return mQTopic;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 171, 116, 103, 223, 23, 142, 103, 177 })]
        public virtual MQTopic accessTopic(string topicName, string topicObject, int openAs, int options, string altUserId)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessTopic(String,String,int,int,String)", new object[5] { topicName, topicObject, global::java.lang.Integer.valueOf(openAs), global::java.lang.Integer.valueOf(options), altUserId });
            }
            MQTopic mQTopic = new MQTopic(this, topicName, topicObject, openAs, options, altUserId);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessTopic(String,String,int,int,String)", mQTopic);
            }
            return mQTopic;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 171, 214, 103, 223, 18, 142, 103, 177 })]
        public virtual MQTopic accessTopic(string topicName, string topicObject, int options, string altUserId, string subscriptionName)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessTopic(String,String,int,String,String)", new object[5] { topicName, topicObject, global::java.lang.Integer.valueOf(options), altUserId, subscriptionName });
            }
            MQTopic mQTopic = new MQTopic(this, topicName, topicObject, options, altUserId, subscriptionName);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessTopic(String,String,int,String,String)", mQTopic);
            }
            return mQTopic;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 172, 77, 103, 223, 23, 144, 103, 177 })]
        public virtual MQTopic accessTopic(string topicName, string topicObject, int options, string altUserId, string subscriptionName, Hashtable parameters)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessTopic(String,String,int,String,String,Hashtable)", new object[6] { topicName, topicObject, global::java.lang.Integer.valueOf(options), altUserId, subscriptionName, parameters });
            }
            MQTopic mQTopic = new MQTopic(this, topicName, topicObject, options, altUserId, subscriptionName, parameters);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessTopic(String,String,int,String,String,Hashtable)", mQTopic);
            }
            return mQTopic;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 172, 172, 103, 223, 13, 140, 103, 177 })]
        public virtual MQTopic accessTopic(MQDestination destination, string topicName, string topicObject, int options)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessTopic(MQDestination,String,String,int)", new object[4] { destination, topicName, topicObject, global::java.lang.Integer.valueOf(options) });
            }
            // This family also takes an existing destination, which is passed to MQTopic unchanged
            // together with this handle.
            MQTopic mQTopic = new MQTopic(this, destination, topicName, topicObject, options);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessTopic(MQDestination,String,String,int)", mQTopic);
            }
            return mQTopic;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 173, 21, 103, 223, 18, 142, 103, 177 })]
        public virtual MQTopic accessTopic(MQDestination destination, string topicName, string topicObject, int options, string altUserId)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessTopic(MQDestination,String,String,int,String)", new object[5] { destination, topicName, topicObject, global::java.lang.Integer.valueOf(options), altUserId });
            }
            MQTopic mQTopic = new MQTopic(this, destination, topicName, topicObject, options, altUserId);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessTopic(MQDestination,String,String,int,String)", mQTopic);
            }
            return mQTopic;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 173, 153, 103, 223, 23, 144, 103, 177 })]
        public virtual MQTopic accessTopic(MQDestination destination, string topicName, string topicObject, int options, string altUserId, string subscriptionName)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessTopic(MQDestination,String,String,int,String,String)", new object[6] { destination, topicName, topicObject, global::java.lang.Integer.valueOf(options), altUserId, subscriptionName });
            }
            MQTopic mQTopic = new MQTopic(this, destination, topicName, topicObject, options, altUserId, subscriptionName);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessTopic(MQDestination,String,String,int,String,String)", mQTopic);
            }
            return mQTopic;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 174, 51, 103, 255, 28, 69, 146, 103, 177 })]
        public virtual MQTopic accessTopic(MQDestination destination, string topicName, string topicObject, int options, string altUserId, string subscriptionName, Hashtable parameters)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessTopic(MQDestination,String,String,int,String,String,Hashtable)", new object[7] { destination, topicName, topicObject, global::java.lang.Integer.valueOf(options), altUserId, subscriptionName, parameters });
            }
            MQTopic mQTopic = new MQTopic(this, destination, topicName, topicObject, options, altUserId, subscriptionName, parameters);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessTopic(MQDestination,String,String,int,String,String,Hashtable)", mQTopic);
            }
            return mQTopic;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 174, 190, 103, 191, 4, 139, 103, 145 })]
        public virtual MQProcess accessProcess(string processName, int openOptionsArg)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessProcess(String,int)", new object[2] { processName, global::java.lang.Integer.valueOf(openOptionsArg) });
            }
            // A null queue-manager name and user id: the descriptor keeps its defaults, and the
            // process's alternateUserId is left unset.
            MQProcess mQProcess = accessProcess(processName, openOptionsArg, null, null);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessProcess(String,int)", mQProcess);
            }
            return mQProcess;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 174, 244, 103, 223, 4, 138, 103, 177 })]
        public virtual MQDistributionList accessDistributionList(MQDistributionListItem[] items, int options)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "accessDistributionList(MQDistributionListItem [ ],int)", new object[2] { items, global::java.lang.Integer.valueOf(options) });
            }
            // A null id is passed on to MQDistributionList's constructor.
            MQDistributionList mQDistributionList = accessDistributionList(items, options, null);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "accessDistributionList(MQDistributionListItem [ ],int)", mQDistributionList);
            }
            return mQDistributionList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 175, 15, 103, 102, 103, 150 })]
        public virtual MQAsyncStatus getAsyncStatus()
        {
            // A new status object is built and filled on every call, so each call returns a fresh
            // snapshot object.
            MQAsyncStatus mQAsyncStatus = new MQAsyncStatus(this);
            mQAsyncStatus.updateAsyncStatus();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getAsyncStatus()", "getter", mQAsyncStatus);
            }
            return mQAsyncStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 175, 242, 103, 186, 141, 103, 146 })]
        protected internal void registerTopic(MQTopic topic)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "registerTopic(MQTopic)", new object[1] { topic });
            }
            // Adds to the shared topics collection. Vector's add permits duplicates, and each
            // unregisterTopic call removes only one matching entry.
            topics.add(topic);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "registerTopic(MQTopic)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 176, 62, 103, 186, 141, 103, 146 })]
        protected internal void unregisterTopic(MQTopic topic)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "unregisterTopic(MQTopic)", new object[1] { topic });
            }
            // remove drops the first matching topic and does nothing when the topic is absent, for
            // example after cleanup has cleared the collection.
            topics.remove(topic);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "unregisterTopic(MQTopic)");
            }
        }

        /// <summary>
        /// The stored exception is also set on the wrapper, if there is one, so a disconnect
        /// through either object throws it. Both fields are volatile, and each write is followed by
        /// a barrier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 176, 186, 103, 182, 110, 104, 179 })]
        internal virtual void setExceptionForDisconnect(MQException b)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "setExceptionForDisconnect(MQException)", "setter", b);
            }
            exceptionForDisconnect = b;
            System.Threading.Thread.MemoryBarrier();
            // This is checked after this object's own write. initialize does not copy the field,
            // so a wrapper attached later does not receive an exception stored before it was
            // attached.
            if (copy != null)
            {
                copy.exceptionForDisconnect = b;
                System.Threading.Thread.MemoryBarrier();
            }
        }

        /// <summary>
        /// Marks the managed connection as not reusable before asking the session to honour RRS, so
        /// the pool will not hand out this connection again even if the call fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        [LineNumberTable(new byte[] { 176, 205, 103, 240, 72, 139, 127, 5, 122, 255, 21, 71, 103, 146 })]
        internal virtual void honourRRS()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "honourRRS()");
            }
            mqManCon.setNotReusable();
            // honourRRS runs on the shared connection handle. A failure throws without calling
            // errorOccurred, and the connection stays marked not reusable.
            cm.honourRRS(Hconn.getHconn(), completionCode, reason);
            if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
            {
                cm.getLastJmqiException();
                throw new MQException(completionCode.x, reason.x, this, cm.getLastJmqiException());
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "honourRRS()");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 176, 236, 103, 144, 134, 103, 146 })]
        public virtual void runFinalization()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "runFinalization()");
            }
            // Calls finalize directly. When that first call reached cleanup, a second call, or a
            // later real finalization, finds connected false and only turns error events off.
            finalize();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "runFinalization()");
            }
        }

        /// <summary>
        /// Returns what a URL constructor stored, or null. initialize does not copy cdUrl, so the
        /// factory-built object reports its own field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 177, 34, 103, 155 })]
        public virtual URL getCCDTURL()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQQueueManager", "getCCDTURL()", "getter", cdUrl);
            }
            return cdUrl;
        }

        /// <summary>
        /// Looks up the shared factory once for all instances. Every public constructor depends on
        /// it being non-null.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 125, 165, 181, 103, 249, 160, 76, 230, 73, 103, 143, 103, 170, 103, 145 })]
        static MQQueueManager()
        {
            assertionsDisabled = !ClassLiteral<MQQueueManager>.Value.desiredAssertionStatus();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQQueueManager", "static", "SCCS id", sccsid1);
            }
            // factory is set to null and then filled at once, so the null check always succeeds
            // here. getInstance therefore runs once, when the type is first initialized.
            factory = null;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQQueueManager", "static()");
            }
            if (factory == null)
            {
                factory = MQQueueManagerFactory.getInstance();
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQQueueManager", "static()");
            }
        }

        /// <summary>
        /// These overloads take the connection manager as object and cast it. A wrong type throws
        /// InvalidCastException before any connection attempt.
        /// </summary>
        [HideFromJava]
        [NameSig("<init>", "(Ljava.lang.String;Lcom.ibm.mq.MQConnectionManager;)V")]
        public MQQueueManager(string queueManagerName, object connectionManager)
            : this(queueManagerName, (MQConnectionManager)connectionManager)
        {
        }

        /// <summary>
        /// Same cast pattern as the (String, object) overload above. A null object casts to null
        /// and is passed on as a null connection manager.
        /// </summary>
        [HideFromJava]
        [NameSig("<init>", "(Ljava.lang.String;ILcom.ibm.mq.MQConnectionManager;)V")]
        public MQQueueManager(string queueManagerName, int options, object connectionManager)
            : this(queueManagerName, options, (MQConnectionManager)connectionManager)
        {
        }

        [HideFromJava]
        [NameSig("<init>", "(Ljava.lang.String;Ljava.util.Hashtable;Lcom.ibm.mq.MQConnectionManager;)V")]
        public MQQueueManager(string queueManagerName, Hashtable properties, object connectionManager)
            : this(queueManagerName, properties, (MQConnectionManager)connectionManager)
        {
        }

        [HideFromJava]
        [NameSig("<init>", "(Ljava.lang.String;Ljava.net.URL;Lcom.ibm.mq.MQConnectionManager;)V")]
        public MQQueueManager(string queueManagerName, URL url, object connectionManager)
            : this(queueManagerName, url, (MQConnectionManager)connectionManager)
        {
        }

        /// <summary>
        /// Creates a registered XA connection on a thread supplied by the connection. run stores
        /// either the connection or the exception, and always sets the completion flag and
        /// notifies, so getXaConn cannot wait forever once run has happened.
        /// </summary>
        [InnerClass(null, Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [SourceFile("MQQueueManager.java")]
        internal sealed class XAConnectionGetter : JmqiRunnable
        {
            private XAConnection xaconn;

            private XADataSource xads;

            private string user;

            private string password;

            /// <summary>
            /// Holds the failure from createRegisteredConnection, if any, until getXaConn rethrows
            /// it to the waiting caller.
            /// </summary>
            private global::java.lang.Exception exception;

            /// <summary>
            /// Completion flag guarded by this object's monitor. run sets it in a finally, so it
            /// becomes true whether the creation succeeded or threw.
            /// </summary>
            private bool isConnectionAttemptComplete;

            /// <summary>
            /// Only stores the arguments. The connection is created later, in run, on the thread
            /// that executeRunnable uses.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 160, 133, 233, 53, 231, 76, 103, 223, 19, 103, 103, 136, 103, 178 })]
            public XAConnectionGetter(JmqiEnvironment jmqiEnv, XADataSource xads, string user, string password)
                : base(jmqiEnv)
            {
                isConnectionAttemptComplete = false;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.XAConnectionGetter", "<init>(JmqiEnvironment,XADataSource,String,String)", new object[4] { jmqiEnv, xads, user, (password != null) ? "********" : password });
                }
                this.xads = xads;
                this.user = user;
                this.password = password;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.XAConnectionGetter", "<init>(JmqiEnvironment,XADataSource,String,String)");
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 160, 156, 103, 144, 136, 255, 43, 74, 103, 144, 103, 102, 244, 51, 98, 103, 178, 184, 103, 144, 103, 102, 245, 59, 105, 144, 103, 102, 111, 149, 103, 144 })]
            public override void run()
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.XAConnectionGetter", "run()");
                }
                // run takes the same monitor that the Synchronized getXaConn uses. getXaConn's
                // wait releases that monitor, which lets run enter here while the caller waits.
                lock (this)
                {
                    try
                    {
                        // On success xaconn holds the registered connection and exception stays
                        // null; after a Java exception, exception is set and xaconn stays null.
                        xaconn = XAtoJTA.createRegisteredConnection(xads, user, password);
                    }
                    catch (System.Exception ex2)
                    {
                        global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(ex2, ByteCodeHelper.MapFlags.None);
                        if (ex == null)
                        {
                            // A non-Java exception escapes run, but the finally still marks the
                            // attempt complete and wakes the waiter, which then finds both xaconn
                            // and exception null.
                            throw;
                        }
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.XAConnectionGetter", "run()", ex);
                        }
                        exception = ex;
                    }
                    finally
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.XAConnectionGetter", "run()");
                        }
                        isConnectionAttemptComplete = true;
                        global::java.lang.Object.instancehelper_notifyAll(this);
                    }
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.XAConnectionGetter", "run()");
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            [LineNumberTable(new byte[] { 160, 192, 103, 144, 136, 248, 71, 226, 59, 97, 103, 209, 130, 104, 103, 150, 172, 103, 150 })]
            public XAConnection getXaConn()
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.XAConnectionGetter", "getXaConn()");
                }
                // The loop re-checks the flag after each wake-up. Interrupts are traced and
                // ignored, so the wait continues.
                while (!isConnectionAttemptComplete)
                {
                    try
                    {
                        global::java.lang.Object.instancehelper_wait(this);
                    }
                    catch (global::java.lang.InterruptedException ex)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.XAConnectionGetter", "getXaConn()", ex);
                        }
                    }
                }
                // The stored exception keeps the type caught in run, so getJDBCConnection's
                // SQLException, MQException and XAException handlers each see their own kind.
                if (exception != null)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.XAConnectionGetter", "getXaConn()", exception);
                    }
                    throw exception;
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.XAConnectionGetter", "getXaConn()", xaconn);
                }
                return xaconn;
            }
        }

        /// <summary>
        /// Fetches the thread-bound transaction bridge instance on the connection's thread.
        /// getInstance waits until run has stored a non-null instance. If getThreadInstance returns
        /// null, the wait does not end.
        /// </summary>
        [InnerClass(null, Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [SourceFile("MQQueueManager.java")]
        internal sealed class XaToJtaGetter : JmqiRunnable
        {
            /// <summary>
            /// Null until run stores the thread's instance. getInstance uses it as its only
            /// completion signal.
            /// </summary>
            private XAtoJTA instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 166, 138, 105, 103, 186, 103, 146 })]
            public XaToJtaGetter(JmqiEnvironment jmqiEnv)
                : base(jmqiEnv)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.XaToJtaGetter", "<init>(JmqiEnvironment)", new object[1] { jmqiEnv });
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.XaToJtaGetter", "<init>(JmqiEnvironment)");
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            [LineNumberTable(new byte[] { 166, 175, 103, 144, 136, 248, 71, 226, 59, 97, 103, 209, 130, 103, 150 })]
            public XAtoJTA getInstance()
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.XaToJtaGetter", "getInstance()");
                }
                // The loop checks again after each wake-up and after each traced interrupt, so a
                // spurious wake-up cannot return null.
                while (instance == null)
                {
                    try
                    {
                        global::java.lang.Object.instancehelper_wait(this);
                    }
                    catch (global::java.lang.InterruptedException ex)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.XaToJtaGetter", "getInstance()", ex);
                        }
                    }
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.XaToJtaGetter", "getInstance()", instance);
                }
                return instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 166, 155, 103, 144, 104, 107, 102, 143, 103, 144 })]
            public override void run()
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.XaToJtaGetter", "run()");
                }
                // Monitor.Enter and Monitor.Exit on this object use the same monitor as the
                // Synchronized getInstance. The store and notifyAll therefore happen while the
                // caller is parked in wait.
                XaToJtaGetter xaToJtaGetter = this;
                Monitor.Enter(xaToJtaGetter);
                try
                {
                    // getThreadInstance is evaluated on the thread running run, so the stored
                    // instance belongs to that thread and not to the caller of begin.
                    instance = XAtoJTA.getThreadInstance();
                    global::java.lang.Object.instancehelper_notifyAll(this);
                }
                finally
                {
                    Monitor.Exit(xaToJtaGetter);
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.XaToJtaGetter", "run()");
                }
            }
        }
    }
}
