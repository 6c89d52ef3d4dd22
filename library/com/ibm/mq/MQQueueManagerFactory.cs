/*
 * Hands out MQQueueManager objects, either as new connections or as shared ones recorded in a
 * single static tree that one lock guards. createQueueManager decodes an options value and then
 * does one of two things. It builds a connection through constructQueueManager, procure and
 * obtainBaseMQQueueManager, which pick a connection manager and turn resource failures into
 * MQException. Or it reuses a manager already registered in the tree. The tree runs from the root
 * to an association value, then (for option 8) the calling thread, then a queue manager name
 * element, then one MQQueueManager leaf per caller. find, getReferenceCount, isLastReference,
 * compare and remove read or prune that tree, and getInstance must run first because it creates
 * the tree.
 */
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.io;
using java.net;
using java.util;
using javax.resource;
using javax.resource.spi;
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using String = java.lang.String;
using Boolean = java.lang.Boolean;
using Exception = System.Exception;

namespace com.ibm.mq
{
    /// <summary>
    /// Provides new <see cref="T:com.ibm.mq.MQQueueManager" /> objects and queue
    /// manager objects shared by multiple client programs.
    /// </summary>
    public sealed class MQQueueManagerFactory : JmqiObject
    {
        /// <summary>
        /// Identification string that the static constructor writes to trace.
        /// </summary>
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQQueueManagerFactory.java";
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// The single factory instance, created on the first getInstance call and returned by every
        /// later one.
        /// </summary>
        private static MQQueueManagerFactory theFactory;
        private static QMTree qmTree;
        /// <summary>
        /// Monitor object guarding theFactory and qmTree; C# lock is re-entrant, so remove can hold
        /// it while find locks it again.
        /// </summary>
        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
        private static object @lock;

        /// <summary>
        /// Returns a queue manager for the given options. A negative value means existing-only: its
        /// bitwise complement is the real option, and no new connection is built in that mode.
        /// Option 0 builds an unshared connection. Options 8 and 32 look up or register a shared
        /// one in qmTree, and any other value fails. For shared options the method returns the
        /// manager stored in the tree and adds the caller's properties.getMgr() object beneath it
        /// as a reference leaf.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
        [LineNumberTable(new byte[] {
                72, 103, 223, 8, 134, 194, 107, 141, 103, 178, 231, 69, 133, 99, 165, 189,
                166, 105, 229, 69, 145, 103, 178, 231, 70, 237, 74, 231, 71, 104, 154, 139,
                105, 104, 148, 141, 135, 145, 255, 1, 72, 230, 160, 179, 247, 159, 71, 98,
                103, 247, 160, 183, 234, 159, 78, 132, 105, 226, 69, 146, 103, 179, 234, 160,
                164, 234, 159, 96, 103, 223, 29, 173, 137, 131, 103, 110, 115, 110, 176, 208,
                196, 100, 105, 99, 194, 135, 194, 135, 229, 69, 188, 131, 109, 110, 142, 112,
                99, 132, 226, 71, 103, 223, 26, 132, 110, 136, 204, 255, 3, 82, 230, 125,
                250, 159, 179, 98, 103, 243, 70, 146, 106, 103, 179, 232, 126, 232, 4, 165,
                195, 146, 103, 179, 200, 233, 69, 136, 142, 176, 106, 142, 208, 146, 252, 82,
                196, 245, 44, 98, 103, 243, 70, 146, 106, 103, 179, 232, 69, 40, 107, 172,
                141, 103, 150, 103, 178, 231, 69, 103, 177
        })]
        protected internal MQQueueManager createQueueManager(int options, QueueManagerFactoryProperties properties, URL ccdtUrl)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)",
                    new object[3]
                    {
                        Integer.valueOf(options),
                        properties,
                        ccdtUrl
                    });
            }
            // Null and invalid properties are both rejected before the options are decoded, so
            // every later path can call properties methods directly.
            if (properties == null || !properties.isValid())
            {
                MQException mqException = new MQException(MQException.MQCC_FAILED, 2046, this);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)",
                        mqException, 1);
                throw mqException;
            }
            // Example: a caller passing ~8, which is -9, gets existingOnly true and options -9 ^
            // -1 = 8, so the shared lookup runs but cannot create a connection.
            bool existingOnly = options < 0;
            if (existingOnly)
                options ^= -1;
            MQQueueManager result;
            switch (options)
            {
                case 0:
                    // Option 0 never consults the tree, so with existingOnly there is nothing to
                    // find and it falls through to the warning below.
                    if (!existingOnly && properties != null)
                    {
                        result = constructQueueManager(properties, ccdtUrl);
                        break;
                    }
                    MQException noQueueManagerException = new MQException(com.ibm.mq.constants.CMQC.MQCC_WARNING, 2046, "no available queue manager");
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)",
                            noQueueManagerException, 2);
                    throw noQueueManagerException;
                case 8:
                case 32:
                    // Name resolution, lookup and registration all run under the one lock, so two
                    // callers asking for the same name cannot both miss and both register a new
                    // element.
                    lock (MQQueueManagerFactory.@lock)
                    {
                        Thread thread = Thread.currentThread();
                        string qMgrName = properties.getName();
                        // A null or blank name is resolved by connecting once with option 0,
                        // inquiring and disconnecting. The tree is then keyed by the name the
                        // queue manager reports rather than by a blank.
                        if (qMgrName == null || String.instancehelper_trim(qMgrName).Equals(""))
                        {
                            MQQueueManager queueManager = createQueueManager(0, properties, ccdtUrl);
                            byte[] chareaName = new byte[48];
                            int[] integerData = new int[1];
                            int[] selectors = new int[2]
                            {
                                2015,
                                2
                            };
                            // The inquiry fills one integer and the 48-byte character area. The
                            // integer is then used as the codepage for decoding those bytes into
                            // the name.
                            queueManager.inquire(selectors, integerData, chareaName);
                            queueManager.disconnect();
                            JmqiCodepage jmqiCodepage = JmqiCodepage.getJmqiCodepage(env, integerData[0]);
                            try
                            {
                                qMgrName = String.newhelper(chareaName, jmqiCodepage.charsetId);
                            }
                            catch (UnsupportedEncodingException ex)
                            {
                                // If the charset is not supported, qMgrName keeps its earlier null
                                // or blank value. A null value leads to the exception below, and a
                                // blank value is trimmed and used as the key.
                                if (Trace.isOn)
                                    Trace.catchBlock(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)",
                                    ex, 1);
                            }
                            if (qMgrName != null)
                            {
                                // Java trim also strips characters at or below a space, including
                                // zero bytes, from the end of the fixed 48-byte area.
                                qMgrName = String.instancehelper_trim(qMgrName);
                            }
                            else
                            {
                                MQException unresolvedException = new MQException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, "could not resolve default queue manager");
                                if (Trace.isOn)
                                    Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)", unresolvedException, 3);
                                throw unresolvedException;
                            }
                        }
                        if (Trace.isOn)
                        {
                            StringBuilder stringBuilder = new StringBuilder();
                            Trace.data(this, "createQueueManager(int,QueueManagerFactoryProperties,URL)", String.valueOf(stringBuilder.append("thread: ").
                                append(thread).append(", qMgrName: ").append(qMgrName)), "");
                        }
                        // For option 8 the children of this branch are per-thread nodes; for
                        // option 32 they are name elements directly.
                        TreeElt branch = qmTree.getAssociateBranch(options);
                        Collection collection = branch.children();
                        bool threadFound = false;
                        // The loop scans the thread nodes for the current thread. Each node that
                        // is not this thread sets the candidate collection to an empty list. After
                        // the loop, the collection holds the thread's name elements when the
                        // thread was found and is empty otherwise, so the name search below then
                        // misses.
                        if (options == 8)
                        {
                            Iterator iterator = collection.iterator();
                            while (!threadFound && iterator.hasNext())
                            {
                                TreeElt treeElt = (TreeElt)iterator.next();
                                if (thread == (Thread)treeElt.getElement())
                                {
                                    TreeElt threadBranch = (TreeElt)qmTree.getChild(branch, thread);
                                    if (threadBranch != null)
                                    {
                                        branch = threadBranch;
                                        collection = branch.children();
                                        threadFound = true;
                                    }
                                    else
                                        collection = new ArrayList();
                                }
                                else
                                    collection = new ArrayList();
                            }
                        }
                        // Matching uses exact, case-sensitive string equality; on a hit, branch
                        // moves to that name element so it can take a new leaf.
                        Iterator qmIterator = collection.iterator();
                        bool qmFound = false;
                        while (!qmFound && qmIterator.hasNext())
                        {
                            TreeElt treeElt = (TreeElt)qmIterator.next();
                            QMElt element = (QMElt)treeElt.getElement();
                            if (String.instancehelper_equals(qMgrName, element.name))
                            {
                                qmFound = true;
                                branch = treeElt;
                            }
                        }
                        if (Trace.isOn)
                        {
                            string methodName = "createQueueManager(int,QueueManagerFactoryProperties,URL)";
                            StringBuilder stringBuilder = new StringBuilder();
                            string message = String.valueOf(stringBuilder.append("matching queue manager ").
                                append(!qmFound ? "not found" : "found"));
                            Trace.data(this, methodName, message, "");
                        }
                        if (qmFound)
                        {
                            // The manager stored in the name element is returned, and the caller's
                            // own object is added as another leaf under the same element.
                            // getReferenceCount counts those leaves. Association is set before
                            // addChild so the leaf carries it once it is in the tree.
                            QMElt qmElement = (QMElt)branch.getElement();
                            MQQueueManager mgr = qmElement.mgr;
                            properties.getMgr().association = options;
                            try
                            {
                                qmTree.addChild(branch, properties.getMgr());
                            }
                            catch (QMTreeException qmTreeException)
                            {
                                // A tree failure is wrapped, with its cause kept, as an
                                // unexpected-error MQException so callers only see MQException
                                // from this method.
                                if (Trace.isOn)
                                    Trace.catchBlock(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)", qmTreeException, 2);
                                MQException updateException = new MQException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, "failed to update qmTree");
                                Throwable.instancehelper_initCause(updateException, qmTreeException);
                                if (Trace.isOn)
                                    Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)", updateException, 4);
                                throw updateException;
                            }
                            result = mgr;
                        }
                        else
                        {
                            // In existing-only mode a missing name ends here with a warning-level
                            // exception; nothing is built or registered.
                            if (existingOnly)
                            {
                                MQException notAvailableException = new MQException(com.ibm.mq.constants.CMQC.MQCC_WARNING, 2046, "no available queue manager");
                                if (Trace.isOn)
                                    Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)", notAvailableException, 5);
                                throw notAvailableException;
                            }
                            // The connection is built while the lock is still held, so no other
                            // lookup for the same name can run before the new element is
                            // registered.
                            MQQueueManager queueManager = constructQueueManager(properties, ccdtUrl);
                            try
                            {
                                // For option 8, when this thread has no node yet, one is added
                                // first so the new name element sits under the current thread.
                                if (options == 8 && !threadFound)
                                {
                                    qmTree.addChild(branch, thread);
                                    branch = (TreeElt)qmTree.getChild(branch, thread);
                                }
                                // The name element holds the newly built manager, which later
                                // matching callers receive. The caller's properties.getMgr()
                                // object becomes its first leaf, so the reference count starts at
                                // 1.
                                QMElt qmElement = new QMElt(qMgrName, queueManager);
                                qmTree.addChild(branch, qmElement);
                                branch = (TreeElt)qmTree.getChild(branch, qmElement);
                                qmTree.addChild(branch, properties.getMgr());
                                properties.getMgr().association = options;
                            }
                            catch (QMTreeException qmTreeException)
                            {
                                if (Trace.isOn)
                                    Trace.catchBlock(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)", qmTreeException, 3);
                                MQException updateException = new MQException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, "failed to update qmTree");
                                Throwable.instancehelper_initCause(updateException, qmTreeException);
                                if (Trace.isOn)
                                    Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)", updateException, 6);
                                throw updateException;
                            }
                            result = queueManager;
                        }
                    }
                    break;
                // Decoded values other than 0, 8 and 32 end here; for example, existing-only -2
                // decodes to 1 and is rejected.
                default:
                    MQException badContextException = new MQException(MQException.MQCC_FAILED, 2046, this);
                    if (Trace.isOn)
                    {
                        Trace.data(this, "createQueueManager(int,QueueManagerFactoryProperties,URL)", "bad context value: ", Integer.toString(options));
                    }
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)", badContextException, 7);
                    throw badContextException;
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "createQueueManager(int,QueueManagerFactoryProperties,URL)", result);
            return result;
        }

        /// <summary>
        /// True when the reference count is at most 1. That covers a single registered leaf, and
        /// also a count of 0 from a null manager, an association of 0, or a manager that find
        /// cannot reach from the current thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 191, 103, 217, 109, 103, 181
        })]
        public static bool isLastReference(MQQueueManager qm)
        {
            if (Trace.isOn)
                Trace.entry("com.ibm.mq.MQQueueManagerFactory", "isLastReference(MQQueueManager)", new object[1]
                {
          qm
                });
            bool lastReference = MQQueueManagerFactory.getReferenceCount(qm) <= 1;
            if (Trace.isOn)
                Trace.exit("com.ibm.mq.MQQueueManagerFactory", "isLastReference(MQQueueManager)", Boolean.valueOf(lastReference));
            return lastReference;
        }

        /// <summary>
        /// Drops a manager's reference leaf from the tree under the lock, then prunes ancestors
        /// that no longer have children. Managers that are not a leaf in the tree, and those with
        /// association 0, are left untouched without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
        [LineNumberTable(new byte[] {
            161, 57, 103, 186, 166, 108, 176, 191, 3, 229, 69, 167, 134, 172, 118, 231,
            69, 104, 140, 108, 108, 239, 83, 255, 6, 47, 98, 103, 242, 71, 159, 13, 106, 103,
            179, 239, 71, 201, 109, 142, 103, 179, 243, 73, 142, 103, 187, 103, 179, 239, 70,
            117, 103, 144
        })]
        protected internal void @remove(MQQueueManager qm)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQQueueManagerFactory", "remove(MQQueueManager)", new object[1]
                {
          qm
                });
            lock (MQQueueManagerFactory.@lock)
            {
                if (MQQueueManagerFactory.qmTree.leafContains(qm))
                {
                    switch (qm.association)
                    {
                        case 0:
                            break;
                        case 8:
                        case 32:
                            // For association 8, find searches only under the current thread. A
                            // leaf that another thread registered therefore yields null here even
                            // though leafContains was true, and that case is reported with reason
                            // 2042 rather than being removed. For 32 a null result is ignored.
                            TreeElt treeElt = MQQueueManagerFactory.find(qm);
                            if (treeElt == null)
                            {
                                if (qm.association == 8 && MQQueueManagerFactory.qmTree.leafContains(qm))
                                {
                                    MQException inUseException = new MQException(MQException.MQCC_FAILED, 2042, this);
                                    if (Trace.isOn)
                                        Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "remove(MQQueueManager)", inUseException, 2);
                                    throw inUseException;
                                }
                                break;
                            }
                            try
                            {
                                // Each loop pass takes a childless node, moves to its parent and
                                // removes the node's element from it, stopping at a node that
                                // still has children or has depth 1. The first pass drops the
                                // manager leaf and marks that manager not connected. Later passes
                                // drop a name element and then a thread node once they are empty;
                                // those elements are not MQQueueManager, so they are only removed.
                                MQQueueManagerFactory.qmTree.removeChild(treeElt, qm);
                                while (treeElt.children().size() == 0 && treeElt.depth() != 1)
                                {
                                    object element = treeElt.getElement();
                                    if (element is MQQueueManager)
                                    {
                                        ((MQQueueManager)element).connected = false;
                                    }
                                    treeElt = (TreeElt)MQQueueManagerFactory.qmTree.parent(treeElt);
                                    MQQueueManagerFactory.qmTree.removeChild(treeElt, element);
                                }
                            }
                            catch (QMTreeException qmTreeException)
                            {
                                if (Trace.isOn)
                                    Trace.catchBlock(this, "com.ibm.mq.MQQueueManagerFactory", "remove(MQQueueManager)", qmTreeException);
                                // The tree exception is kept as the cause, and the message names
                                // the manager being removed.
                                MQException mqException = new MQException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, "failed to remove qm: " + qm);
                                Throwable.instancehelper_initCause(mqException, qmTreeException);
                                if (Trace.isOn)
                                    Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "remove(MQQueueManager)", mqException, 1);
                                throw mqException;
                            }
                            break;
                        default:
                            // Any stored association other than 0, 8 or 32 is rejected with a
                            // failed completion code, and the value is traced.
                            MQException badAssociationException = new MQException(MQException.MQCC_FAILED, 2046, this);
                            if (Trace.isOn)
                            {
                                Trace.data(this, "remove(MQQueueManager)", "bad association value: ", Integer.toString(qm.association));
                            }
                            if (Trace.isOn)
                                Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "remove(MQQueueManager)", badAssociationException, 3);
                            throw badAssociationException;
                    }
                }
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "remove(MQQueueManager)");
        }

        /// <summary>
        /// Creates the factory and the tree together under the lock, so qmTree is non-null once any
        /// factory exists, and every call returns the same instance. Build information is traced on
        /// each call, before the lock is taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            37, 103, 207, 165, 108, 103, 106, 138, 143, 103, 148
        })]
        public static MQQueueManagerFactory getInstance()
        {
            if (Trace.isOn)
                Trace.entry("com.ibm.mq.MQQueueManagerFactory", "getInstance()");
            MQJavaLevel.traceBuildInfo();
            lock (MQQueueManagerFactory.@lock)
            {
                if (MQQueueManagerFactory.theFactory == null)
                {
                    MQQueueManagerFactory.theFactory = new MQQueueManagerFactory();
                    MQQueueManagerFactory.qmTree = new QMTree();
                }
            }
            if (Trace.isOn)
                Trace.exit("com.ibm.mq.MQQueueManagerFactory", "getInstance()", MQQueueManagerFactory.theFactory);
            return MQQueueManagerFactory.theFactory;
        }

        /// <summary>
        /// Private, so instances come only from getInstance; the base class receives the
        /// environment from MQSESSION.getJmqiEnv().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            19, 109, 103, 208, 103, 146
        })]
        private MQQueueManagerFactory()
          : base(MQSESSION.getJmqiEnv())
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQQueueManagerFactory", "<init>()");
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "<init>()");
        }

        /// <summary>
        /// Chooses which procure slot gets the connection manager stored in the properties. An
        /// MQConnectionManager goes in the first slot, and any other non-null object is cast to
        /// ConnectionManager for the second. With no stored manager both slots are null, so procure
        /// falls back to the MQEnvironment defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
        [LineNumberTable(new byte[] {
            162, 105, 103, 222, 130, 103, 131, 104, 155, 130, 155, 130, 214, 103, 177
        })]
        private MQQueueManager constructQueueManager(QueueManagerFactoryProperties properties, URL ccdtUrl)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQQueueManagerFactory", "constructQueueManager(QueueManagerFactoryProperties,URL)", new object[2]
                {
          properties,
          ccdtUrl
                });
            object conMgr = properties.getConMgr();
            MQQueueManager mqQueueManager;
            if (conMgr != null)
            {
                if (conMgr is MQConnectionManager)
                    mqQueueManager = procure(properties.getName(), properties.getProperties(), (MQConnectionManager)conMgr, null, ccdtUrl);
                else
                    mqQueueManager = procure(properties.getName(), properties.getProperties(), null, (ConnectionManager)conMgr, ccdtUrl);
            }
            else
                mqQueueManager = procure(properties.getName(), properties.getProperties(), null, null, ccdtUrl);
            MQQueueManager retQMgr = mqQueueManager;
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "constructQueueManager(QueueManagerFactoryProperties,URL)", retQMgr);
            return retQMgr;
        }

        /// <summary>
        /// Walks from the root to the association branch, then to the current thread's node for
        /// association 8, then through each name element's leaves, comparing leaves by reference to
        /// qm. It returns the node for qm, whose parent is its name element. It returns null when
        /// the tree or qm is null, a branch is missing, or qm is not found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            162, 26, 103, 217, 130, 108, 112, 139, 215, 137, 134, 173, 166, 135, 104, 99,
            147, 184, 111, 137, 105, 141, 184, 101, 99, 174, 98, 165, 100, 194, 175, 103, 144
        })]
        private static TreeElt find(MQQueueManager qm)
        {
            if (Trace.isOn)
                Trace.entry("com.ibm.mq.MQQueueManagerFactory", "find(MQQueueManager)", new object[1]
                {
          qm
                });
            TreeElt treeElt = null;
            lock (MQQueueManagerFactory.@lock)
            {
                if (MQQueueManagerFactory.qmTree != null && qm != null)
                {
                    treeElt = (TreeElt)MQQueueManagerFactory.qmTree.root();
                    treeElt = (TreeElt)MQQueueManagerFactory.qmTree.getChild(treeElt, Integer.valueOf(qm.association));
                    if (qm.association == 8)
                    {
                        Thread thread = Thread.currentThread();
                        treeElt = (TreeElt)MQQueueManagerFactory.qmTree.getChild(treeElt, thread);
                    }
                    if (treeElt != null)
                    {
                        Iterator qmIterator = treeElt.children().iterator();
                        bool found = false;
                        while (!found && qmIterator.hasNext())
                        {
                            QMElt qmElement = (QMElt)((TreeElt)qmIterator.next()).getElement();
                            TreeElt qmBranch = (TreeElt)MQQueueManagerFactory.qmTree.getChild(treeElt, qmElement);
                            Iterator mgrIterator = qmBranch.children().iterator();
                            while (!found && mgrIterator.hasNext())
                            {
                                MQQueueManager mgr = (MQQueueManager)((TreeElt)mgrIterator.next()).getElement();
                                if (mgr == qm)
                                {
                                    found = true;
                                    treeElt = (TreeElt)MQQueueManagerFactory.qmTree.getChild(qmBranch, qm);
                                }
                            }
                        }
                        if (!found)
                            treeElt = null;
                    }
                }
            }
            if (Trace.isOn)
                Trace.exit("com.ibm.mq.MQQueueManagerFactory", "find(MQQueueManager)", treeElt);
            return treeElt;
        }

        /// <summary>
        /// Counts the leaves under the name element that holds qm, which is the number of callers
        /// registered against one shared connection. Example: two option-32 calls for the same name
        /// give 2, so isLastReference stays false until one is removed. Null, association 0 or a
        /// manager not found gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 211, 103, 217, 98, 139, 167, 107, 177, 103, 181
        })]
        public static int getReferenceCount(MQQueueManager qm)
        {
            if (Trace.isOn)
                Trace.entry("com.ibm.mq.MQQueueManagerFactory", "getReferenceCount(MQQueueManager)", new object[1]
                {
          qm
                });
            int count = 0;
            if (qm != null && qm.association != 0)
            {
                TreeElt treeElt = MQQueueManagerFactory.find(qm);
                if (treeElt != null && treeElt.getParent() != null)
                    count = treeElt.getParent().children().size();
            }
            if (Trace.isOn)
                Trace.exit("com.ibm.mq.MQQueueManagerFactory", "getReferenceCount(MQQueueManager)", Integer.valueOf(count));
            return count;
        }

        /// <summary>
        /// When neither manager is passed, both defaults are read from MQEnvironment inside one
        /// lock on poolTokenSet, so the pair comes from a single moment. A ConnectionManager that
        /// is also an MQConnectionManager is moved to the MQConnectionManager slot so that the
        /// first obtainBaseMQQueueManager overload handles it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
        [LineNumberTable(new byte[] {
            158, 205, 131, 103, 255, 13, 69, 167, 108, 103, 103, 249, 91, 103, 176, 246, 60,
            103, 176, 225, 39, 108, 105, 163, 98, 99, 109, 130, 206, 103, 178, 168, 103, 176,
            227, 60, 194
        })]
        private MQQueueManager procure(string qMgrName, Hashtable properties, MQConnectionManager mqConnectionManager, ConnectionManager connectionManager, URL ccdtUrl)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQQueueManagerFactory", "procure(String,Hashtable,MQConnectionManager,ConnectionManager,URL)", new object[5]
                {
          qMgrName,
          properties,
          mqConnectionManager,
          connectionManager,
          ccdtUrl
                });
            try
            {
                if (mqConnectionManager == null && connectionManager == null)
                {
                    lock (MQEnvironment.poolTokenSet)
                    {
                        mqConnectionManager = MQEnvironment.defaultMQCxManager;
                        connectionManager = MQEnvironment.defaultCxManager;
                    }
                }
                if (mqConnectionManager == null && connectionManager is MQConnectionManager)
                {
                    mqConnectionManager = (MQConnectionManager)(object)connectionManager;
                    connectionManager = null;
                }
                MQQueueManager currentMgr;
                if (mqConnectionManager != null)
                    currentMgr = obtainBaseMQQueueManager(qMgrName, properties, mqConnectionManager, ccdtUrl);
                else
                    currentMgr = obtainBaseMQQueueManager(qMgrName, properties, connectionManager, ccdtUrl);
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "procure(String,Hashtable,MQConnectionManager,ConnectionManager,URL)", currentMgr);
                return currentMgr;
            }
            finally
            {
                if (Trace.isOn)
                    Trace.finallyBlock(this, "com.ibm.mq.MQQueueManagerFactory", "procure(String,Hashtable,MQConnectionManager,ConnectionManager,URL)");
            }
        }

        /// <summary>
        /// Resolves the transport first, which can throw for a cipher suite on a non-client
        /// transport. It then builds a managed connection factory with the final flag true and
        /// request info from the properties and CCDT URL, and allocates through the
        /// MQConnectionManager. A ResourceException is turned into an MQException by
        /// processException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
        [LineNumberTable(new byte[] {
            163, 14, 103, 255, 8, 69, 136, 138, 234, 69, 142, 103,
            177, 241, 79, 103, 176, 231, 60, 103, 176, 231, 47, 98, 103, 178, 106, 103, 178,
            168, 103, 176
        })]
        private MQQueueManager obtainBaseMQQueueManager(string qMgrName, Hashtable properties, MQConnectionManager connectionManager, URL ccdtUrl)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQQueueManagerFactory", "obtainBaseMQQueueManager(String,Hashtable,MQConnectionManager,URL)", new object[4]
                {
          qMgrName,
          properties,
          connectionManager,
          ccdtUrl
                });
            string transport = determineTransport(properties);
            MQManagedConnectionFactory mcf = MQSESSION.getMQManagedConnectionFactory(transport, qMgrName, properties, true);
            ConnectionRequestInfo connectionRequestInfo = MQSESSION.getConnectionRequestInfo(transport, properties, ccdtUrl);
            try
            {
                MQQueueManager mqQueueManager = (MQQueueManager)connectionManager.allocateConnection(mcf, connectionRequestInfo);
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "obtainBaseMQQueueManager(String,Hashtable,MQConnectionManager,URL)", mqQueueManager);
                return mqQueueManager;
            }
            catch (ResourceException resourceException)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.MQQueueManagerFactory", "obtainBaseMQQueueManager(String,Hashtable,MQConnectionManager,URL)", resourceException);
                MQException mqException = this.processException(resourceException);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "obtainBaseMQQueueManager(String,Hashtable,MQConnectionManager,URL)", mqException);
                throw mqException;
            }
            finally
            {
                if (Trace.isOn)
                    Trace.finallyBlock(this, "com.ibm.mq.MQQueueManagerFactory", "obtainBaseMQQueueManager(String,Hashtable,MQConnectionManager,URL)");
            }
        }

        /// <summary>
        /// Same sequence as the MQConnectionManager overload, but the managed connection factory is
        /// requested with the flag false and cast to ManagedConnectionFactory for a standard
        /// ConnectionManager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
        [LineNumberTable(new byte[] {
            162, 210, 103, 255, 8, 69, 136, 143, 234, 69,
            142, 103, 177, 241, 79, 103, 176, 231, 60, 103, 176, 231, 47, 98, 103, 178, 106,
            103, 178, 168, 103, 176
        })]
        private MQQueueManager obtainBaseMQQueueManager(string qMgrName, Hashtable properties, ConnectionManager connectionManager, URL ccdtUrl)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQQueueManagerFactory", "obtainBaseMQQueueManager(String,Hashtable,ConnectionManager,URL)", new object[4]
                {
          qMgrName,
          properties,
          connectionManager,
          ccdtUrl
                });
            string transport = determineTransport(properties);
            ManagedConnectionFactory mcf = (ManagedConnectionFactory)MQSESSION.getMQManagedConnectionFactory(transport, qMgrName, properties, false);
            ConnectionRequestInfo connectionRequestInfo = MQSESSION.getConnectionRequestInfo(transport, properties, ccdtUrl);
            try
            {
                MQQueueManager mqQueueManager = (MQQueueManager)connectionManager.allocateConnection(mcf, connectionRequestInfo);
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "obtainBaseMQQueueManager(String,Hashtable,ConnectionManager,URL)", mqQueueManager);
                return mqQueueManager;
            }
            catch (ResourceException resourceException)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.mq.MQQueueManagerFactory", "obtainBaseMQQueueManager(String,Hashtable,ConnectionManager,URL)", resourceException);
                MQException mqException = this.processException(resourceException);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "obtainBaseMQQueueManager(String,Hashtable,ConnectionManager,URL)", mqException);
                throw mqException;
            }
            finally
            {
                if (Trace.isOn)
                    Trace.finallyBlock(this, "com.ibm.mq.MQQueueManagerFactory", "obtainBaseMQQueueManager(String,Hashtable,ConnectionManager,URL)");
            }
        }

        /// <summary>
        /// Resolves the generic "MQSeries" transport from the hostname property. For example, a
        /// hostname of " " trims to empty and gives "MQSeries Bindings", while a real hostname
        /// gives "MQSeries Client". Other values pass through unchanged. Any transport other than
        /// client with a non-blank "SSL Cipher Suite" fails with reason 2396.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.ibm.mq.MQException" })]
        [LineNumberTable(new byte[] {
            163, 65, 103, 218, 140, 141, 140, 117, 102, 162, 230, 69, 141, 140, 117, 173, 103,
            177, 231, 69, 103, 177
        })]
        private string determineTransport(Hashtable properties)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQQueueManagerFactory", "determineTransport(Hashtable)", new object[1]
                {
          properties
                });
            string stringProperty = MQEnvironment.getStringProperty("transport", properties);
            if (stringProperty.Equals("MQSeries"))
            {
                string str = MQEnvironment.getStringProperty("hostname", properties);
                if (str == null || String.instancehelper_trim(str).Equals(""))
                    stringProperty = "MQSeries Bindings";
                else
                    stringProperty = "MQSeries Client";
            }
            if (!stringProperty.Equals("MQSeries Client"))
            {
                string str = MQEnvironment.getStringProperty("SSL Cipher Suite", properties);
                if (str != null && !String.instancehelper_trim(str).Equals(""))
                {
                    MQException mqException = new MQException(MQException.MQCC_FAILED, 2396, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.MQQueueManagerFactory", "determineTransport(Hashtable)", mqException);
                    throw mqException;
                }
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "determineTransport(Hashtable)", stringProperty);
            return stringProperty;
        }

        /// <summary>
        /// Maps a ResourceException in one of three ways. A message containing "allocateConnection"
        /// gives a new failure with reason 2025. A linked MQException is returned itself, keeping
        /// its own codes. Anything else gives an unexpected-error exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            163, 118, 103, 186, 115, 177, 103, 178, 162, 103, 104, 103, 103, 178, 162, 141, 103, 178
        })]
        private MQException processException(ResourceException resourceException)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQQueueManagerFactory", "processException(ResourceException)", new object[1]
                {
          resourceException
                });
            if (String.instancehelper_indexOf(Throwable.instancehelper_getMessage(resourceException), "allocateConnection") != -1)
            {
                MQException mqException = new MQException(MQException.MQCC_FAILED, 2025, "no more connections available");
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "processException(ResourceException)", mqException, 1);
                return mqException;
            }
            Exception linkedException = resourceException.getLinkedException();
            if (linkedException is MQException)
            {
                MQException mqException = (MQException)linkedException;
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "processException(ResourceException)", mqException, 2);
                return mqException;
            }
            else
            {
                MQException mqException = new MQException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, this);
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.mq.MQQueueManagerFactory", "processException(ResourceException)", mqException, 3);
                return mqException;
            }
        }

        /// <summary>
        /// True only when qm is a leaf anywhere in the tree, under any thread; false before
        /// getInstance has created the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 171, 103, 185, 118, 103, 181
        })]
        public static bool isReferenced(MQQueueManager qm)
        {
            if (Trace.isOn)
                Trace.entry("com.ibm.mq.MQQueueManagerFactory", "isReferenced(MQQueueManager)", new object[1]
                {
          qm
                });
            bool referenced = MQQueueManagerFactory.qmTree != null && MQQueueManagerFactory.qmTree.leafContains(qm);
            if (Trace.isOn)
                Trace.exit("com.ibm.mq.MQQueueManagerFactory", "isReferenced(MQQueueManager)", Boolean.valueOf(referenced));
            return referenced;
        }

        /// <summary>
        /// Two managers with the same nonzero association are equal when find places them under the
        /// same name element, meaning they share one connection; otherwise equality is reference
        /// identity. A null on either side gives false. Example: two distinct references obtained
        /// with option 32 for the same name compare equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 241, 103, 221, 98, 134, 98, 194, 150, 103, 103, 121, 194, 197, 103, 181
        })]
        public static bool compare(MQQueueManager qm1, MQQueueManager qm2)
        {
            if (Trace.isOn)
                Trace.entry("com.ibm.mq.MQQueueManagerFactory", "compare(MQQueueManager,MQQueueManager)", new object[2]
                {
          qm1,
          qm2
                });
            int match;
            if (qm1 == null || qm2 == null)
                match = 0;
            else if (qm1.association == qm2.association && qm1.association != 0)
            {
                TreeElt treeElt1 = MQQueueManagerFactory.find(qm1);
                TreeElt treeElt2 = MQQueueManagerFactory.find(qm2);
                match = treeElt1 == null || treeElt2 == null || treeElt1.getParent() != treeElt2.getParent() ? 0 : 1;
            }
            else
                match = qm1 == qm2 ? 1 : 0;
            bool equal = match != 0;
            if (Trace.isOn)
                Trace.exit("com.ibm.mq.MQQueueManagerFactory", "compare(MQQueueManager,MQQueueManager)", Boolean.valueOf(equal));
            return equal;
        }

        /// <summary>
        /// Starts with no factory and no tree but creates the lock object at class initialisation,
        /// so getInstance always has something to synchronise on.
        /// </summary>
        [LineNumberTable(new byte[] {
            159, 178, 103, 249, 81, 166, 166
        })]
        static MQQueueManagerFactory()
        {
            if (Trace.isOn)
                Trace.data("com.ibm.mq.MQQueueManagerFactory", "static", "SCCS id", MQQueueManagerFactory.sccsid);
            MQQueueManagerFactory.theFactory = null;
            MQQueueManagerFactory.qmTree = null;
            MQQueueManagerFactory.@lock = new java.lang.Object();
        }
    }
}
