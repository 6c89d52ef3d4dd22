/*
 * Turns one subscription record into a message and back. The constructor that takes a message
 * reads, in order, a signature, a length-prefixed "clientId:subName" full name, then the topic,
 * queue name and selector. It then reads flag characters, and for the v2 layout the subscriber
 * state and the two message ids. toMessage writes the same v2 layout. A parse that stops early or
 * fails leaves the object flagged invalid rather than throwing, so callers must check isValid
 * before using a subscription read from a message.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal {
    using com.ibm.msg.client.commonservices.trace;
    using java.lang;
    using java.util;
    using IKVM.Runtime;


    public class MQQueueSubscription : MQSubscription {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        /// <summary>
        /// Written to trace once, by the static constructor, when tracing is on.
        /// </summary>
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueSubscription.java";

        /// <summary>
        /// Same text as SIGNATURE; the constructor and toMessage compare against and write this
        /// literal directly rather than the constants.
        /// </summary>
        internal const string SUBENTRY_SIGNATURE = "MQJMS_PS_SUBENTRY_v2";

        /// <summary>
        /// Both signatures are 20 characters long, which lets the constructor read one fixed-length
        /// string and compare it against either.
        /// </summary>
        internal const string SUBENTRY_v1SIGNATURE = "MQJMS_PS_ADMIN_ENTRY";

        internal const string SIGNATURE = "MQJMS_PS_SUBENTRY_v2";

        static MQQueueSubscription() {
            if (Trace.isOn) {
                Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "static", "SCCS id", sccsid);
            }
        }


        /// <summary>
        /// The base call passes defaults for every field; the body then fills them from the
        /// message. A subscription built here is non-durable and unshared unless the message sets
        /// otherwise.
        /// </summary>
        public MQQueueSubscription(MQSubscriptionEngine subscriptionEngine, MQSession session, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage m)
            : base(subscriptionEngine, session, false, false, session.getQMName(), null, null, null, null, false, null, null, null) {
            // Cleared before parsing so that the early return for an unknown signature, and any
            // caught failure, both leave the object invalid.
            this.validity = false;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "<init>(MQSubscriptionEngine,MQSession,com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", new object[]{ subscriptionEngine, session, m });
            }
            try {
                int num;
                this.setQmgrName(session.getQMName());
                // Record layout version: 2 by default, lowered to 1 for the older admin-entry
                // signature, which lacks the trailing fields.
                int num1 = 2;
                // Reads exactly as many bytes as the v2 signature has; this works for v1 only
                // because the two signatures share a length.
                string str = m.readStringOfByteLength(String.instancehelper_length("MQJMS_PS_SUBENTRY_v2"));
                if (!String.instancehelper_equals(str, "MQJMS_PS_SUBENTRY_v2")) {
                    if (String.instancehelper_equals(str, "MQJMS_PS_ADMIN_ENTRY")) {
                        if (Trace.isOn) {
                            Trace.traceData(this, "v1 style subscriber entry found on DurSubAdmin queue.", null);
                        }
                        num1 = 1;
                    } else {
                        if (Trace.isOn) {
                            Trace.traceData(this, "Non-DurSubEntry message on DurSubAdmin queue!", null);
                        }
                        if (Trace.isOn) {
                            Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "<init>(MQSubscriptionEngine,MQSession,com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", 1);
                        }
                        // Returns with only the queue manager name set and validity still false.
                        return;
                    }
                }
                // Length of the full name. Zero or a negative value means no name, which is how
                // toMessage encodes a non-durable subscription.
                num = m.readInt();
                if (num > 0) {
                    string str1 = m.readStringOfByteLength(num);
                    // Splits at the first colon only, so "app:sub:a" gives client id "app" and
                    // subscription name "sub:a". A name with no colon throws, and the catch below
                    // marks the object invalid.
                    int num2 = String.instancehelper_indexOf(str1, ":");
                    if (num2 == -1) {
                        Exception exception = new Exception();
                        if (Trace.isOn) {
                            Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "<init>(MQSubscriptionEngine,MQSession,com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", exception);
                        }
                        throw exception;
                    } else {
                        string str2 = String.instancehelper_substring(str1, 0, num2);
                        string str3 = String.instancehelper_substring(str1, num2 + 1);
                        this.setClientId(str2);
                        this.setSubName(str3);
                    }
                } else {
                    this.setClientId("");
                    this.setSubName("");
                }
                // Topic and queue name are read with whatever length is stored, with no check that
                // it is positive.
                num = m.readInt();
                this.setTopic(m.readStringOfByteLength(num));
                num = m.readInt();
                this.setQueueName(m.readStringOfByteLength(num));
                // A stored length of 0 yields an empty selector, so a null selector written by
                // toMessage comes back as "".
                num = m.readInt();
                if (num > 0) {
                    this.setSelector(m.readStringOfByteLength(num));
                } else {
                    this.setSelector("");
                }
                // 121 is the character 'y'; any other character, including toMessage's 'n' (110),
                // means false.
                this.setNoLocal(m.readChar() == 121);
                // Version 1 records end after the noLocal flag, so shared-queue, state and both
                // ids keep their base defaults.
                if (num1 != 1) {
                    this.setSharedQueue(m.readChar() == 121);
                    this.subscriberState = m.readChar();
                    // The ids are crossed over. The message's correlation id becomes statusMgrId,
                    // and its message id becomes this subscription's correlation id. toMessage
                    // puts them back the same way.
                    this.statusMgrId = m.correlationId;
                    this.setCorrelationId(m.messageId);
                }
                this.validity = true;
            } catch (global::System.Exception ex) {
                // Maps the runtime exception to its Java form. If no mapping exists, the original
                // is rethrown; otherwise the failure is absorbed and only recorded in validity.
                Exception throwable = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (throwable == null)
                    throw;
                if (Trace.isOn) {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "<init>(MQSubscriptionEngine,MQSession,com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", throwable);
                }
                if (Trace.isOn) {
                    Trace.traceData(this, "Could not create MQQueueSubscription.", null);
                }
                this.validity = false;
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "<init>(MQSubscriptionEngine,MQSession,com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", 2);
            }
        }

        /// <summary>
        /// True only when the constructor read the whole record, or when the object was built with
        /// the field-by-field constructor.
        /// </summary>
        internal virtual bool isValid()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "isValid()", "getter", Boolean.valueOf(this.validity));
            }
            return this.validity;
        }

        /// <summary>
        /// Produces the same "clientId:subName" form the message constructor splits, e.g.
        /// "app:sub1". With both parts empty the result is ":".
        /// </summary>
        public virtual string getFullName()
        {
            string str = (new StringBuilder()).append(this.getClientId()).append(":").append(this.getSubName()).toString();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "getFullName()", "getter", str);
            }
            return str;
        }

        /// <summary>
        /// The stored character is written unchanged as the last flag character by toMessage.
        /// </summary>
        internal virtual void setSubscriberState(char character)
        {
            int num = character;
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "setSubscriberState(char)", "setter", Character.valueOf((char)num));
            }
            this.subscriberState = (char)num;
        }

        internal virtual char getSubscriberState()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "getSubscriberState()", "getter", Character.valueOf(this.subscriberState));
            }
            return this.subscriberState;
        }

        /// <summary>
        /// Stored without copying; toMessage places this array in the outgoing message's
        /// correlation id.
        /// </summary>
        internal virtual void setStatusMgrId(byte[] bs)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "setStatusMgrId(byte [ ])", "setter", bs);
            }
            this.statusMgrId = bs;
        }

        internal virtual byte[] getStatusMgrId()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "getStatusMgrId()", "getter", statusMgrId);
            }
            return this.statusMgrId;
        }

        /// <summary>
        /// Builds a v2-layout message: signature, then length and text for the full name, topic,
        /// queue name and selector, then three flag characters. Returns null if writing fails.
        /// </summary>
        internal virtual global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage toMessage()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "toMessage()");
            }
            string subName = this.getSubName();
            string clientId = this.getClientId();
            string topic = this.getTopic();
            string queueName = this.getQueueName();
            string selector = this.getSelector();
            byte[] correlationId = this.getCorrelationId();
            if (Trace.isOn)
            {
                Trace.traceData(this, (new StringBuilder()).append("subName: ").append(subName).toString(), null);
                Trace.traceData(this, (new StringBuilder()).append("clientId: ").append(clientId).toString(), null);
                Trace.traceData(this, (new StringBuilder()).append("topic: ").append(topic).toString(), null);
                Trace.traceData(this, (new StringBuilder()).append("queueName: ").append(queueName).toString(), null);
                Trace.traceData(this, (new StringBuilder()).append("selector: ").append(selector).toString(), null);
                Trace.traceData(this, (new StringBuilder()).append("correlationId: ").append(Arrays.toString(correlationId)).toString(), null);
            }
            global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage mQMessage = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
            try
            {
                string str;
                // Non-durable subscriptions store an empty full name, so reading the message back
                // gives empty client id and subscription name.
                if (this.isDurable())
                    str = (new StringBuilder()).append(clientId).append(":").append(subName).toString();
                else
                    str = "";
                if (Trace.isOn)
                {
                    Trace.traceData(this, "Writing Signature: MQJMS_PS_SUBENTRY_v2", null);
                }
                mQMessage.writeString("MQJMS_PS_SUBENTRY_v2");
                if (Trace.isOn)
                {
                    Trace.traceData(this, (new StringBuilder()).append("Writing fullNameLength: ").append(String.instancehelper_length(str)).toString(), null);
                }
                // Each length is the string's character count; the message constructor reads it
                // back as a byte length.
                mQMessage.writeInt(String.instancehelper_length(str));
                if (Trace.isOn)
                {
                    Trace.traceData(this, (new StringBuilder()).append("Writing fullName: ").append(str).toString(), null);
                }
                mQMessage.writeString(str);
                mQMessage.writeInt(String.instancehelper_length(topic));
                mQMessage.writeString(topic);
                mQMessage.writeInt(String.instancehelper_length(queueName));
                mQMessage.writeString(queueName);
                // A null selector is written as length 0 with no text.
                if (selector == null)
                {
                    mQMessage.writeInt(0);
                }
                else
                {
                    mQMessage.writeInt(String.instancehelper_length(selector));
                    mQMessage.writeString(selector);
                }
                // 121 is 'y' and 110 is 'n', matching the constructor's test for 121.
                mQMessage.writeChar(this.getNoLocal() ? 121 : 110);
                mQMessage.writeChar(this.isSharedQueue() ? 121 : 110);
                mQMessage.writeChar(this.subscriberState);
                // Each id is copied only when set; otherwise the new message keeps its own default
                // id.
                if (correlationId != null)
                {
                    mQMessage.messageId = correlationId;
                }
                if (this.statusMgrId != null)
                {
                    mQMessage.correlationId = this.statusMgrId;
                }
            }
            catch (global::System.Exception unknown)
            {
                Exception throwable = ByteCodeHelper.MapException<Exception>(unknown, ByteCodeHelper.MapFlags.None);
                if (throwable == null)
                    throw;
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "toMessage()", throwable);
                }
                if (Trace.isOn)
                {
                    Trace.traceData(this, "Could not convert MQQueueSubscription to MQMessage", null);
                }
                // On failure, null is returned rather than a partly written message.
                mQMessage = null;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueSubscription", "toMessage()", mQMessage);
            }
            return mQMessage;
        }

        /// <summary>
        /// Single character saved as the last flag of a v2 record; v1 records leave it at its
        /// default.
        /// </summary>
        private char subscriberState;
        /// <summary>
        /// Held in the message's correlation id field, not the subscription's own correlation id.
        /// </summary>
        private byte[] statusMgrId;
        /// <summary>
        /// Set only by the constructors and read by isValid.
        /// </summary>
        private bool validity;

        // A subscription the engine builds itself (not read from an admin entry) is valid.
        public MQQueueSubscription(MQSubscriptionEngine subscriptionEngine, MQSession session, bool durable, bool sharedQueue, string qmgrName, string clientId, string subName, global::com.ibm.msg.client.wmq.common.@internal.WMQDestination mqTopic, string selector, bool noLocal, string queueName, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue subscriberQueue, byte[] correlationId)
            : base(subscriptionEngine, session, durable, sharedQueue, qmgrName, clientId, subName, mqTopic, selector, noLocal, queueName, subscriberQueue, correlationId) {
            this.validity = true;
        }
    }
}
