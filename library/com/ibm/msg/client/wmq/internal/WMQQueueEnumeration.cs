/*
 * Presents the messages on a destination as a java.util.Enumeration of ProviderMessage by driving
 * a nested synchronous consumer shadow that is marked as a browser. The constructor creates and
 * initializes the shadow. hasMoreElements and nextElement then pull messages through
 * retrieveMessage, with a one-message cache so that a look-ahead in hasMoreElements is not lost.
 * When a receive reports that no message is available, the shadow is closed and its field set to
 * null, which ends the enumeration. The nested shadow class adjusts the get and open options used
 * for browsing and re-exposes its base class's members.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.mq;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using MQMD = com.ibm.mq.jmqi.MQMD;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.common.@internal.messages;
using java.lang;
using java.util;
using javax.jms;
using Enumeration = java.util.Enumeration;
using JMSException = javax.jms.JMSException;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.msg.client.wmq.@internal
{
    /// <summary>
    /// Enumeration whose state lives in three fields: the shadow (null once closed), the cached
    /// message, and the flag saying whether that cache holds an unconsumed message.
    /// </summary>
    [Implements(new string[] { "java.util.Enumeration" })]
    [Signature("Ljava/lang/Object;Ljava/util/Enumeration<Lcom/ibm/msg/client/provider/ProviderMessage;>;")]
    public class WMQQueueEnumeration : java.lang.Object, Enumeration
    {
        // Identification string written to trace once by the static constructor; nothing else in
        // this class reads it.
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQQueueEnumeration.java";
        // Shadow that performs the receives; null means the enumeration has ended, and both
        // hasMoreElements and nextElement test this first.
        private WMQQueueEnumeration.WMQSyncBrowserShadow browserShadow;
        // True only between a hasMoreElements call that fetched a message and the next nextElement
        // call that hands it out; message is meaningful only while this is true.
        private bool bufferFilled;
        // Look-ahead slot filled by hasMoreElements; nextElement clears bufferFilled after taking
        // it but leaves the reference in place.
        private ProviderMessage message;

        // Closes the shadow and drops the reference so that later calls see an ended enumeration;
        // calling it again when the shadow is already null does nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[] {160, 119, 103, 144, 104, 107, 135, 103, 146})]
        internal virtual void close()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "close()");
            }
            if (this.browserShadow != null)
            {
                // If the shadow's close throws, the exception propagates before the next line, so
                // browserShadow stays non-null and the enumeration still looks open.
                this.browserShadow.close();
                this.browserShadow = null;
            }
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "close()");
        }

        // Builds the browser shadow with no subscription name and initializes it at once; a
        // JMSException from initialize propagates out of the constructor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[] {160, 98, 232, 47, 231, 82, 103, byte.MaxValue, 8, 70, 113, 107, 103, 178})]
        internal WMQQueueEnumeration(
            JmsPropertyContext jmsProps,
            WMQSession session,
            WMQDestination destination,
            string selector)
        {
            // The cache starts empty, so the first hasMoreElements or nextElement call goes to the
            // shadow.
            this.bufferFilled = false;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "<init>(JmsPropertyContext,WMQSession,WMQDestination,String)", new object[] { jmsProps, session, destination, selector });
            }
            this.browserShadow = new WMQQueueEnumeration.WMQSyncBrowserShadow(jmsProps, session, destination, selector, null);
            // initialize must run before any receive; retrieveMessage assumes an initialized
            // shadow.
            this.browserShadow.initialize();
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "<init>(JmsPropertyContext,WMQSession,WMQDestination,String)");
        }

        // Fetches the next message from the shadow, or returns null when none can be had;
        // hasMoreElements and nextElement rely on null to mean "no more".
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {160, 247, 103, 208, 110, 103, 178, 159, 12, 98, 103, 243, 72, 105, 108, 105, 105, 137, 250, 72, 226, 58, 98, 103, 243, 81, 226, 55, 98, 103, 179, 103, 111, 115, 179, 103, 178})]
        private ProviderMessage retrieveMessage()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "retrieveMessage()");
            }
            try
            {
                // Passes -1 as the receive argument; a non-null result is returned directly and is
                // not cached here.
                ProviderMessage msg = this.browserShadow.receive(-1L);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "retrieveMessage()", msg, 1);
                }
                return msg;
            }
            catch (JMSException ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "retrieveMessage()", ex, 1);
                }
                // Only a JMSException whose linked exception is an MQException with reason
                // MQRC_NO_MSG_AVAILABLE ends the enumeration; any other JMSException falls through
                // to return null with the shadow left open, so a later call will try again.
                Exception linkedException = ex.getLinkedException();
                if (linkedException is MQException)
                {
                    MQException mqException = (MQException) linkedException;
                    if (mqException.getReason() == MQException.MQRC_NO_MSG_AVAILABLE)
                    {
                        try
                        {
                            // Closing here sets browserShadow to null, so the next hasMoreElements
                            // returns false and the next nextElement throws without touching the
                            // shadow.
                            this.close();
                        }
                        catch (JMSException ex1)
                        {
                            // A failure while closing is only traced; the method still returns
                            // null.
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "retrieveMessage()", ex1, 2);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other exception is recorded as a first-failure record carrying the exception
                // and the shadow, and the method then returns null instead of throwing.
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "retrieveMessage()", ex, 3);
                }
                HashMap hashMap = new HashMap();
                hashMap.put("Exception", ex);
                hashMap.put("browserShadow", browserShadow);
                // The record is tagged with the method name nextElement() even though it is raised
                // from retrieveMessage.
                Trace.ffst(this, "nextElement()", "XN00H001", hashMap, null);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "retrieveMessage()", null, 2);
            }
            return null;
        }

        // Returns the next message, taking the one cached by hasMoreElements if there is one,
        // otherwise fetching a new one.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.util.NoSuchElementException" })]
        [LineNumberTable(new byte[] {160, 204, 103, 144, 104, 102, 103, 178, 167, 98, 136, 103, 103, 226, 69, 199, 99, 102, 103, 178, 167, 103, 177})]
        public virtual ProviderMessage nextElement()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "nextElement()");
            }
            // An ended enumeration throws NoSuchElementException instead of returning null, as the
            // Enumeration contract expects.
            if (this.browserShadow == null)
            {
                NoSuchElementException n = new NoSuchElementException();
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "nextElement()", n, 1);
                }
                throw n;
            }
            ProviderMessage providerMessage;
            // Consuming the cache resets the flag, so a second nextElement without an intervening
            // hasMoreElements fetches a fresh message rather than repeating this one.
            if (this.bufferFilled)
            {
                providerMessage = this.message;
                this.bufferFilled = false;
            }
            else
                providerMessage = this.retrieveMessage();
            // A null from retrieveMessage, whether from an empty queue or a traced failure, is
            // also reported as NoSuchElementException.
            if (providerMessage == null)
            {
                NoSuchElementException n = new NoSuchElementException();
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "nextElement()", n, 2);
                }
                throw n;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "nextElement()", providerMessage);
            }
            return providerMessage;
        }

        // Answers by actually fetching a message and caching it, so repeated calls without
        // nextElement do not skip messages. Example: hasMoreElements, hasMoreElements, nextElement
        // makes only one receive, and the second call takes the bufferFilled branch.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {160, 147, 103, 176, 104, 103, 183, 226, 70, 232, 69, 103, 140, 98, 162, 108, 104, 98, 130, 103, 130, 103, 236, 69, 103, 183})]
        public virtual bool hasMoreElements()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "hasMoreElements()");
            }
            // Once closed, it returns false without any receive.
            if (this.browserShadow == null)
            {
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "hasMoreElements()", Boolean.valueOf(false), 1);
                }
                return false;
            }
            int num1;
            // A message already cached from an earlier call counts as available; no new receive is
            // made.
            if (this.bufferFilled)
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "hasMoreElements found previously cached message", null);
                }
                num1 = 1;
            }
            else if ((this.message = this.retrieveMessage()) == null)
            {
                num1 = 0;
            }
            else
            {
                // Only a successful fetch sets the flag that nextElement checks.
                this.bufferFilled = true;
                num1 = 1;
                if (Trace.isOn)
                {
                    Trace.traceData(this, "hasMoreElements put message in cache", null);
                }
            }
            // The answer is carried as 0 or 1 and converted to bool for both the trace and the
            // return value.
            int num2 = num1;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "hasMoreElements()", Boolean.valueOf(num2 != 0), 2);
            }
            return num2 != 0;
        }

        // Traces the sccsid once when the type is first used, and only if tracing is on at that
        // moment.
        // Class set-up hook that callers run first; the static constructor does the work.
        public static void ael()
        {
        }

        // Runs once per type before first use; the trace call happens only if tracing is on at
        // that moment.
        static WMQQueueEnumeration()
        {
            if (!Trace.isOn)
                return;
            Trace.data("com.ibm.msg.client.wmq.internal.WMQQueueEnumeration", "static", "SCCS id", sccsid);
        }

        // Explicit interface implementation so that callers using the untyped
        // java.util.Enumeration reach the same typed nextElement, with the same cache and
        // exceptions.
        [HideFromJava]
        object Enumeration.nextElement()
        {
            return this.nextElement();
        }

        // Consumer shadow configured for browsing. It sets isBrowser after base construction and
        // overrides how get options, queue open options and lower-level open options are computed;
        // the remaining members forward to the base class.
        public class WMQSyncBrowserShadow : WMQSyncConsumerShadow
        {
            /// <summary>
            /// These constants hide inherited members of the same name with new and are hidden from
            /// reflection.
            /// </summary>
            [HideFromReflection]
            public new const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQSyncConsumerShadow.java";
            [HideFromReflection]
            public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQConsumerShadow.java";
            /// <summary>
            /// Name of the property that carries the receive conversion CCSID.
            /// </summary>
            [HideFromReflection]
            public new const string receiveConversionCCSIDPropertyName = "com.ibm.msg.client.wmq.receiveConversionCCSID";

            /// <summary>
            /// Passes false and the given subscription name to the base constructor, then marks the
            /// shadow as a browser.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] {21, 112, 103, 223, 13, 103, 103, 178})]
            internal WMQSyncBrowserShadow(
                JmsPropertyContext jmsProps,
                WMQSession session,
                WMQDestination destination,
                string selector,
                string subscriptionName)
                : base(jmsProps, session, destination, selector, false, subscriptionName)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSyncBrowserShadow", "<init>(JmsPropertyContext,WMQSession,WMQDestination,String,String)", new object[] { jmsProps, session, destination, selector, subscriptionName });
                }
                // Set after the base constructor has finished, so code run inside the base
                // constructor does not see this value as true.
                this.isBrowser = true;
                if (!Trace.isOn)
                    return;
                Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncBrowserShadow", "<init>(JmsPropertyContext,WMQSession,WMQDestination,String,String)");
            }

            /// <summary>
            /// Builds a fresh get-message options structure for each call from the destination's
            /// fail-if-quiesce property and the inherited conversion option; the openOptions
            /// argument does not enter the result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Throws(new string[] { "javax.jms.JMSException" })]
            [LineNumberTable(new byte[] {48, 103, 223, 0, 172, 105, 167, 162, 145, 100, 103, 140, 200, 165, 137, 103, 103, 177})]
            internal override MQGMO computeGMO(int openOptions)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSyncBrowserShadow", "computeGMO(int)", new object[1]{ Integer.valueOf(openOptions) });
                }
                MQGMO mqgmo = this.env.newMQGMO();
                // Raises the structure version to at least 3; a higher version from newMQGMO is
                // left as is.
                if (mqgmo.getVersion() < 3)
                    mqgmo.setVersion(3);
                int num1 = 0;
                // Only the exact value 1 adds the 8192 bit; any other property value leaves it
                // out.
                if (this.destination.getIntProperty("failIfQuiesce") == 1)
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "Get fail-if-quiesce = yes", null);
                    }
                    num1 = num1 | 8192;
                }
                // The result always includes the bits of 36 (4 and 32) plus whatever
                // gmoConvertOption holds. Example: failIfQuiesce 1 and gmoConvertOption 0 give
                // 8192 | 36 = 8228.
                int num2 = num1 | 36 | this.gmoConvertOption;
                mqgmo.setOptions(num2);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncBrowserShadow", "computeGMO(int)", mqgmo);
                }
                return mqgmo;
            }

            /// <summary>
            /// Starts from the base class's queue open options and rewrites them for browsing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Throws(new string[] { "javax.jms.JMSException" })]
            [LineNumberTable(new byte[] {91, 103, 208, 167, 104, 101, 132, 103, 182})]
            internal override int computeQueueOpenOptions() {
                if (Trace.isOn) {
                    Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSyncBrowserShadow", "computeQueueOpenOptions()");
                }
                int num = base.computeQueueOpenOptions();
                // & binds tighter than |, so bits 128 and 1 are cleared first and bit 8 is then
                // set. Example: base value 129 becomes 129 & -129 = 1, then 1 & -2 = 0, then 0 | 8
                // = 8.
                num = num & -129 & -2 | 8;
                if (Trace.isOn) {
                    Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncBrowserShadow", "computeQueueOpenOptions()", Integer.valueOf(num));
                }
                return num;
            }

            /// <summary>
            /// Takes the base class's lower-level open options and removes two bits from them
            /// before returning the same object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] {112, 103, 191, 0, 104, 103, 101, 101, 103, 103, 177})]
            internal override SpiOpenOptions computeSpiOpenOptions(
                int glqo_bitwise_or_applicationOpenOptions)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSyncBrowserShadow", "computeSpiOpenOptions(int)", new object[1]{ Integer.valueOf(glqo_bitwise_or_applicationOpenOptions) });
                }
                SpiOpenOptions computeSpiOpenOptions = base.computeSpiOpenOptions(glqo_bitwise_or_applicationOpenOptions);
                // Clears bits 1 and 2 and keeps all others. Example: 7 becomes 7 & -2 = 6, then 6
                // & -3 = 4.
                int num = computeSpiOpenOptions.getLpiOptions() & -2 & -3;
                computeSpiOpenOptions.setLpiOptions(num);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSyncBrowserShadow", "computeSpiOpenOptions(int)", computeSpiOpenOptions);
                }
                return computeSpiOpenOptions;
            }

            /// <summary>
            /// Each property from here on hides a base member with new and forwards both get and
            /// set to it, so reads and writes through this class change the base class state and
            /// nothing is stored here.
            /// </summary>
            [HideFromReflection]
            protected internal new int gmoConvertOption
            {
                [HideFromJava] get
                {
                    return base.gmoConvertOption;
                }
                [HideFromJava] set
                {
                    base.gmoConvertOption = value;
                }
            }

            [HideFromReflection]
            protected internal new bool isBrowser
            {
                [HideFromJava] get
                {
                    return base.isBrowser;
                }
                [HideFromJava] set
                {
                    base.isBrowser = value;
                }
            }

            [HideFromReflection]
            protected internal new Hconn hconn
            {
                [HideFromJava] get
                {
                    return base.hconn;
                }
                [HideFromJava] set
                {
                    base.hconn = value;
                }
            }

            [HideFromReflection]
            protected internal new Hobj hobj
            {
                [HideFromJava] get
                {
                    return base.hobj;
                }
                [HideFromJava] set
                {
                    base.hobj = value;
                }
            }

            [HideFromReflection]
            protected internal new JmqiMQ mq
            {
                [HideFromJava] get
                {
                    return base.mq;
                }
                [HideFromJava] set
                {
                    base.mq = value;
                }
            }

            [HideFromReflection]
            protected internal new Phobj phobj
            {
                [HideFromJava] get
                {
                    return base.phobj;
                }
                [HideFromJava] set
                {
                    base.phobj = value;
                }
            }

            [HideFromReflection]
            protected internal new Phobj phsub
            {
                [HideFromJava] get
                {
                    return base.phsub;
                }
                [HideFromJava] set
                {
                    base.phsub = value;
                }
            }

            [HideFromReflection]
            protected internal new MQMD mqmd
            {
                [HideFromJava] get
                {
                    return base.mqmd;
                }
                [HideFromJava] set
                {
                    base.mqmd = value;
                }
            }

            [HideFromReflection]
            protected internal new MQGMO mqgmo
            {
                [HideFromJava] get
                {
                    return base.mqgmo;
                }
                [HideFromJava] set
                {
                    base.mqgmo = value;
                }
            }

            [HideFromReflection]
            protected internal new WMQReceiveMarshal receiveMarshal
            {
                [HideFromJava] get
                {
                    return base.receiveMarshal;
                }
                [HideFromJava] set
                {
                    base.receiveMarshal = value;
                }
            }

            [HideFromReflection]
            protected internal new WMQConsumerOwner helper
            {
                [HideFromJava] get
                {
                    return base.helper;
                }
                [HideFromJava] set
                {
                    base.helper = value;
                }
            }

            [HideFromReflection]
            protected internal new WMQDestination destination
            {
                [HideFromJava] get
                {
                    return base.destination;
                }
                [HideFromJava] set
                {
                    base.destination = value;
                }
            }

            [HideFromReflection]
            protected internal new JmqiEnvironment env
            {
                [HideFromJava] get
                {
                    return base.env;
                }
                [HideFromJava] set
                {
                    base.env = value;
                }
            }

            [HideFromReflection]
            protected internal new string selector
            {
                [HideFromJava] get
                {
                    return base.selector;
                }
                [HideFromJava] set
                {
                    base.selector = value;
                }
            }

            [HideFromReflection]
            protected internal new string subscriptionName
            {
                [HideFromJava] get
                {
                    return base.subscriptionName;
                }
                [HideFromJava] set
                {
                    base.subscriptionName = value;
                }
            }

            [HideFromReflection]
            protected internal new bool transacted
            {
                [HideFromJava] get
                {
                    return base.transacted;
                }
                [HideFromJava] set
                {
                    base.transacted = value;
                }
            }

            [HideFromReflection]
            protected internal new int ackMode
            {
                [HideFromJava] get
                {
                    return base.ackMode;
                }
                [HideFromJava] set
                {
                    base.ackMode = value;
                }
            }

            [HideFromReflection]
            protected internal new bool nolocal
            {
                [HideFromJava] get
                {
                    return base.nolocal;
                }
                [HideFromJava] set
                {
                    base.nolocal = value;
                }
            }

            [HideFromReflection]
            protected internal new JmsPropertyContext jmsProps
            {
                [HideFromJava] get
                {
                    return base.jmsProps;
                }
                [HideFromJava] set
                {
                    base.jmsProps = value;
                }
            }

            [HideFromReflection]
            protected internal new WMQPoison poison
            {
                [HideFromJava] get
                {
                    return base.poison;
                }
                [HideFromJava] set
                {
                    base.poison = value;
                }
            }

            [HideFromReflection]
            protected internal new WMQHobjCache hObjCache
            {
                [HideFromJava] get
                {
                    return base.hObjCache;
                }
                [HideFromJava] set
                {
                    base.hObjCache = value;
                }
            }

            [HideFromReflection]
            protected internal new bool hObjCached
            {
                [HideFromJava] get
                {
                    return base.hObjCached;
                }
                [HideFromJava] set
                {
                    base.hObjCached = value;
                }
            }

            [HideFromReflection]
            protected internal new LpiSD spisd
            {
                [HideFromJava] get
                {
                    return base.spisd;
                }
                [HideFromJava] set
                {
                    base.spisd = value;
                }
            }

            /// <summary>
            /// initialisePoison and the next method both call the base method directly; they differ
            /// only in name and in their visibility attributes.
            /// </summary>
            [NameSig("<accessstub>0|initialisePoison", "()V")]
            [HideFromReflection]
            protected internal new void initialisePoison()
            {
                base.initialisePoison();
            }

            [HideFromJava]
            protected internal void initialisePoison_0028_0029V()
            {
                base.initialisePoison();
            }

            /// <summary>
            /// initializeReceiveMarshal and the next method both call the base method, under the
            /// same pair of names and attributes as above.
            /// </summary>
            [NameSig("<accessstub>1|initializeReceiveMarshal", "()V")]
            [HideFromReflection]
            protected internal new void initializeReceiveMarshal()
            {
                base.initializeReceiveMarshal();
            }

            [HideFromJava]
            protected internal void initializeReceiveMarshal_0028_0029V()
            {
                base.initializeReceiveMarshal();
            }
        }
    }
}
