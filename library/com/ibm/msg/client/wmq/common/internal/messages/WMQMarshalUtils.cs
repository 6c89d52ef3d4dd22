/*
 * Moves message-descriptor (MQMD) fields between an MQMD and a provider message's JMS_IBM_MQMD_*
 * properties, and chooses the character set, encoding and reply-to style used when marshalling
 * message bodies. On receive, setMQMDPropsFromHeader copies descriptor fields into properties when
 * the destination enables reading. On send, overrideHeaderFromMQMDProps writes any such properties
 * back into the MQMD when writing is enabled, raising the MQMD version when needed. The static
 * constructor registers the "zrfp" setting in the PropertyStore once and caches its Boolean value,
 * which useInternalFormat then reads. Failures either become JMSExceptions built from NLS message
 * keys or are recorded through Trace.ffst, with a fallback value returned.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.jms;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using java.io;
using java.lang;
using java.util;

//WMQMarshalUtils
namespace com.ibm.msg.client.wmq.common.@internal.messages
{
    /// <summary>
    /// Abstract and holding only static members, so it is used through the class name rather than
    /// through instances.
    /// </summary>
    internal abstract class WMQMarshalUtils : java.lang.Object
    {
        /// <summary>
        /// Runs once, before the type is first used. The zrfp property is registered with a default
        /// of false before getBooleanPropertyObject reads it, so the lookup reads a registered
        /// property.
        /// </summary>
        static WMQMarshalUtils()
        {
            
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(typeof(com.ibm.msg.client.wmq.common.@internal.messages.WMQMarshalUtils).FullName, "static", "SCCS id", sccsid);
            }
            useInternalFormatPropertyValue = null;
            
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(typeof(com.ibm.msg.client.wmq.common.@internal.messages.WMQMarshalUtils).FullName, "static()");
            }
            com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(useInternalFormatPropertyName, false);
            
            useInternalFormatPropertyValue = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getBooleanPropertyObject(useInternalFormatPropertyName);
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(typeof(com.ibm.msg.client.wmq.common.@internal.messages.WMQMarshalUtils).FullName, "static()");
            }
        }

        internal WMQMarshalUtils()
        {
        }

        internal const string copyright_notice = "Licensed Materials - Property of Example Vendor Inc. (c) Copyright Example Vendor Inc. 2008, 2011 All Rights Reserved.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQMarshalUtils.java";
        internal const int CCSID_UTF8 = 1208;
        internal const string CHAR_SET_UTF8 = "UTF8";
        internal const long MQHEADER_ASCII = 5571313378871214080L;
        internal const long MQHEADER_EBCDIC = -3109515640373772288L;
        internal const long MQHEADER_MASK = -1099511627776L;
        internal const long MQRFH2_ASCII = 5571313732236222496L;
        internal const long MQRFH2_EBCDIC = -3109514705028104128L;
        internal const long MQSTR_ASCII = 5571325835654209568L;
        internal const long MQSTR_EBCDIC = -3109486074469007296L;

        private const string useInternalFormatPropertyName = "zrfp";

        /// <summary>
        /// Read once by the static constructor, so PropertyStore changes made after type
        /// initialization are not seen by useInternalFormat.
        /// </summary>
        private static java.lang.Boolean useInternalFormatPropertyValue;
        /// <summary>
        /// Returns true only when the cached zrfp setting is true and the owner's
        /// XMSC_WMQ_CONNECTION_MODE property equals 1. Any other mode, or a JMSException while
        /// reading the mode, gives false.
        /// </summary>
        [LineNumberTable(new byte[] {98, 108, 226, 70, 247, 69, 226, 61, 129, 194, 139, 98, 130, 162})]
        internal static bool useInternalFormat(WMQConsumerOwner c)
        {
            if(!useInternalFormatPropertyValue.booleanValue())
            {
                return false;
            }
            int cm;
            try
            {
                cm = c.getIntProperty("XMSC_WMQ_CONNECTION_MODE");
            }
            catch(JMSException)
            {
                return false;
            }
            switch (cm)
            {
                case 1:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Copies 27 descriptor fields of md into JMS_IBM_MQMD_* properties of msg, but only when
        /// the destination's mdReadEnabled property is true; otherwise msg is left untouched.
        /// MsgId, CorrelId, AccountingToken and GroupId are stored as object properties, the form
        /// that overrideHeaderFromMQMDProps reads back through objectAsByteArray.
        /// </summary>
        [LineNumberTable(new byte[] {
            161, 7, 103, 223, 2, 145, 103, 172, 103, 172, 103, 172, 103, 172, 104, 173, 104, 173, 104, 173, 104, 173, 
            104, 173, 104, 173, 104, 173, 104, 173, 104, 173, 104, 173, 104, 173, 104, 173, 104, 173, 104, 237, 
            69, 104, 173, 104, 173, 104, 173, 104, 173, 104, 173, 103, 177
        })]
        [Throws(new string[] {
            "javax.jms.JMSException"
        })]
        internal static void setMQMDPropsFromHeader(ProviderDestination dest, ProviderMessage msg, MQMD md)
        {
            const bool traceEnabled0 = true;
            if (Trace.isOn)
            {
                Trace.entry(typeof(WMQMarshalUtils).FullName, "setMQMDPropsFromHeader(ProviderDestination,ProviderMessage,MQMD)", new object[]
                {
                    dest,
                    msg,
                    md
                });
            }
            // traceEnabled0 is the constant true, so this simply tests that mdReadEnabled is set.
            if (dest.getBooleanProperty("mdReadEnabled") == traceEnabled0)
            {
                int report = md.getReport();
                msg.setIntProperty("JMS_IBM_MQMD_Report", report);
                int msgType = md.getMsgType();
                msg.setIntProperty("JMS_IBM_MQMD_MsgType", msgType);
                int expiry = md.getExpiry();
                msg.setIntProperty("JMS_IBM_MQMD_Expiry", expiry);
                int feedback = md.getFeedback();
                msg.setIntProperty("JMS_IBM_MQMD_Feedback", feedback);
                int encoding = md.getEncoding();
                msg.setIntProperty("JMS_IBM_MQMD_Encoding", encoding);
                int codedCharSetId = md.getCodedCharSetId();
                msg.setIntProperty("JMS_IBM_MQMD_CodedCharSetId", codedCharSetId);
                string format = md.getFormat();
                msg.setStringProperty("JMS_IBM_MQMD_Format", format);
                int priority = md.getPriority();
                msg.setIntProperty("JMS_IBM_MQMD_Priority", priority);
                int persistence = md.getPersistence();
                msg.setIntProperty("JMS_IBM_MQMD_Persistence", persistence);
                object msgIdBytes = md.getMsgId();
                msg.setObjectProperty("JMS_IBM_MQMD_MsgId", msgIdBytes);
                object correlIdBytes = md.getCorrelId();
                msg.setObjectProperty("JMS_IBM_MQMD_CorrelId", correlIdBytes);
                // BackoutCount is copied out here, but overrideHeaderFromMQMDProps has no matching
                // branch, so setting this property never changes an outgoing MQMD.
                int backoutCount = md.getBackoutCount();
                msg.setIntProperty("JMS_IBM_MQMD_BackoutCount", backoutCount);
                string replyToQ = md.getReplyToQ();
                msg.setStringProperty("JMS_IBM_MQMD_ReplyToQ", replyToQ);
                string replyToQMgr = md.getReplyToQMgr();
                msg.setStringProperty("JMS_IBM_MQMD_ReplyToQMgr", replyToQMgr);
                string userId = md.getUserIdentifier();
                msg.setStringProperty("JMS_IBM_MQMD_UserIdentifier", userId);
                object accountingTokenBytes = md.getAccountingToken();
                msg.setObjectProperty("JMS_IBM_MQMD_AccountingToken", accountingTokenBytes);
                string applIdentityData = md.getApplIdentityData();
                msg.setStringProperty("JMS_IBM_MQMD_ApplIdentityData", applIdentityData);
                int putApplType = md.getPutApplType();
                msg.setIntProperty("JMS_IBM_MQMD_PutApplType", putApplType);
                string putApplName = md.getPutApplName();
                msg.setStringProperty("JMS_IBM_MQMD_PutApplName", putApplName);
                string putDate = md.getPutDate();
                msg.setStringProperty("JMS_IBM_MQMD_PutDate", putDate);
                string putTime = md.getPutTime();
                msg.setStringProperty("JMS_IBM_MQMD_PutTime", putTime);
                string applOriginData = md.getApplOriginData();
                msg.setStringProperty("JMS_IBM_MQMD_ApplOriginData", applOriginData);
                object groupIdBytes = md.getGroupId();
                msg.setObjectProperty("JMS_IBM_MQMD_GroupId", groupIdBytes);
                int msgSeqNumber = md.getMsgSeqNumber();
                msg.setIntProperty("JMS_IBM_MQMD_MsgSeqNumber", msgSeqNumber);
                int offset = md.getOffset();
                msg.setIntProperty("JMS_IBM_MQMD_Offset", offset);
                int msgFlags = md.getMsgFlags();
                msg.setIntProperty("JMS_IBM_MQMD_MsgFlags", msgFlags);
                int originalLength = md.getOriginalLength();
                msg.setIntProperty("JMS_IBM_MQMD_OriginalLength", originalLength);
            }
            if (Trace.isOn)
            {
                Trace.exit(typeof(WMQMarshalUtils).FullName, "setMQMDPropsFromHeader(ProviderDestination,ProviderMessage,MQMD)");
            }
        }

        /// <summary>True when the message sets descriptor fields through JMS_IBM_MQMD_* properties.</summary>
        internal static bool suppliesMds(ProviderMessage msg)
        {
            return hasPropertyWithPrefix(msg, "JMS_IBM_MQMD_");
        }

        /// <summary>True when the message has properties under the prefixes the version 6 folders carry (JMS_IBM_, JMSX).</summary>
        internal static bool suppliesV6Prefixes(ProviderMessage msg)
        {
            // Any JMS_IBM_MQMD_ name also starts with JMS_IBM_, so whenever suppliesMds is true
            // this is true as well.
            return hasPropertyWithPrefix(msg, "JMS_IBM_") || hasPropertyWithPrefix(msg, "JMSX");
        }

        /// <summary>
        /// Scans property names in enumeration order with an ordinal, case-sensitive prefix test
        /// and stops at the first match. A message with no properties gives false, and a name such
        /// as jms_ibm_x does not match JMS_IBM_.
        /// </summary>
        private static bool hasPropertyWithPrefix(ProviderMessage msg, string prefix)
        {
            java.util.Enumeration names = msg.getPropertyNames();
            while (names.hasMoreElements())
            {
                if (((string)names.nextElement()).StartsWith(prefix, System.StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reports the connection's persistence-from-MQMD setting. A null owner or a null
        /// connection is not thrown as an error: it is recorded as an FFST carrying a probe id and
        /// the missing item, and true is returned as the fallback.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            161, 240, 99, 102, 113, 118, 162, 167, 99, 102, 113, 118, 162, 103
        })]
        internal static bool getPersistenceFromMD(WMQConsumerOwner cscheck)
        {
            if (cscheck == null)
            {
                var monitoringProperties = new HashMap();
                monitoringProperties.put("session", "<null>");
                Trace.ffst(typeof(WMQMarshalUtils).Name, "getPersistenceFromMD()", "XN00E001", monitoringProperties, null);
                return true;
            }
            WMQCommonConnection connection = cscheck.getConnection();
            if (connection == null)
            {
                var monitoringProperties2 = new HashMap();
                monitoringProperties2.put("connection", "<null>");
                Trace.ffst(typeof(WMQMarshalUtils).Name, "getPersistenceFromMD()", "XN00E002", monitoringProperties2, null);
                return true;
            }
            // The bool-to-int-and-back round trip returns exactly the connection's flag.
            int result = connection.getPersistenceFromMD()? 1:0;
            return result != 0;
        }

        /// <summary>
        /// Accepts only a byte[]. Any other type, and also null because the as cast then yields
        /// null, produces JMSCMQ1006 with the property name and the offending value as inserts.
        /// </summary>
        [Throws(new string[]
        {
            "javax.jms.JMSException"
        })]
        private static byte[] objectAsByteArray(string propertyName, object value)
        {
            byte[] bytes = value as byte[];
            if (bytes == null)
            {
                var inserts = new HashMap();
                inserts.put("XMSC_INSERT_PROPERTY", propertyName);
                inserts.put("XMSC_INSERT_VALUE", value);
                JMSException jmsEx = (JMSException)NLSServices.createException("JMSCMQ1006", inserts);
                throw jmsEx;
            }
            return bytes;
        }

        /// <summary>
        /// Always adds the completion code, reason and severity of the JMQI exception to info. The
        /// explanation, summary and user-response texts are added only when they are non-null.
        /// Existing entries under these keys are replaced by HashMap.put.
        /// </summary>
        internal static void addInfo(JmqiException ex, HashMap info)
        {
            info.put("COMPCODE", Integer.valueOf(ex.getCompCode()));
            info.put("REASON", Integer.valueOf(ex.getReason()));
            string text = ex.getWmqMsgExplanation();
            if (text != null)
            {
                info.put("MSGEXPLANATION", text);
            }
            text = ex.getWmqMsgSummary();
            if (text != null)
            {
                info.put("MSGSUMMARY", text);
            }
            text = ex.getWmqMsgUserResponse();
            if (text != null)
            {
                info.put("MSGUSERRESPONSE", text);
            }
            info.put("MSGSEVERITY", Integer.valueOf(ex.getWmqMsgSeverity()));
        }

        /// <summary>
        /// Reverse of setMQMDPropsFromHeader, used for sending. When the destination's
        /// mdWriteEnabled property is true, each JMS_IBM_MQMD_* property present on msg overwrites
        /// the matching md field, and absent ones leave that field as it was. Byte-array fields
        /// pass through objectAsByteArray, so a value that is not a byte[] stops the copy with a
        /// JMSException after earlier fields have already been written into md.
        /// </summary>
        [Throws(new string[]
        {
            "javax.jms.JMSException"
        })]
        internal static void overrideHeaderFromMQMDProps(ProviderDestination dest, ProviderMessage msg, MQMD md)
        {
            if (Trace.isOn)
            {
                Trace.entry(typeof(WMQMarshalUtils).FullName, "overrideHeaderFromMQMDProps(ProviderDestination,ProviderMessage,MQMD)", new object[]
                {
                    dest,
                    msg,
                    md
                });
            }
            if (dest.getBooleanProperty("mdWriteEnabled"))
            {
                JmsReadablePropertyContext props = msg;
                // Set by any of the five fields below whose presence requires a version-2
                // descriptor: GroupId, MsgSeqNumber, Offset, MsgFlags and OriginalLength.
                bool needsVersion2 = false;
                if (props.propertyExists("JMS_IBM_MQMD_Report"))
                {
                    md.setReport(props.getIntProperty("JMS_IBM_MQMD_Report"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_MsgType"))
                {
                    md.setMsgType(props.getIntProperty("JMS_IBM_MQMD_MsgType"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_Expiry"))
                {
                    md.setExpiry(props.getIntProperty("JMS_IBM_MQMD_Expiry"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_Feedback"))
                {
                    md.setFeedback(props.getIntProperty("JMS_IBM_MQMD_Feedback"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_Encoding"))
                {
                    md.setEncoding(props.getIntProperty("JMS_IBM_MQMD_Encoding"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_CodedCharSetId"))
                {
                    md.setCodedCharSetId(props.getIntProperty("JMS_IBM_MQMD_CodedCharSetId"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_Format"))
                {
                    md.setFormat(props.getStringProperty("JMS_IBM_MQMD_Format"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_Priority"))
                {
                    md.setPriority(props.getIntProperty("JMS_IBM_MQMD_Priority"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_Persistence"))
                {
                    md.setPersistence(props.getIntProperty("JMS_IBM_MQMD_Persistence"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_MsgId"))
                {
                    md.setMsgId(objectAsByteArray("JMS_IBM_MQMD_MsgId", props.getObjectProperty("JMS_IBM_MQMD_MsgId")));
                }
                if (props.propertyExists("JMS_IBM_MQMD_CorrelId"))
                {
                    md.setCorrelId(objectAsByteArray("JMS_IBM_MQMD_CorrelId", props.getObjectProperty("JMS_IBM_MQMD_CorrelId")));
                }
                if (props.propertyExists("JMS_IBM_MQMD_ReplyToQ"))
                {
                    md.setReplyToQ(props.getStringProperty("JMS_IBM_MQMD_ReplyToQ"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_ReplyToQMgr"))
                {
                    md.setReplyToQMgr(props.getStringProperty("JMS_IBM_MQMD_ReplyToQMgr"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_UserIdentifier"))
                {
                    md.setUserIdentifier(props.getStringProperty("JMS_IBM_MQMD_UserIdentifier"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_AccountingToken"))
                {
                    md.setAccountingToken(objectAsByteArray("JMS_IBM_MQMD_AccountingToken", props.getObjectProperty("JMS_IBM_MQMD_AccountingToken")));
                }
                if (props.propertyExists("JMS_IBM_MQMD_ApplIdentityData"))
                {
                    md.setApplIdentityData(props.getStringProperty("JMS_IBM_MQMD_ApplIdentityData"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_PutApplType"))
                {
                    md.setPutApplType(props.getIntProperty("JMS_IBM_MQMD_PutApplType"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_PutApplName"))
                {
                    md.setPutApplName(props.getStringProperty("JMS_IBM_MQMD_PutApplName"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_PutDate"))
                {
                    md.setPutDate(props.getStringProperty("JMS_IBM_MQMD_PutDate"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_PutTime"))
                {
                    md.setPutTime(props.getStringProperty("JMS_IBM_MQMD_PutTime"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_ApplOriginData"))
                {
                    md.setApplOriginData(props.getStringProperty("JMS_IBM_MQMD_ApplOriginData"));
                }
                if (props.propertyExists("JMS_IBM_MQMD_GroupId"))
                {
                    md.setGroupId(objectAsByteArray("JMS_IBM_MQMD_GroupId", props.getObjectProperty("JMS_IBM_MQMD_GroupId")));
                    needsVersion2 = true;
                }
                if (props.propertyExists("JMS_IBM_MQMD_MsgSeqNumber"))
                {
                    md.setMsgSeqNumber(props.getIntProperty("JMS_IBM_MQMD_MsgSeqNumber"));
                    needsVersion2 = true;
                }
                if (props.propertyExists("JMS_IBM_MQMD_Offset"))
                {
                    md.setOffset(props.getIntProperty("JMS_IBM_MQMD_Offset"));
                    needsVersion2 = true;
                }
                if (props.propertyExists("JMS_IBM_MQMD_MsgFlags"))
                {
                    md.setMsgFlags(props.getIntProperty("JMS_IBM_MQMD_MsgFlags"));
                    needsVersion2 = true;
                }
                if (props.propertyExists("JMS_IBM_MQMD_OriginalLength"))
                {
                    md.setOriginalLength(props.getIntProperty("JMS_IBM_MQMD_OriginalLength"));
                    needsVersion2 = true;
                }
                // Only a version-1 descriptor is raised. For example, a message carrying just
                // JMS_IBM_MQMD_Offset on a version-1 MQMD leaves with version 2, while any other
                // version is kept as it is even when needsVersion2 is true.
                if (md.getVersion() == 1 && needsVersion2)
                {
                    md.setVersion(2);
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(typeof(WMQMarshalUtils).FullName, "overrideHeaderFromMQMDProps(ProviderDestination,ProviderMessage,MQMD)");
            }
        }
        
        /// <summary>
        /// Asks the session's connection handle for its CCSID. A JmqiException from either getHconn
        /// or getCcsid is not rethrown; it is recorded as an FFST with the handle and the details
        /// from addInfo, and 0 is returned. A 0 result can therefore mean that the lookup failed.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            161, 185, 103, 185, 98, 130, 103, 249, 75, 226, 55, 97, 103, 176, 103, 110,
            104, 152, 103, 181
        })]
        internal static int getQueueManagerCcsid(WMQCommonSession session)
        {
            if (Trace.isOn)
            {
                Trace.entry(typeof(WMQMarshalUtils).FullName, "getQueueManagerCcsid(WMQCommonSession)", new object[]
			{
				session
			});
            }
            int ccsid = 0;
            // Declared outside the try so the catch block can report the handle, which is still
            // null if getHconn itself threw.
            Hconn hConn = null;
            try
            {
                hConn = session.getHconn();
                ccsid = hConn.getCcsid();
            }
            catch (JmqiException ex)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(typeof(WMQMarshalUtils).FullName, "getQueueManagerCcsid(WMQCommonSession)", ex);
                }
                HashMap monitorProperties = new HashMap();
			    monitorProperties.put("HConn", hConn);
			    addInfo(ex, monitorProperties);
			    // The method-name argument of this FFST carries JmqiTools.getExSumm(ex) rather
			    // than this method's name.
			    Trace.ffst(typeof(WMQMarshalUtils).Name, JmqiTools.getExSumm(ex), "XM008001", monitorProperties, null);
            }
            if (Trace.isOn)
		    {
                Trace.exit(typeof(WMQMarshalUtils).FullName, "getQueueManagerCcsid(WMQCommonSession)", ccsid);
		    }
            return ccsid;
        }

        /// <summary>
        /// Never returns normally: it always throws JMSCMQ1046 with the value prefixed, so 500
        /// gives the insert ccsid:500.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            161, 221, 102, 127, 12, 113
        })]
        [Throws(new string[]
        {
            "javax.jms.JMSException"
        })]
        internal static void throwBadCcsidException(int ccsid)
        {
            var inserts = new HashMap();
            inserts.put("CCSID", "ccsid:" + Integer.toString(ccsid));
		    JMSException jmsEx = (JMSException)NLSServices.createException("JMSCMQ1046", inserts);
		    throw jmsEx;
        }
        /// <summary>
        /// Maps the replyToStyle setting read from the PropertyStore to a style number. RFH2 in any
        /// letter case gives 2, while MQMD, any other text or an absent setting gives 1. For
        /// example, rfh2 yields 2 and Rfh yields 1.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            162, 11, 103, 175, 130, 107, 99, 109, 98, 98, 109, 98, 130, 194, 103, 181
        })]
        internal static int getDefaultReplyToStyle()
        {
            if (Trace.isOn)
			{
				Trace.entry(typeof(WMQMarshalUtils).FullName, "getDefaultReplyToStyle()");
			}
			int rTS = 1;
			string pV = PropertyStore.getStringProperty("com.ibm.mq.jms.replyToStyle");
			if (pV != null)
			{
				if (pV.Equals("MQMD", StringComparison.OrdinalIgnoreCase))
				{
					rTS = 1;
				}
				else if (pV.Equals("RFH2", StringComparison.OrdinalIgnoreCase))
				{
					rTS = 2;
				}
				else
				{
					rTS = 1;
				}
            }
            if (Trace.isOn)
			{
				Trace.exit(typeof(WMQMarshalUtils).FullName, "getDefaultReplyToStyle()", rTS);
			}
			return rTS;
        }
        /// <summary>
        /// Chooses the body CCSID. A JMS_IBM_Character_Set property on the message wins over the
        /// destination's CCSID property. A result of 0 from either path is turned into a JMSCMQ1006
        /// exception instead of being returned.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            161, 247, 103, 175, 130, 99, 109, 98, 99, 151, 130, 109, 130, 109, 98, 130,
            194, 103, 181
        })]
        [Throws(new string[]
        {
            "javax.jms.JMSException"
        })]
        internal static int calculateMessageBodyCcsid(JmqiEnvironment env, WMQDestination dest, WMQMessage msg)
        {
            if (Trace.isOn)
            {
                Trace.entry(typeof(WMQMarshalUtils).FullName, "calculateMessageBodyCcsid(JmqiEnvironment,WMQDestination,WMQMessage)", new object[]
                {
                    env,
                    dest,
                    msg
                });
            }
            int ccsid = 0;
            string overridecs = null;
            // Presence is decided by a non-null string value here, unlike
            // calculateMessageBodyEncoding, which uses propertyExists.
            if (((WMQMessageProps) msg).getStringProperty("JMS_IBM_Character_Set") != null)
            {
                overridecs = ((WMQMessageProps) msg).getStringProperty("JMS_IBM_Character_Set");
                // The text is first looked up as a code page name; only when that lookup returns
                // null is it parsed as a number.
                JmqiCodepage cp = JmqiCodepage.getJmqiCodepage(env, overridecs);
                if (cp != null)
                {
                    ccsid = cp.ccsid;
                }
                else
                {
                    try
                    {
                        // A positive number such as 500 becomes the CCSID. Zero, a negative value
                        // or non-numeric text leaves ccsid at 0, which the check below rejects.
                        int i = Integer.parseInt(overridecs);
                        if (i > 0)
                        {
                            ccsid = i;
                        }
                    }
                    catch (NumberFormatException ex)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(typeof(WMQMarshalUtils).FullName, "calculateMessageBodyCcsid(JmqiEnvironment,WMQDestination,WMQMessage)", ex);
                        }
                        if (Trace.isOn)
                        {
                            Trace.data("WMQMarshalUtils", "calculateMessageBodyCcsid()", "Character set name unrecognised - got a number format exception when attemtping to interpret as a ccsid, returning default", null);
                        }
                    }
                }
            }
            else
            {
                // Used only when the message has no character-set override. A destination CCSID of
                // 0 is also rejected below, and the value insert is then null because overridecs
                // stays null.
                ccsid = dest.getIntProperty("CCSID");
            }
            if (ccsid == 0)
            {
                var inserts = new HashMap();
                inserts.put("XMSC_INSERT_PROPERTY", "JMS_IBM_Character_Set");
                inserts.put("XMSC_INSERT_VALUE", overridecs);
                JMSException jmsEx = (JMSException)NLSServices.createException("JMSCMQ1006", inserts);
                if (Trace.isOn)
                {
                    Trace.throwing(typeof(WMQMarshalUtils).FullName, "calculateMessageBodyCcsid(JmqiEnvironment,WMQDestination,WMQMessage)", jmsEx);
                    Trace.exit(typeof(WMQMarshalUtils).FullName, "calculateMessageBodyCcsid(JmqiEnvironment,WMQDestination,WMQMessage)", jmsEx, 1);
                }
                throw jmsEx;
            }
            if (Trace.isOn)
            {
                Trace.exit(typeof(WMQMarshalUtils).FullName, "calculateMessageBodyCcsid(JmqiEnvironment,WMQDestination,WMQMessage)", ccsid, 2);
            }
            return ccsid;
        }
        /// <summary>
        /// Uses the message's JMS_IBM_Encoding whenever that property exists, even when its value
        /// is 0. Otherwise it uses the destination's encoding property, where 0 is replaced by 273.
        /// Unlike calculateMessageBodyCcsid, it never rejects a value.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            162, 127, 103, 221, 130, 109, 108, 99, 140, 198, 103, 181
        })]
        [Throws(new string[]
        {
            "javax.jms.JMSException"
        })]
        internal static int calculateMessageBodyEncoding(WMQDestination dest, WMQMessage msg)
        {
            if (Trace.isOn)
            {
                Trace.entry(typeof(WMQMarshalUtils).FullName, "calculateMessageBodyEncoding(WMQDestination,WMQMessage)", new object[]
                {
                    dest,
                    msg
                });
            }
            int encoding = 0;
            if (((WMQMessageProps) msg).propertyExists("JMS_IBM_Encoding"))
            {
                encoding = ((WMQMessageProps) msg).getIntProperty("JMS_IBM_Encoding");
            }
            else
            {
                encoding = dest.getIntProperty("encoding");
                if (encoding == 0)
                {
                    encoding = 273;
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(typeof(WMQMarshalUtils).FullName, "calculateMessageBodyEncoding(WMQDestination,WMQMessage)", encoding);
            }
            return encoding;
        }
    }
}
