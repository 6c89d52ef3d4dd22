/*
 * Wraps one message consumer around a swappable "shadow" object that does the real work. Receive,
 * start, stop, close and the handle lookup all go through currentShadow, so every call acts on
 * whichever shadow is current. The constructors install a synchronous shadow. setMessageListener
 * moves to an asynchronous shadow when given a listener, and back to a synchronous one when given
 * null, passing the outgoing shadow to the incoming one's initialize. A poison-message helper is
 * built on first use from the current shadow's handle and subscription queue. Two static helpers
 * turn failed low-level call results into JMSException and delete a durable subscription by name.
 */
namespace com.ibm.msg.client.wmq.@internal{
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using global::java.io;
using global::java.lang;
using global::java.util;


    using CMQC = com.ibm.mq.constants.CMQC;
    using Trace = com.ibm.msg.client.commonservices.trace.Trace;
    using ReentrantLock = java.util.concurrent.locks.ReentrantLock;
    using Hconn = com.ibm.mq.jmqi.handles.Hconn;
    using Hobj = com.ibm.mq.jmqi.handles.Hobj;
    using MQSD = com.ibm.mq.jmqi.MQSD;
    using Phobj = com.ibm.mq.jmqi.handles.Phobj;
    using Pint = com.ibm.mq.jmqi.handles.Pint;
    using JmqiEnvironment = com.ibm.mq.jmqi.JmqiEnvironment;
    using JmqiMQ = com.ibm.mq.jmqi.JmqiMQ;
    using LpiSD = com.ibm.mq.jmqi.system.LpiSD;
    using JmqiSP = com.ibm.mq.jmqi.system.JmqiSP;
    using JmqiSystemEnvironment = com.ibm.mq.jmqi.system.JmqiSystemEnvironment;
    using NLSServices = com.ibm.msg.client.commonservices.nls.NLSServices;
    using ProviderMessage = com.ibm.msg.client.provider.ProviderMessage;
    using ProviderMessageConsumer = com.ibm.msg.client.provider.ProviderMessageConsumer;
    using ProviderMessageListener = com.ibm.msg.client.provider.ProviderMessageListener;
    using JmsPropertyContext = com.ibm.msg.client.jms.JmsPropertyContext;
    using JmsReadablePropertyContext = com.ibm.msg.client.jms.JmsReadablePropertyContext;
    using WMQCommonConnection = com.ibm.msg.client.wmq.common.@internal.WMQCommonConnection;
    using WMQConsumerOwner = com.ibm.msg.client.wmq.common.@internal.WMQConsumerOwner;
    using WMQDestination = com.ibm.msg.client.wmq.common.@internal.WMQDestination;
    using WMQFFSTInfo = com.ibm.msg.client.wmq.common.@internal.WMQFFSTInfo;
    using WMQPropertyContext = com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext;
    using WMQUtils = com.ibm.msg.client.wmq.common.@internal.WMQUtils;
    using Reason = com.ibm.msg.client.wmq.common.@internal.Reason;
    using TableBuilder = com.ibm.msg.client.commonservices.trace.TableBuilder;
    using WMQMessage = com.ibm.msg.client.wmq.common.@internal.messages.WMQMessage;
    /// <summary>
    /// Serializable consumer whose shadows and poison helper are marked NonSerialized. Only the
    /// destination, session, selector, nolocal flag and subscription name are plain serializable
    /// fields.
    /// </summary>
    [Implements(new string[]{"com.ibm.msg.client.provider.ProviderMessageConsumer"})]
    [global::System.Serializable]
    public class WMQMessageConsumer : WMQPropertyContext, ProviderMessageConsumer, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map
    {
        private const long serialVersionUID = 2284996314173494058L;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid1 = "@(#) com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQMessageConsumer.java, jmscc.wmq, k000 1.97 09/03/30 10:20:54";
        // Created only on the first non-null setMessageListener call, then kept and reused on
        // later switches back to asynchronous delivery.
        [global::System.NonSerialized]
        private WMQAsyncConsumerShadow asyncShadow;

        // The shadow every delegating method calls. It is set at the end of each constructor, and
        // afterwards always points at either syncShadow or asyncShadow.
        [global::System.NonSerialized]
        private WMQConsumerShadow currentShadow;

        // For the topic constructor this holds the topic. Only queues are checked against the high
        // non-persistent class rule.
        private WMQDestination destination;

        private bool nolocal;

        private string selector;

        private WMQSession session;

        // Stays at its default null when the queue constructor is used. It is still handed to
        // every shadow that gets created.
        private string subscriptionName;

        // Built by both constructors. After a switch to asynchronous delivery it is kept and
        // re-initialised if the listener is later cleared.
        [global::System.NonSerialized]
        private WMQSyncConsumerShadow syncShadow;

        // Null until handlePoisonMessage or shouldMessageBeRequeued first calls initialisePoison.
        // Once built it is never replaced.
        [global::System.NonSerialized]
        private WMQPoison poison;

        // Returns quietly only when reason equals MQRC_NONE and compCode equals MQCC_OK; any other
        // pair ends in a thrown JMSException. An impossible pair is first recorded as a
        // failure-data capture, tagged with the line label so the caller can be told apart. A
        // broken-connection reason first drives the connection's exception listener, which needs
        // connection to be a WMQConnection. The thrown exception carries messageId and maps
        // keyString to subjectString.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            56,
            103,
            byte.MaxValue,
            32,
            70,
            116,
            116,
            102,
            109,
            105,
            110,
            109,
            110,
            151,
            110,
            123,
            142,
            102,
            105,
            119,
            103,
            208,
            135,
            103,
            209
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        internal static void checkJmqiCallSuccess(string messageId, string subjectString, string keyString, Pint compCode, Pint reason, JmqiEnvironment env, string line, WMQCommonConnection connection, Hconn hconn)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "checkJmqiCallSuccess(String,String,String,Pint,Pint,JmqiEnvironment,String,WMQCommonConnection,Hconn)", new object[]{messageId, subjectString, keyString, compCode, reason, env, line, connection, hconn});
            }
            // Either value alone is enough to fail. For example, reason MQRC_NONE with a non-OK
            // compCode still throws.
            if (reason.x != CMQC.MQRC_NONE || compCode.x != CMQC.MQCC_OK)
            {
                // This capture is extra to the throw below. The map records the raw Pint holders
                // and the connection handle alongside the message id.
                if (Reason.isImpossibleReason(reason.x, compCode.x))
                {
                    HashMap map = new HashMap();
                    map.put("messageid", messageId);
                    map.put(keyString, subjectString);
                    map.put("reason", reason);
                    map.put("compcode", compCode);
                    map.put("hconn", hconn);
                    Trace.ffst("WMQMessageConsumer", "checkJmqiCallSuccess", line, map, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
                }
                // The listener is driven before the caller's exception is built. The application
                // hears of the lost connection even if the caller catches the throw.
                if (Reason.isConnectionBroken(reason.x))
                {
                    javax.jms.JMSException exception = Reason.createException("JMSWMQ1107", null, reason.x, compCode.x, env);
                    ((WMQConnection)connection).driveExceptionListener(exception, true);
                }
                // The thrown exception's insert map holds only the subject entry. Unlike the
                // capture map, the reason and handle are passed separately to createException.
                HashMap map2 = new HashMap();
                map2.put(keyString, subjectString);
                javax.jms.JMSException throwable = Reason.createException(messageId, map2, reason.x, compCode.x, env);
                if (Trace.isOn)
                {
                    Trace.throwing("com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "checkJmqiCallSuccess(String,String,String,Pint,Pint,JmqiEnvironment,String,WMQCommonConnection,Hconn)", throwable);
                }
                throw throwable;
            }
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "checkJmqiCallSuccess(String,String,String,Pint,Pint,JmqiEnvironment,String,WMQCommonConnection,Hconn)");
            }
        }

        // Reopens the named subscription through the system-level subscribe call, then closes the
        // returned handle and the managed handle. Each step is checked with checkJmqiCallSuccess,
        // so the first failure throws. The name is removed from the parent's records only after
        // all three calls succeed. A failure part way through leaves the parent still listing the
        // subscription.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            96,
            103,
            253,
            69,
            103,
            103,
            103,
            167,
            108,
            144,
            205,
            104,
            114,
            101,
            201,
            104,
            104,
            104,
            104,
            140,
            139,
            183,
            223,
            2,
            174,
            223,
            2,
            142,
            byte.MaxValue,
            2,
            69,
            135,
            103,
            177
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        internal static void deleteDurableSubscription(WMQConsumerOwner parent, string subscriptionName)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "deleteDurableSubscription(WMQConsumerOwner,String)", new object[]{parent, subscriptionName});
            }
            JmqiMQ jmqi = parent.getJmqiMQ();
            Hconn hconn = parent.getHconn();
            JmqiEnvironment env = parent.getJmqiEnvironment();
            MQSD subDesc = env.newMQSD();
            // The subscription is looked up by name alone; no topic string is set on the
            // descriptor.
            subDesc.getSubName().setVsString(subscriptionName);
            // The buffer size is set after the string, on the same name field of the descriptor.
            subDesc.getSubName().setVsBufSize(10240);
            LpiSD lpiSubDesc = ((JmqiSystemEnvironment)(object)env).newSpiSD();
            lpiSubDesc.setDestOpenOptions(2);
            // Only the value 1 adds the extra option to the system descriptor. Any other value
            // leaves the descriptor's options as constructed.
            int cloneSupport = parent.getConnection().getIntProperty("XMSC_WMQ_CLONE_SUPPORT");
            if (cloneSupport == 1)
            {
                lpiSubDesc.setOptions(16);
            }
            Pint cc = env.newPint();
            Pint reason = env.newPint();
            Phobj hobj = env.newPhobj();
            Phobj managedObj = env.newPhobj();
            // The managed handle starts as the "none" handle so the subscribe call can fill it in.
            // It is closed separately below.
            managedObj.setHobj(CMQC.jmqi_MQHO_NONE);
            subDesc.setOptions(556);
            ((JmqiSP)(object)jmqi).spiSubscribe(hconn, lpiSubDesc, subDesc, managedObj, hobj, cc, reason);
            // The three checks share one message id pattern but carry distinct line labels. A
            // capture or trace shows which of subscribe, first close or second close failed.
            checkJmqiCallSuccess("JMSWMQ0025", subscriptionName, "XMSC_DESTINATION_NAME", cc, reason, env, "XN00400D", parent.getConnection(), hconn);
            // The subscription handle is closed with option 8 and the managed handle below with 0.
            // This order matches the order the handles were returned.
            jmqi.MQCLOSE(hconn, hobj, 8, cc, reason);
            checkJmqiCallSuccess("JMSWMQ0025", subscriptionName, "XMSC_DESTINATION_NAME", cc, reason, env, "XN00400E", parent.getConnection(), hconn);
            jmqi.MQCLOSE(hconn, managedObj, 0, cc, reason);
            checkJmqiCallSuccess("JMSWMQ2000", subscriptionName, "XMSC_DESTINATION_NAME", cc, reason, env, "XN00400F", parent.getConnection(), hconn);
            // Reached only when all three calls reported success, because each check throws
            // otherwise.
            parent.removeSubscription(subscriptionName);
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "deleteDurableSubscription(WMQConsumerOwner,String)");
            }
        }

        // Applies only to queue destinations; a topic passes straight through. When the
        // destination's deliveryMode property is 3 and WMQUtils.isNPMClassHigh rejects the session
        // and destination pair, it throws JMSWMQ2010 with the destination name and the persistence
        // value. Any other deliveryMode passes without consulting WMQUtils.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160,
            199,
            103,
            240,
            69,
            112,
            113,
            103,
            179,
            102,
            119,
            114,
            113,
            103,
            177,
            199,
            103,
            178
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        private void checkDestinationValidForNPHigh()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "checkDestinationValidForNPHigh()");
            }
            if (destination.isQueue())
            {
                int persistence = destination.getIntProperty("deliveryMode");
                if (persistence == 3)
                {
                    if (!WMQUtils.isNPMClassHigh(session, destination))
                    {
                        HashMap map = new HashMap();
                        map.put("XMSC_DESTINATION_NAME", destination.getName());
                        map.put("persistence", Integer.valueOf(persistence));
                        javax.jms.JMSException exception = (javax.jms.JMSException)(object)NLSServices.createException("JMSWMQ2010", map);
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "checkDestinationValidForNPHigh()", exception);
                        }
                        throw exception;
                    }
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "checkDestinationValidForNPHigh()");
            }
        }

        // Delegates the close to the current shadow, passing the lock through unchanged. The
        // finally block removes this consumer from the failure-data registry even when the
        // shadow's close throws, undoing the addConsumer done in the constructors.
        // closingFromSession is only traced here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            50,
            66,
            103,
            byte.MaxValue,
            4,
            73,
            176,
            103,
            208,
            102,
            227,
            58,
            226,
            70,
            130,
            103,
            176
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual void close(bool closingFromSession, ReentrantLock onMessageLock)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "close(boolean,ReentrantLock)", new object[]{Boolean.valueOf(closingFromSession), onMessageLock});
            }
            try
            {
                currentShadow.close(onMessageLock);
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "close(boolean,ReentrantLock)");
                }
                // Runs before the exit trace and regardless of how the shadow's close ended. The
                // registry never keeps a consumer whose close was attempted.
                WMQFFSTInfo.removeConsumer(this);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "close(boolean,ReentrantLock)");
            }
        }

        // Builds the poison helper once, taking the handle and subscription queue from whichever
        // shadow is current at that moment. After that the helper keeps those values. A later
        // setMessageListener swap does not rebuild it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161,
            187,
            103,
            176,
            105,
            108,
            159,
            4,
            103,
            178
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        private void initialisePoison()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "initialisePoison()");
            }
            if (null == poison)
            {
                string subscriptionQueue = currentShadow.getSubscriptionQueue();
                poison = new WMQPoison(this.session, destination, getHobj(), subscriptionQueue);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "initialisePoison()");
            }
        }

        // Reads the handle field of the current shadow on every call. The result can differ before
        // and after a setMessageListener switch.
        [LineNumberTable(new byte[]
        {
            161,
            179,
            103,
            191,
            1
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual Hobj getHobj()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "getHobj()", "getter", currentShadow.hobj);
            }
            return currentShadow.hobj;
        }

        // Queue constructor. Fields are stored first because the validity check and the shadow
        // both read them. The destination is checked before any shadow exists, so a rejected
        // destination throws before initialize runs. Ends with a synchronous shadow as current.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            83,
            67,
            234,
            39,
            135,
            231,
            73,
            167,
            231,
            76,
            103,
            byte.MaxValue,
            17,
            69,
            103,
            103,
            103,
            167,
            134,
            134,
            123,
            172,
            107,
            103,
            178
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        public WMQMessageConsumer(WMQDestination destination, WMQSession session, string selector, bool nolocal, JmsPropertyContext jmsProps) : base(jmsProps)
        {
            // Explicit nulls for the shadow and poison fields before anything else runs. Every
            // later null check starts from a known state.
            asyncShadow = null;
            currentShadow = null;
            syncShadow = null;
            poison = null;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "<init>(WMQDestination,WMQSession,String,boolean,JmsPropertyContext)", new object[]{destination, session, selector, Boolean.valueOf(nolocal), jmsProps});
            }
            this.destination = destination;
            this.session = session;
            this.selector = selector;
            this.nolocal = nolocal;
            // Registration happens before the validity check. A consumer rejected by the check has
            // already been added to the registry.
            WMQFFSTInfo.addConsumer(this);
            checkDestinationValidForNPHigh();
            syncShadow = new WMQSyncConsumerShadow(this, session, destination, selector, nolocal, subscriptionName);
            // The shadow is made current before initialize. Anything initialize calls back into on
            // this consumer already sees currentShadow set.
            currentShadow = syncShadow;
            currentShadow.initialize();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "<init>(WMQDestination,WMQSession,String,boolean,JmsPropertyContext)");
            }
        }

        // Topic constructor. It differs from the queue one by storing subscriptionName and by
        // skipping the non-persistent class check. subscriptionName must be stored before the
        // shadow is built, because the shadow takes it as an argument.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            74,
            163,
            234,
            0,
            135,
            231,
            73,
            167,
            231,
            115,
            103,
            223,
            22,
            103,
            103,
            104,
            103,
            167,
            198,
            124,
            172,
            139,
            103,
            178
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        public WMQMessageConsumer(WMQDestination topic, WMQSession session, string subscriptionName, string selector, bool nolocal, JmsPropertyContext jmsProps) : base(jmsProps)
        {
            asyncShadow = null;
            currentShadow = null;
            syncShadow = null;
            poison = null;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "<init>(WMQDestination,WMQSession,String,String,boolean,JmsPropertyContext)", new object[]{topic, session, subscriptionName, selector, Boolean.valueOf(nolocal), jmsProps});
            }
            destination = topic;
            this.session = session;
            this.selector = selector;
            this.nolocal = nolocal;
            this.subscriptionName = subscriptionName;
            WMQFFSTInfo.addConsumer(this);
            syncShadow = new WMQSyncConsumerShadow(this, session, destination, selector, nolocal, subscriptionName);
            currentShadow = syncShadow;
            currentShadow.initialize();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "<init>(WMQDestination,WMQSession,String,String,boolean,JmsPropertyContext)");
            }
        }

        // Same as the two-argument close with no message lock. The shadow's close receives null
        // for the lock.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            55,
            130,
            103,
            223,
            0,
            104,
            103,
            146
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual void close(bool closingFromSession)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "close(boolean)", new object[]{Boolean.valueOf(closingFromSession)});
            }
            close(closingFromSession, null);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "close(boolean)");
            }
        }

        // Ensures the poison helper exists, then passes the message to it. The message must be a
        // WMQMessage, because it is cast before the call.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161,
            34,
            103,
            218,
            102,
            113,
            103,
            178
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual void handlePoisonMessage(ProviderMessage message)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "handlePoisonMessage(ProviderMessage)", new object[]{message});
            }
            initialisePoison();
            poison.handlePoisonMessage((WMQMessage)(object)message);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "handlePoisonMessage(ProviderMessage)");
            }
        }

        // Asks the poison helper whether a message delivered attempts times should go back on the
        // queue, and returns that answer unchanged. Whatever the answer, the message's
        // JMSXDeliveryCount is set to attempts plus one. For example, attempts 2 stores 3 on the
        // message.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161,
            59,
            103,
            byte.MaxValue,
            4,
            69,
            102,
            237,
            71,
            110,
            103,
            182
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual bool shouldMessageBeRequeued(int attempts, ProviderMessage message)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "shouldMessageBeRequeued(int,ProviderMessage)", new object[]{Integer.valueOf(attempts), message});
            }
            initialisePoison();
            bool poisoning = poison.shouldMessageBeRequeued(attempts);
            message.setIntProperty("JMSXDeliveryCount", attempts + 1);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "shouldMessageBeRequeued(int,ProviderMessage)", Boolean.valueOf(poisoning));
            }
            return poisoning;
        }

        // Passes the timeout straight to the current shadow. Whichever mode is active decides how
        // the wait is done and what comes back.
        [Throws(new string[]{"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161,
            90,
            103,
            223,
            0,
            141,
            103,
            177
        })]
        public virtual ProviderMessage receive(long timeOut)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "receive(long)", new object[]{Long.valueOf(timeOut)});
            }
            ProviderMessage result = currentShadow.receive(timeOut);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "receive(long)", result);
            }
            return result;
        }

        // A non-null listener makes the asynchronous shadow current, creating it on first use.
        // Null clears the listener on the current shadow, then makes the synchronous shadow
        // current. In both directions the incoming shadow's initialize receives the outgoing
        // shadow before currentShadow is reassigned, so the handover sees the old one. Setting a
        // listener while already asynchronous passes asyncShadow to its own initialize.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161,
            110,
            103,
            186,
            131,
            104,
            191,
            16,
            113,
            140,
            108,
            194,
            108,
            104,
            191,
            16,
            113,
            140,
            103,
            178
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual void setMessageListener(ProviderMessageListener listener)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "setMessageListener(ProviderMessageListener)", new object[]{listener});
            }
            if (listener != null)
            {
                if (null == asyncShadow)
                {
                    asyncShadow = new WMQAsyncConsumerShadow(this, session, destination, selector, nolocal, subscriptionName);
                }
                // Must come before the reassignment on the next line, which would otherwise pass
                // asyncShadow instead of the shadow being left.
                asyncShadow.initialize(currentShadow);
                currentShadow = asyncShadow;
                // The listener is attached only after the swap. It is set on the shadow that will
                // deliver messages.
                currentShadow.setMessageListener(listener);
            }
            else
            {
                // The listener is cleared on the outgoing shadow before the handover. When already
                // synchronous, this clears it on syncShadow itself, which is then passed to its
                // own initialize.
                currentShadow.setMessageListener(null);
                if (null == syncShadow)
                {
                    syncShadow = new WMQSyncConsumerShadow(this, session, destination, selector, nolocal, subscriptionName);
                }
                syncShadow.initialize(currentShadow);
                currentShadow = syncShadow;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "setMessageListener(ProviderMessageListener)");
            }
        }

        // Marks only the current shadow as running. A shadow swapped in later receives the state
        // through its initialize call, not through this method. deliverImmediately is only traced.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            13,
            98,
            103,
            191,
            0,
            108,
            103,
            146
        })]
        [Throws(new string[]{"javax.jms.JMSException"})]
        public virtual void start(bool deliverImmediately)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "start(boolean)", new object[]{Boolean.valueOf(deliverImmediately)});
            }
            currentShadow.setRunning(true);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "start(boolean)");
            }
        }

        // Clears the running flag on the current shadow only, mirroring start.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161,
            162,
            103,
            144,
            108,
            103,
            146
        })]
        [Throws( new string[]{"javax.jms.JMSException"})]
        public virtual void stop()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "stop()");
            }
            currentShadow.setRunning(false);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "stop()");
            }
        }

        // Builds a name/value table for trace and diagnostic output. The session is shown as its
        // class name, '@' and hexadecimal hash code instead of its own text. For example, a
        // session with hash 255 appears as its class name followed by "@ff". A null session is
        // shown as "<null>".
        [LineNumberTable(new byte[]
        {
            161,
            207,
            102,
            113,
            104,
            112,
            130,
            159,
            39,
            113,
            118,
            113,
            113,
            113,
            113,
            145
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            TableBuilder tableBuilder = new TableBuilder();
            tableBuilder.append("Instance", base.toString());
            if (session == null)
            {
                tableBuilder.append("Parent Session", "<null>");
            }
            else
            {
                tableBuilder.append("Parent Session", Object.instancehelper_getClass(session).getName() + '@' + Integer.toHexString(session.hashCode()));
            }
            tableBuilder.append("destination", destination);
            tableBuilder.append("nolocal", Boolean.valueOf(nolocal));
            tableBuilder.append("selector", selector);
            // The label is spelled "subcriptionName" in the output. Anything that searches
            // diagnostics must use this spelling.
            tableBuilder.append("subcriptionName", subscriptionName);
            tableBuilder.append("asyncShadow", asyncShadow);
            tableBuilder.append("syncShadow", syncShadow);
            tableBuilder.append("currentShadow", currentShadow);
            return tableBuilder.toString();
        }

        // Runs once when the class is first used. It emits the identification string only if
        // tracing is already on at that moment.
        [LineNumberTable(new byte[]
        {
            159,
            126,
            101,
            103,
            187
        })]
        static WMQMessageConsumer()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.wmq.internal.WMQMessageConsumer", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQMessageConsumer.java");
            }
        }

        // Serialization constructor used by the runtime. It passes the data to the base and
        // assigns nothing itself. Shadows, poison helper and consumer-specific fields are not set
        // here.
        [HideFromJava]
        protected WMQMessageConsumer(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
