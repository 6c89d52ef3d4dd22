namespace com.ibm.msg.client.wmq.common.@internal.messages
{
    using System.Runtime.CompilerServices;

    using IKVM.Runtime;

    using ByteBuffer = java.nio.ByteBuffer;
    using Exception = java.lang.Exception;
    using Integer = java.lang.Integer;
    using JmqiDC = com.ibm.mq.jmqi.@internal.JmqiDC;
    using PropertyStore = com.ibm.msg.client.commonservices.propertystore.PropertyStore;
    using Trace = com.ibm.msg.client.commonservices.trace.Trace;
    using JmqiSystemEnvironment = com.ibm.mq.jmqi.system.JmqiSystemEnvironment;
    using HashMap = java.util.HashMap;
    using NLSServices = com.ibm.msg.client.commonservices.nls.NLSServices;
    using Class = java.lang.Class;
    using String = java.lang.String;

    /// <summary>
    /// This abstract base class defines the <code>WMQMarshal</code> interface.
    /// </summary>
    /// <remarks>This abstract class defines the interface for marshalling and unmarshalling messages.</remarks>
    public abstract class WMQMarshal : java.lang.Object
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
"(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restr" +
"icted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Cont" +
"ract with IBM Corp.";

        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.com" +
"mon/src/com/ibm/msg/client/wmq/common/internal/messages/WMQMarshal.java";

        /// <summary>
        /// Property name read by updateProviderMessageFromMQMD. When it is true, JMSXUserID is
        /// trimmed of padding.
        /// </summary>
        public const string trimJMSXUserID = "com.ibm.mq.jms.trimJMSXUserID";

        private const string className = "com.ibm.msg.client.wmq.common.internal.messages.WMQMarshal";


        // Have I been imported? Need to track this to ensure access is serialized.
        //
        protected internal bool imported = false;

        // The message descriptor; as handed off by the module.
        //
        protected internal com.ibm.mq.jmqi.MQMD mqmd = null;

        // The application's WMQMessage.
        //
        protected internal WMQMessage providerMessage = null;

        // The WMQDestination corresponding to the target of the send or where
        // the receive operation occurred.
        //
        protected internal WMQDestination destination = null;

        // The owner of the current state we've been invoked to marshal for.
        //
        protected internal WMQConsumerOwner owner = null;

        /// <summary>
        /// Cleared by resetState along with the other per-message state.
        /// </summary>
        protected internal com.ibm.mq.jmqi.JmqiEnvironment env = null;

        public WMQMarshal()
        {
        }

        /// <summary>
        /// Create a new send marshal.
        /// </summary>
        /// <returns>A new send marshal</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WMQSendMarshal newSendMarshal()
        {
            return new WMQSendMarshal();
        }

        /// <summary>
        /// Create a new send marshal that can be used for either sending MQRFH or RFH2 headers,
        /// based on a) the forceRFH2 flag, and b) checks against the owner.
        /// </summary>
        /// <param name="owner">WMQConsumerOwner - MessageConsumer and ConnectionConsumer and
        /// MQMessageTracker all need different checks/behavior</param>
        /// <param name="forceRFH2">If set, forces the module to assume an RFH2 is the target.</param>
        /// <returns>The new send marshal object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WMQSendMarshal newSendMarshal(WMQConsumerOwner owner, bool forceRFH2)
        {
            // We also don't use the new header if we've been directed to use RFH2
            int forced = forceRFH2 ? 1 : 0;
            // The owner is consulted only when RFH2 is not forced. A true forceRFH2 always yields
            // the plain marshal, whatever the owner would choose.
            int useInternal = (forced == 0 ? WMQMarshalUtils.useInternalFormat(owner) : false) ? 1 : 0;
            return useInternal == 0 ? new WMQSendMarshal() : new WMQSendMarshalMH();
        }

        /// <summary>
        /// Create a new receive marshal.
        /// </summary>
        /// <returns>A new receive marshal</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WMQReceiveMarshal newReceiveMarshal()
        {
            return new WMQReceiveMarshal();
        }

        /// <summary>
        /// Create a new receive marshal that can be used for either receiving MQRFH or RFH2 headers,
        /// based on a) the forceRFH2 flag, and b) checks against the owner.
        /// </summary>
        /// <param name="owner">MessageConsumer and ConnectionConsumer and MQMessageTracker all need
        /// different checks/behavior</param>
        /// <param name="forceRFH2">If set, forces the module to assume an RFH2 is present.</param>
        /// <returns>The new receive marshal object.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WMQReceiveMarshal newReceiveMarshal(WMQConsumerOwner owner, bool forceRFH2)
        {
            // We also don't use the new header if we've been directed to use RFH2
            int forced = forceRFH2 ? 1 : 0;
            // Same choice as the send factory. The owner is only checked when RFH2 is not forced.
            int useInternal = (forced == 0 ? WMQMarshalUtils.useInternalFormat(owner) : false) ? 1 : 0;
            WMQReceiveMarshal receiveMarshaller = useInternal == 0 ? new WMQReceiveMarshal(
            ) : new WMQReceiveMarshalMH();
            return receiveMarshaller;
        }

        /// <summary>
        /// Create a new receive marshal which can be used for either receiving MQRFH or RFH2 headers
        /// based on the identifier read from the supplied buffer at the given offset.
        /// </summary>
        /// <param name="session">the owning session. If null, no marshal is created</param>
        /// <param name="buffer">bytebuffer containing the message</param>
        /// <param name="offset">the location of the identifier to be read</param>
        /// <returns>The new receive marshal to extract values from the supplied buffer, or null
        /// if the arguments are not valid</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WMQReceiveMarshal newReceiveMarshal(
            WMQCommonSession session,
            ByteBuffer buffer,
            int offset)
        {
            // Any invalid argument raises an FFST record and returns null rather than throwing, so
            // callers must check the result for null before using it.
            if (session == null || buffer == null || buffer.array() == null || offset < 0)
            {
                Trace.ffst("WMQMarshal", "newReceiveMarshal(WMQSession,ByteBuffer,int)", 
                    "XM00A001", null, null);
                return null;
            }

            JmqiSystemEnvironment jmqiEnv =
                (JmqiSystemEnvironment)session.getJmqiEnvironment();

            JmqiDC dcEBCDIC = jmqiEnv.getDC();

            // Reads a 32-bit integer at the offset using the environment's data converter with the
            // flag false. No bounds check is made here, so the offset must leave at least four
            // bytes in the backing array.
            int idType = dcEBCDIC.readI32(buffer.array(), offset, false);

            // Only this exact identifier selects the message-handle receive marshal; any other
            // value, including a short or garbage header, falls back to the plain receive marshal.
            WMQReceiveMarshal receiveMarshaller = (idType != 1515341392) ? new WMQReceiveMarshal(
            ) : new WMQReceiveMarshalMH();

            return receiveMarshaller;
        }

        /// <summary>
        /// Reset this marshal's state so that it can be used again for unmarshalling a new message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        internal protected virtual void resetState()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, className, "resetState()");
            }

            // Clearing every reference, including imported, returns the marshal to the state a new
            // instance has, so it can be reused for the next message.
            imported = false;
            mqmd = null;
            owner = null;
            env = null;
            providerMessage = null;
            destination = null;

            if (Trace.isOn)
            {
                Trace.exit(this, className, "resetState()");
            }
        }

        /// <summary>
        /// Support method: gets header values from MQMD and applies to provider message.
        /// </summary>
        /// <exception>
        /// JMSException Thrown if there is a problem setting one of the required
        /// properties on the message.
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        internal protected virtual void updateProviderMessageFromMQMD()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, className, 
                    "updateProviderMessageFromMQMD()");
            }

            try
            {
                // This runs first, so values it sets can be overridden by the MQMD fields copied
                // below, except JMSXGroupID, which is kept if already present.
                WMQMarshalUtils.setMQMDPropsFromHeader(this.destination, this.providerMessage,
                    this.mqmd);

                // JMSPriority
                int priority = this.mqmd.getPriority();
                if (priority >= 0)
                {
                    this.providerMessage.setJMSPriority(priority);
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "updateProviderMessageFromMQMD()", 
                            "Unexpected or AS_Q_DEF value for MQMD.Priority", 
                            Integer.valueOf(priority));
                    }

                    // Negative priorities are still copied unchanged. The else branch only adds a
                    // trace record, so the message can carry a priority below zero.
                    this.providerMessage.setJMSPriority(priority);
                }

                // JMSDeliveryMode
                bool overridePersistence = WMQMarshalUtils.getPersistenceFromMD(owner);
                int overrideFlag = overridePersistence ? 1 : 0;
                // The MQMD persistence replaces the delivery mode only when the message still
                // holds -2 or when the owner asks for the override. Otherwise a delivery mode
                // already set by setMQMDPropsFromHeader is kept.
                if (this.providerMessage.getJMSDeliveryMode().intValue() == -2 || overrideFlag == 1)
                {
                    int persistence = this.mqmd.getPersistence();
                    if (persistence == /* MQPER_NOT_PERSISTENT */0)
                    {
                        // DeliveryMode.NON_PERSISTENT
                        this.providerMessage.setJMSDeliveryMode(1);
                    }
                    else
                    {
                        if (persistence == /* MQPER_PERSISTENT */1)
                        {
                            // DeliveryMode.PERSISTENT
                            this.providerMessage.setJMSDeliveryMode(2);
                        }
                        else
                        {
                            if (Trace.isOn)
                            {
                                Trace.data(this, "updateProviderMessageFromMQMD()", 
                                    "Unexpected or AS_Q_DEF value for MQMD.Persistence", 
                                    Integer.valueOf(persistence));
                            }

                            // Any persistence other than 0 or 1 is stored as -1 instead of a
                            // standard delivery mode, so readers of JMSDeliveryMode must tolerate
                            // -1.
                            this.providerMessage.setJMSDeliveryMode(-1);
                        }
                    }
                }

                // JMSMsgID
                byte[] msgId = this.mqmd.getMsgId();
                if (msgId != null)
                {
                    string _jmsMsgID = WMQUtils.idToString(msgId);
                    if (_jmsMsgID != null)
                    {
                        this.providerMessage.setJMSMessageID(_jmsMsgID);
                    }
                    else
                    {
                        if (Trace.isOn)
                        {
                            Trace.data(this, "updateProviderMessageFromMQMD()", 
                                "String value for MQMD.MsgId is null", null);
                        }
                    }
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "updateProviderMessageFromMQMD()", 
                            "byte[] value for MQMD.MsgId is null", null);
                    }
                }

                // JMSXUserID
                string u = this.mqmd.getUserIdentifier();

                // The user identifier is only trimmed when this property is set to true
                PropertyStore.register(trimJMSXUserID, false);

                int trimUserId = PropertyStore.getBooleanProperty(WMQMarshal.trimJMSXUserID) ? 1 : 0;
                // Trimming applies only when the property is true and a user identifier exists.
                // The untrimmed value keeps any padding from the MQMD field.
                if (trimUserId != 0 && u != null)
                {
                    // remove any padding from the property
                    u = String.instancehelper_trim(u);
                    if (Trace.isOn)
                    {
                        Trace.data(this, "updateProviderMessageFromMQMD()", 
                            "JMXUserID without pad", u);
                    }
                }

                // A null user identifier leaves JMSXUserID unset rather than setting it to null or
                // empty.
                if (u != null)
                {
                    this.providerMessage.setStringProperty("JMSXUserID", u);
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "updateProviderMessageFromMQMD()", 
                            "String value for MQMD.UserIdentifier is null", null);
                    }
                }

                // JMSXAppID
                string putApplName = this.mqmd.getPutApplName();
                if (putApplName != null)
                {
                    this.providerMessage.setStringProperty("JMSXAppID", putApplName);
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "updateProviderMessageFromMQMD()", 
                            "String value for MQMD.PutApplName is null", null);
                    }
                }

                // JMSXGroupSeq, JMSXGroupId
                int msgFlags = this.mqmd.getMsgFlags();
                // A zero MsgFlags value means no group flags, so group sequence and group id are
                // left untouched and only traced.
                if (msgFlags != 0)
                {
                    // Either flag alone is enough. For example, flags of 16 (last in group) still
                    // set JMSXGroupSeq and JMSXGroupID.
                    if ((msgFlags & /* MQMF_MSG_IN_GROUP */8) != 0 || (
                        msgFlags & /* MQMF_LAST_MSG_IN_GROUP */16) != 0)
                    {
                        int msgSeqNumber = this.mqmd.getMsgSeqNumber();
                        this.providerMessage.setIntProperty("JMSXGroupSeq", msgSeqNumber);
                        byte[] groupId = this.mqmd.getGroupId();
                        // An existing JMSXGroupID is never overwritten. The MQMD group id is used
                        // only when no group id was set earlier, for instance by
                        // setMQMDPropsFromHeader.
                        if (groupId != null && this.providerMessage.getStringProperty(
                            "JMSXGroupID") == null)
                        {
                            string _jmsXGroupID = WMQUtils.idToString(groupId);
                            if (_jmsXGroupID != null)
                            {
                                this.providerMessage.setStringProperty("JMSXGroupID", 
                                    _jmsXGroupID);
                            }
                        }
                    }
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "updateProviderMessageFromMQMD()", 
                            "Numeric value for MQMD.MsgFlags is MQMF_NONE", 
                            Integer.valueOf(msgFlags));
                    }
                }

                string putDate = this.mqmd.getPutDate();
                if (putDate != null)
                {
                    this.providerMessage.setStringProperty("JMS_IBM_PutDate", putDate);
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "updateProviderMessageFromMQMD()", 
                            "String value for MQMD.PutDate is null", null);
                    }
                }

                string putTime = this.mqmd.getPutTime();
                if (putTime != null)
                {
                    this.providerMessage.setStringProperty("JMS_IBM_PutTime", putTime);
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "updateProviderMessageFromMQMD()", 
                            "String value for MQMD.PutTime is null", null);
                    }
                }

                int putApplType = this.mqmd.getPutApplType();
                // A put application type of zero is not copied, so JMS_IBM_PutApplType is absent
                // rather than 0 for messages with no context.
                if (putApplType != /* MQAT_NO_CONTEXT */0)
                {
                    this.providerMessage.setIntProperty("JMS_IBM_PutApplType", putApplType);
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.data(this, "updateProviderMessageFromMQMD()", 
                            "Numeric value for MQMD.PutApplType is MQAT_NO_CONTEXT", 
                            Integer.valueOf(putApplType));
                    }
                }
            }
            catch (System.Exception caught)
            {
                // Only exceptions that map to java.lang.Exception are wrapped. Anything that maps
                // to null is rethrown unchanged.
                Exception ex = ByteCodeHelper.MapException<Exception>(caught, ByteCodeHelper.MapFlags.None);
                if (ex == null)
                {
                    throw;
                }

                if (Trace.isOn)
                {
                    Trace.catchBlock(this, className, 
                        "updateProviderMessageFromMQMD()", ex);
                }

                // Every failure from the field copies is reported as one JMSCMQ1000 exception,
                // with the cause attached as its linked exception.
                javax.jms.JMSException je = (javax.jms.JMSException)NLSServices.createException(
                    "JMSCMQ1000", null);
                je.setLinkedException(ex);

                if (Trace.isOn)
                {
                    Trace.throwing(this, className, 
                        "updateProviderMessageFromMQMD()", je);
                }

                throw je;
            }

            if (Trace.isOn)
            {
                Trace.exit(this, className, 
                    "updateProviderMessageFromMQMD()");
            }
        }

        /// <summary>
        /// The SCCS id is traced only if tracing is already on when the type is first initialised.
        /// </summary>
        static WMQMarshal()
        {
            if (Trace.isOn)
            {
                Trace.data(className, "static", "SCCS id", sccsid);
            }
        }
    }
}
