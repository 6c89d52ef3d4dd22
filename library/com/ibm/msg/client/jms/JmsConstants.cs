/*
 * Defines the shared constants for the JMS client layer. These are provider package names with
 * matching numeric connection-type codes, and string keys for connection, destination, capability
 * and message properties. It also holds standard and vendor message header names, admin-object bit
 * values, and sentinel and enumerated int settings for delivery, priority, time to live and
 * acknowledgement. There are no methods and no mutable state apart from the providerNames array,
 * and that array is shared by reference with the nested __Fields class. __Fields repeats every
 * value as a literal, so a value changed in one place must be changed in the other as well.
 */
namespace com.ibm.msg.client.jms
{
    using System;
    using IKVM.Attributes;
    using ikvm.lang;
    
    
    /// <summary>
    /// A constants-only interface with nothing to implement; callers reach each value through the
    /// type name, for example JmsConstants.CT_WMQ. Every const here is copied into each calling
    /// assembly when that assembly is compiled, so changing a value has no effect on callers until
    /// they are rebuilt.
    /// </summary>
    public interface JmsConstants
    {
        
        /// <summary>
        /// Plain string data, repeated word for word in __Fields; nothing in this file reads or
        /// parses it.
        /// </summary>
        public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
            "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted " +
            "Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract " +
            "with IBM Corp.";
        
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg" +
            ".client.jms/src/com/ibm/msg/client/jms/JmsConstants.java";
        
        /// <summary>
        /// The value is the fixed text COMPONENT_VRMF, not a numeric version, and it is identical
        /// to the copy in __Fields.
        /// </summary>
        public const string PROVIDER_VRMF = "COMPONENT_VRMF";
        
        /// <summary>
        /// The five provider names below are dotted package-style strings. Each one is paired with
        /// a CT_ code only by its position in providerNames, not by any field that links the two.
        /// </summary>
        public const string WMQ_PROVIDER = "com.ibm.msg.client.wmq";
        
        public const string MQTT_PROVIDER = "com.ibm.msg.client.mqtt";
        
        public const string RTT_PROVIDER = "com.ibm.msg.client.rtt";
        
        public const string WPM_PROVIDER = "com.ibm.msg.client.wpm";
        
        public const string TRT_PROVIDER = "com.ibm.msg.client.tempore";
        
        /// <summary>
        /// Indexed by CT_ code, so the element order must match the codes exactly. Trace:
        /// providerNames[CT_MQTT] is providerNames[4], which is MQTT_PROVIDER, and
        /// providerNames[CT_TRT] is providerNames[5], which is TRT_PROVIDER. Slot 0 holds an empty
        /// string so that the codes can start at 1. The array has six elements, so valid indices
        /// run from 0 to 5. Readonly only stops the field from being reassigned; the elements can
        /// still be overwritten, and __Fields holds this same array object.
        /// </summary>
        public static readonly string[] providerNames = new string[] { "", WMQ_PROVIDER, RTT_PROVIDER, WPM_PROVIDER, MQTT_PROVIDER, TRT_PROVIDER };
        
        /// <summary>
        /// -1 is not a valid index into providerNames, so in C# providerNames[CT_UNKNOWN_PROVIDER]
        /// throws IndexOutOfRangeException. Check for this code before using any code as an index.
        /// </summary>
        public const int CT_UNKNOWN_PROVIDER = -1;
        
        /// <summary>
        /// The codes 1 to 5 are contiguous and each equals its provider's array position. A new
        /// provider would need the next code, 6, and its name appended as the seventh element of
        /// providerNames.
        /// </summary>
        public const int CT_WMQ = 1;
        
        public const int CT_RTT = 2;
        
        public const int CT_WPM = 3;
        
        public const int CT_MQTT = 4;
        
        public const int CT_TRT = 5;
        
        /// <summary>
        /// These two strings differ only in their last segment. Like the provider names above, they
        /// are dotted package-style values rather than XMSC_ keys.
        /// </summary>
        public const string J2SE_COMMONSERVICE = "com.ibm.msg.client.commonservices.j2se";
        
        public const string J2ME_COMMONSERVICE = "com.ibm.msg.client.commonservices.j2me";
        
        /// <summary>
        /// This is a property key; the short values that follow are the bit values defined
        /// alongside it.
        /// </summary>
        public const string ADMIN_OBJECT_TYPE = "XMSC_ADMIN_OBJECT_TYPE";
        
        /// <summary>
        /// Each value from here to ADMIN_RRS is a distinct single bit: 16, 32, 64, 128 and 256.
        /// None of them overlaps another, and all fit in a short.
        /// </summary>
        public const short ADMIN_CONNECTION_FACTORY = 16;
        
        public const short ADMIN_DESTINATION = 32;
        
        public const short ADMIN_XA = 64;
        
        public const short ADMIN_TEMPORARY = 128;
        
        public const short ADMIN_RRS = 256;
        
        /// <summary>
        /// The domain values 1, 2 and 4 occupy the low bits, below 16, so they never collide with
        /// the object-kind bits above. Example: ADMIN_DESTINATION | ADMIN_TOPIC_DOMAIN gives 34.
        /// Then 34 &amp; 32 is nonzero and 34 &amp; 2 is nonzero, which recovers both parts. In C#,
        /// | on two shorts yields an int, so the result needs a cast to short if it is stored back
        /// as a short.
        /// </summary>
        public const short ADMIN_QUEUE_DOMAIN = 1;
        
        public const short ADMIN_TOPIC_DOMAIN = 2;
        
        public const short ADMIN_CROSS_DOMAIN = 4;
        
        /// <summary>
        /// This is the property key whose values are the ints defined just below.
        /// </summary>
        public const string ASYNC_EXCEPTIONS = "XMSC_ASYNC_EXCEPTIONS";
        
        /// <summary>
        /// -1 has every bit set, so -1 &amp; ASYNC_EXCEPTIONS_CONNECTIONBROKEN equals 1. A test for
        /// the connection-broken bit therefore also succeeds when the value is ALL.
        /// </summary>
        public const int ASYNC_EXCEPTIONS_ALL = -1;
        
        public const int ASYNC_EXCEPTIONS_CONNECTIONBROKEN = 1;
        
        /// <summary>
        /// Equal to ASYNC_EXCEPTIONS_ALL, so code comparing the two values cannot tell a default
        /// setting from an explicit request for all exceptions.
        /// </summary>
        public const int ASYNC_EXCEPTIONS_DEFAULT = -1;
        
        /// <summary>
        /// Capability keys all share the XMSC_CAPABILITY_ prefix. The suffix after the prefix
        /// matches the constant name in each case.
        /// </summary>
        public const string CAPABILITY_TRANSACTIONS_XA = "XMSC_CAPABILITY_TRANSACTIONS_XA";
        
        public const string CAPABILITY_TRANSACTIONS_LOCAL = "XMSC_CAPABILITY_TRANSACTIONS_LOCAL";
        
        public const string CAPABILITY_ASF = "XMSC_CAPABILITY_ASF";
        
        public const string CAPABILITY_POINT_TO_POINT = "XMSC_CAPABILITY_POINT_TO_POINT";
        
        public const string CAPABILITY_PUBLISH_SUBSCRIBE = "XMSC_CAPABILITY_PUBLISH_SUBSCRIBE";
        
        public const string CAPABILITY_USERNAME_PASSWORD = "XMSC_CAPABILITY_USERNAME_PASSWORD";
        
        /// <summary>
        /// These are two separate keys with different strings. A lookup using one will not find a
        /// value stored under the other.
        /// </summary>
        public const string CONNECTION_TYPE = "XMSC_CONNECTION_TYPE";
        
        public const string CONNECTION_TYPE_NAME = "XMSC_CONNECTION_TYPE_NAME";
        
        /// <summary>
        /// These constants are key names only. They hold no user or password values themselves.
        /// </summary>
        public const string USERID = "XMSC_USERID";
        
        public const string PASSWORD = "XMSC_PASSWORD";
        
        public const string CLIENT_ID = "XMSC_CLIENT_ID";
        
        /// <summary>
        /// The JMS_* version keys and the plain version keys further down are separate strings. For
        /// example, XMSC_JMS_VERSION and XMSC_VERSION name different entries.
        /// </summary>
        public const string JMS_MAJOR_VERSION = "XMSC_JMS_MAJOR_VERSION";
        
        public const string JMS_MINOR_VERSION = "XMSC_JMS_MINOR_VERSION";
        
        public const string JMS_VERSION = "XMSC_JMS_VERSION";
        
        public const string PROVIDER_NAME = "XMSC_PROVIDER_NAME";
        
        public const string MAJOR_VERSION = "XMSC_MAJOR_VERSION";
        
        public const string MINOR_VERSION = "XMSC_MINOR_VERSION";
        
        public const string VERSION = "XMSC_VERSION";
        
        /// <summary>
        /// These three keys are lower camel case with no XMSC_ prefix, unlike the keys around them.
        /// Any lookup must use exactly this spelling.
        /// </summary>
        public const string TIME_TO_LIVE = "timeToLive";
        
        public const string DELIVERY_MODE = "deliveryMode";
        
        public const string PRIORITY = "priority";
        
        /// <summary>
        /// These four keys all carry the XMSC_ prefix like most keys in this file.
        /// </summary>
        public const string DESTINATION_NAME = "XMSC_DESTINATION_NAME";
        
        public const string DISABLE_MSG_ID = "XMSC_DISABLE_MSG_ID";
        
        public const string DISABLE_MSG_TS = "XMSC_DISABLE_MSG_TS";
        
        public const string NOLOCAL = "XMSC_NOLOCAL";
        
        /// <summary>
        /// These are the standard JMS message header names, held as plain strings. Case and
        /// spelling must match the header names exactly.
        /// </summary>
        public const string JMS_DESTINATION = "JMSDestination";
        
        public const string JMS_DELIVERY_MODE = "JMSDeliveryMode";
        
        public const string JMS_EXPIRATION = "JMSExpiration";
        
        public const string JMS_PRIORITY = "JMSPriority";
        
        public const string JMS_MESSAGEID = "JMSMessageID";
        
        public const string JMS_TIMESTAMP = "JMSTimestamp";
        
        public const string JMS_CORRELATIONID = "JMSCorrelationID";
        
        public const string JMS_REPLYTO = "JMSReplyTo";
        
        public const string JMS_TYPE = "JMSType";
        
        public const string JMS_REDELIVERED = "JMSRedelivered";
        
        /// <summary>
        /// These are the JMS-defined JMSX property names; they are held here as strings.
        /// </summary>
        public const string JMSX_USERID = "JMSXUserID";
        
        public const string JMSX_APPID = "JMSXAppID";
        
        public const string JMSX_DELIVERY_COUNT = "JMSXDeliveryCount";
        
        public const string JMSX_GROUPID = "JMSXGroupID";
        
        public const string JMSX_GROUPSEQ = "JMSXGroupSeq";
        
        public const string JMSX_STATE = "JMSXState";
        
        public const string JMSX_PRODUCER_TXID = "JMSXProducerTXID";
        
        public const string JMSX_CONSUMER_TXID = "JMSXConsumerTXID";
        
        public const string JMSX_RCV_TIMESTAMP = "JMSXRcvTimestamp";
        
        /// <summary>
        /// The report option keys all begin with JMS_IBM_Report_, followed by the option in mixed
        /// case.
        /// </summary>
        public const string JMS_IBM_REPORT_EXCEPTION = "JMS_IBM_Report_Exception";
        
        public const string JMS_IBM_REPORT_EXPIRATION = "JMS_IBM_Report_Expiration";
        
        public const string JMS_IBM_REPORT_COA = "JMS_IBM_Report_COA";
        
        public const string JMS_IBM_REPORT_COD = "JMS_IBM_Report_COD";
        
        public const string JMS_IBM_REPORT_NAN = "JMS_IBM_Report_NAN";
        
        public const string JMS_IBM_REPORT_PAN = "JMS_IBM_Report_PAN";
        
        public const string JMS_IBM_REPORT_PASS_MSG_ID = "JMS_IBM_Report_Pass_Msg_ID";
        
        public const string JMS_IBM_REPORT_PASS_CORREL_ID = "JMS_IBM_Report_Pass_Correl_ID";
        
        public const string JMS_IBM_REPORT_DISCARD_MSG = "JMS_IBM_Report_Discard_Msg";
        
        /// <summary>
        /// In these vendor property names the part after JMS_IBM_ is mixed case, while the constant
        /// names are upper case.
        /// </summary>
        public const string JMS_IBM_MSGTYPE = "JMS_IBM_MsgType";
        
        public const string JMS_IBM_FEEDBACK = "JMS_IBM_Feedback";
        
        public const string JMS_IBM_FORMAT = "JMS_IBM_Format";
        
        public const string JMS_IBM_PUTAPPLTYPE = "JMS_IBM_PutApplType";
        
        public const string JMS_IBM_ENCODING = "JMS_IBM_Encoding";
        
        public const string JMS_IBM_CHARACTER_SET = "JMS_IBM_Character_Set";
        
        public const string JMS_IBM_PUTDATE = "JMS_IBM_PutDate";
        
        public const string JMS_IBM_PUTTIME = "JMS_IBM_PutTime";
        
        public const string JMS_IBM_LAST_MSG_IN_GROUP = "JMS_IBM_Last_Msg_In_Group";
        
        /// <summary>
        /// [Obsolete] makes the compiler warn wherever this member is referenced through
        /// JmsConstants. The copy in __Fields has no such attribute, so references through it raise
        /// no warning.
        /// </summary>
        [Obsolete()]
        public const string JMS_IBM_ARM_CORRELATOR = "JMS_IBM_ArmCorrelator";
        
        /// <summary>
        /// This value and the next use prefixes and spellings that differ from the correlator
        /// above. Each one is a distinct string, so the three are not interchangeable as keys.
        /// </summary>
        public const string JMS_TOG_ARM_CORRELATOR = "JMS_TOG_ARM_Correlator";
        
        public const string JMS_IBM_WAS_RM_CORRELATOR = "JMS_IBM_RMCorrelator";
        
        public const string JMS_IBM_CONNECTIONID = "JMS_IBM_ConnectionID";
        
        /// <summary>
        /// RETAIN_PUBLICATION further down defines the value 1, declared in the same file as this
        /// key.
        /// </summary>
        public const string JMS_IBM_RETAIN = "JMS_IBM_Retain";
        
        /// <summary>
        /// There is one key per descriptor field, each formed as JMS_IBM_MQMD_ plus the field name
        /// in mixed case. Spelling differences from the shorter JMS_IBM_ keys above, such as
        /// MsgType and PutApplType, mean the two sets of names never match each other.
        /// </summary>
        public const string JMS_IBM_MQMD_REPORT = "JMS_IBM_MQMD_Report";
        
        public const string JMS_IBM_MQMD_MSGTYPE = "JMS_IBM_MQMD_MsgType";
        
        public const string JMS_IBM_MQMD_EXPIRY = "JMS_IBM_MQMD_Expiry";
        
        public const string JMS_IBM_MQMD_FEEDBACK = "JMS_IBM_MQMD_Feedback";
        
        public const string JMS_IBM_MQMD_ENCODING = "JMS_IBM_MQMD_Encoding";
        
        public const string JMS_IBM_MQMD_CODEDCHARSETID = "JMS_IBM_MQMD_CodedCharSetId";
        
        public const string JMS_IBM_MQMD_FORMAT = "JMS_IBM_MQMD_Format";
        
        public const string JMS_IBM_MQMD_PRIORITY = "JMS_IBM_MQMD_Priority";
        
        public const string JMS_IBM_MQMD_PERSISTENCE = "JMS_IBM_MQMD_Persistence";
        
        public const string JMS_IBM_MQMD_MSGID = "JMS_IBM_MQMD_MsgId";
        
        public const string JMS_IBM_MQMD_CORRELID = "JMS_IBM_MQMD_CorrelId";
        
        public const string JMS_IBM_MQMD_BACKOUTCOUNT = "JMS_IBM_MQMD_BackoutCount";
        
        public const string JMS_IBM_MQMD_REPLYTOQ = "JMS_IBM_MQMD_ReplyToQ";
        
        public const string JMS_IBM_MQMD_REPLYTOQMGR = "JMS_IBM_MQMD_ReplyToQMgr";
        
        public const string JMS_IBM_MQMD_USERIDENTIFIER = "JMS_IBM_MQMD_UserIdentifier";
        
        public const string JMS_IBM_MQMD_ACCOUNTINGTOKEN = "JMS_IBM_MQMD_AccountingToken";
        
        public const string JMS_IBM_MQMD_APPLIDENTITYDATA = "JMS_IBM_MQMD_ApplIdentityData";
        
        public const string JMS_IBM_MQMD_PUTAPPLTYPE = "JMS_IBM_MQMD_PutApplType";
        
        public const string JMS_IBM_MQMD_PUTAPPLNAME = "JMS_IBM_MQMD_PutApplName";
        
        public const string JMS_IBM_MQMD_PUTDATE = "JMS_IBM_MQMD_PutDate";
        
        public const string JMS_IBM_MQMD_PUTTIME = "JMS_IBM_MQMD_PutTime";
        
        public const string JMS_IBM_MQMD_APPLORIGINDATA = "JMS_IBM_MQMD_ApplOriginData";
        
        public const string JMS_IBM_MQMD_GROUPID = "JMS_IBM_MQMD_GroupId";
        
        public const string JMS_IBM_MQMD_MSGSEQNUMBER = "JMS_IBM_MQMD_MsgSeqNumber";
        
        public const string JMS_IBM_MQMD_OFFSET = "JMS_IBM_MQMD_Offset";
        
        public const string JMS_IBM_MQMD_MSGFLAGS = "JMS_IBM_MQMD_MsgFlags";
        
        public const string JMS_IBM_MQMD_ORIGINALLENGTH = "JMS_IBM_MQMD_OriginalLength";
        
        /// <summary>
        /// These keys sit beside the int values SESSION_TRANSACTED through DUPS_OK_ACKNOWLEDGE
        /// defined below.
        /// </summary>
        public const string ACKNOWLEDGE_MODE = "XMSC_ACKNOWLEDGE_MODE";
        
        public const string TRANSACTED = "XMSC_TRANSACTED";
        
        /// <summary>
        /// These are coded character set numbers named for the encodings they identify. The numbers
        /// are neither contiguous nor in size order: 1208, 1202 and 1234.
        /// </summary>
        public const int CCSID_UTF8 = 1208;
        
        public const int CCSID_UTF16 = 1202;
        
        public const int CCSID_UTF32 = 1234;
        
        /// <summary>
        /// The two negative values are sentinels kept apart from the real modes 1 and 2. The
        /// persistent and non-persistent values are the same numbers the JMS API uses for its
        /// delivery modes.
        /// </summary>
        public const int DELIVERY_AS_APP = -2;
        
        public const int DELIVERY_AS_DEST = -1;
        
        public const int DELIVERY_NOT_PERSISTENT = 1;
        
        public const int DELIVERY_PERSISTENT = 2;
        
        /// <summary>
        /// A single value of 1 is defined here; it is declared alongside the JMS_IBM_RETAIN key
        /// above.
        /// </summary>
        public const int RETAIN_PUBLICATION = 1;
        
        /// <summary>
        /// Zero is the unlimited case, so a positive value is needed for any finite time to live.
        /// Unlike delivery and priority, there is no AS_DEST value, only AS_APP at -2.
        /// </summary>
        public const int TIME_TO_LIVE_UNLIMITED = 0;
        
        public const int TIME_TO_LIVE_AS_APP = -2;
        
        /// <summary>
        /// This uses the same sentinel pair as delivery mode, -1 for AS_DEST and -2 for AS_APP.
        /// That keeps both values outside the non-negative range that real priorities use.
        /// </summary>
        public const int PRIORITY_AS_DEST = -1;
        
        public const int PRIORITY_AS_APP = -2;
        
        /// <summary>
        /// The values 0 to 3 match the JMS session acknowledgement modes. Zero, the transacted
        /// case, is distinct from the three real acknowledgement modes.
        /// </summary>
        public const int SESSION_TRANSACTED = 0;
        
        public const int AUTO_ACKNOWLEDGE = 1;
        
        public const int CLIENT_ACKNOWLEDGE = 2;
        
        public const int DUPS_OK_ACKNOWLEDGE = 3;
        
        /// <summary>
        /// Every key in this block begins with XMSC_INSERT_, except OBJECT_IDENTITY.
        /// </summary>
        public const string INSERT_EXCEPTION = "XMSC_INSERT_EXCEPTION";
        
        public const string INSERT_METHOD = "XMSC_INSERT_METHOD";
        
        public const string INSERT_OBJECT = "XMSC_INSERT_OBJECT";
        
        public const string INSERT_BATCH_SIZE = "XMSC_INSERT_BATCH_SIZE";
        
        public const string INSERT_SESSION = "XMSC_INSERT_SESSION";
        
        public const string INSERT_NAME = "XMSC_INSERT_NAME";
        
        public const string INSERT_VALUE = "XMSC_INSERT_VALUE";
        
        public const string INSERT_PROPERTY = "XMSC_INSERT_PROPERTY";
        
        public const string INSERT_TYPE = "XMSC_INSERT_TYPE";
        
        public const string INSERT_OTHER_TYPE = "XMSC_INSERT_OTHER_TYPE";
        
        public const string INSERT_FIELD = "XMSC_INSERT_FIELD";
        
        public const string INSERT_DESTINATION_NAME = "XMSC_INSERT_DESTINATION_NAME";
        
        public const string INSERT_TIMEOUT = "XMSC_INSERT_TIMEOUT";
        
        /// <summary>
        /// This key sits among the INSERT keys but lacks their XMSC_INSERT_ prefix.
        /// </summary>
        public const string OBJECT_IDENTITY = "XMSC_OBJECT_IDENTITY";
        
        public const string INSERT_QUEUE_MANAGER_NAME = "XMSC_INSERT_QUEUE_MANAGER_NAME";
        
        public const string INSERT_MESSAGE_ID = "XMSC_INSERT_MESSAGE_ID";
        
        public const string INSERT_TIMESTAMP = "XMSC_INSERT_TIMESTAMP";
        
        public const string INSERT_DATESTAMP = "XMSC_INSERT_DATESTAMP";
        
        /// <summary>
        /// A static class that repeats every constant of the interface, marked with the IKVM
        /// HideFromJava attribute so that Java code does not see it. Every value except
        /// providerNames is a separate literal, so each must be kept equal to its interface
        /// counterpart by hand.
        /// </summary>
        [HideFromJava()]
        public static class __Fields
        {
            
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
                "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted " +
                "Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract " +
                "with IBM Corp.";
            
            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg" +
                ".client.jms/src/com/ibm/msg/client/jms/JmsConstants.java";
            
            public const string PROVIDER_VRMF = "COMPONENT_VRMF";
            
            public const string WMQ_PROVIDER = "com.ibm.msg.client.wmq";
            
            public const string MQTT_PROVIDER = "com.ibm.msg.client.mqtt";
            
            public const string RTT_PROVIDER = "com.ibm.msg.client.rtt";
            
            public const string WPM_PROVIDER = "com.ibm.msg.client.wpm";
            
            public const string TRT_PROVIDER = "com.ibm.msg.client.tempore";
            
            /// <summary>
            /// This copies the reference, not the elements. Both fields point at one array, so a
            /// write through either is seen through the other.
            /// </summary>
            public static readonly string[] providerNames = global::com.ibm.msg.client.jms.JmsConstants.providerNames;
            
            /// <summary>
            /// These codes must keep matching both the interface codes and the positions in the
            /// shared providerNames array.
            /// </summary>
            public const int CT_UNKNOWN_PROVIDER = -1;
            
            public const int CT_WMQ = 1;
            
            public const int CT_RTT = 2;
            
            public const int CT_WPM = 3;
            
            public const int CT_MQTT = 4;
            
            public const int CT_TRT = 5;
            
            public const string J2SE_COMMONSERVICE = "com.ibm.msg.client.commonservices.j2se";
            
            public const string J2ME_COMMONSERVICE = "com.ibm.msg.client.commonservices.j2me";
            
            public const string ADMIN_OBJECT_TYPE = "XMSC_ADMIN_OBJECT_TYPE";
            
            /// <summary>
            /// These are the same single-bit values as in the interface, 16 to 256, with the domain
            /// bits 1, 2 and 4 below.
            /// </summary>
            public const short ADMIN_CONNECTION_FACTORY = 16;
            
            public const short ADMIN_DESTINATION = 32;
            
            public const short ADMIN_XA = 64;
            
            public const short ADMIN_TEMPORARY = 128;
            
            public const short ADMIN_RRS = 256;
            
            public const short ADMIN_QUEUE_DOMAIN = 1;
            
            public const short ADMIN_TOPIC_DOMAIN = 2;
            
            public const short ADMIN_CROSS_DOMAIN = 4;
            
            public const string ASYNC_EXCEPTIONS = "XMSC_ASYNC_EXCEPTIONS";
            
            /// <summary>
            /// Here too ALL and DEFAULT are both -1 and cannot be told apart by value.
            /// </summary>
            public const int ASYNC_EXCEPTIONS_ALL = -1;
            
            public const int ASYNC_EXCEPTIONS_CONNECTIONBROKEN = 1;
            
            public const int ASYNC_EXCEPTIONS_DEFAULT = -1;
            
            public const string CAPABILITY_TRANSACTIONS_XA = "XMSC_CAPABILITY_TRANSACTIONS_XA";
            
            public const string CAPABILITY_TRANSACTIONS_LOCAL = "XMSC_CAPABILITY_TRANSACTIONS_LOCAL";
            
            public const string CAPABILITY_ASF = "XMSC_CAPABILITY_ASF";
            
            public const string CAPABILITY_POINT_TO_POINT = "XMSC_CAPABILITY_POINT_TO_POINT";
            
            public const string CAPABILITY_PUBLISH_SUBSCRIBE = "XMSC_CAPABILITY_PUBLISH_SUBSCRIBE";
            
            public const string CAPABILITY_USERNAME_PASSWORD = "XMSC_CAPABILITY_USERNAME_PASSWORD";
            
            public const string CONNECTION_TYPE = "XMSC_CONNECTION_TYPE";
            
            public const string CONNECTION_TYPE_NAME = "XMSC_CONNECTION_TYPE_NAME";
            
            public const string USERID = "XMSC_USERID";
            
            public const string PASSWORD = "XMSC_PASSWORD";
            
            public const string CLIENT_ID = "XMSC_CLIENT_ID";
            
            public const string JMS_MAJOR_VERSION = "XMSC_JMS_MAJOR_VERSION";
            
            public const string JMS_MINOR_VERSION = "XMSC_JMS_MINOR_VERSION";
            
            public const string JMS_VERSION = "XMSC_JMS_VERSION";
            
            public const string PROVIDER_NAME = "XMSC_PROVIDER_NAME";
            
            public const string MAJOR_VERSION = "XMSC_MAJOR_VERSION";
            
            public const string MINOR_VERSION = "XMSC_MINOR_VERSION";
            
            public const string VERSION = "XMSC_VERSION";
            
            public const string TIME_TO_LIVE = "timeToLive";
            
            public const string DELIVERY_MODE = "deliveryMode";
            
            public const string PRIORITY = "priority";
            
            public const string DESTINATION_NAME = "XMSC_DESTINATION_NAME";
            
            public const string DISABLE_MSG_ID = "XMSC_DISABLE_MSG_ID";
            
            public const string DISABLE_MSG_TS = "XMSC_DISABLE_MSG_TS";
            
            public const string NOLOCAL = "XMSC_NOLOCAL";
            
            public const string JMS_DESTINATION = "JMSDestination";
            
            public const string JMS_DELIVERY_MODE = "JMSDeliveryMode";
            
            public const string JMS_EXPIRATION = "JMSExpiration";
            
            public const string JMS_PRIORITY = "JMSPriority";
            
            public const string JMS_MESSAGEID = "JMSMessageID";
            
            public const string JMS_TIMESTAMP = "JMSTimestamp";
            
            public const string JMS_CORRELATIONID = "JMSCorrelationID";
            
            public const string JMS_REPLYTO = "JMSReplyTo";
            
            public const string JMS_TYPE = "JMSType";
            
            public const string JMS_REDELIVERED = "JMSRedelivered";
            
            public const string JMSX_USERID = "JMSXUserID";
            
            public const string JMSX_APPID = "JMSXAppID";
            
            public const string JMSX_DELIVERY_COUNT = "JMSXDeliveryCount";
            
            public const string JMSX_GROUPID = "JMSXGroupID";
            
            public const string JMSX_GROUPSEQ = "JMSXGroupSeq";
            
            public const string JMSX_STATE = "JMSXState";
            
            public const string JMSX_PRODUCER_TXID = "JMSXProducerTXID";
            
            public const string JMSX_CONSUMER_TXID = "JMSXConsumerTXID";
            
            public const string JMSX_RCV_TIMESTAMP = "JMSXRcvTimestamp";
            
            public const string JMS_IBM_REPORT_EXCEPTION = "JMS_IBM_Report_Exception";
            
            public const string JMS_IBM_REPORT_EXPIRATION = "JMS_IBM_Report_Expiration";
            
            public const string JMS_IBM_REPORT_COA = "JMS_IBM_Report_COA";
            
            public const string JMS_IBM_REPORT_COD = "JMS_IBM_Report_COD";
            
            public const string JMS_IBM_REPORT_NAN = "JMS_IBM_Report_NAN";
            
            public const string JMS_IBM_REPORT_PAN = "JMS_IBM_Report_PAN";
            
            public const string JMS_IBM_REPORT_PASS_MSG_ID = "JMS_IBM_Report_Pass_Msg_ID";
            
            public const string JMS_IBM_REPORT_PASS_CORREL_ID = "JMS_IBM_Report_Pass_Correl_ID";
            
            public const string JMS_IBM_REPORT_DISCARD_MSG = "JMS_IBM_Report_Discard_Msg";
            
            public const string JMS_IBM_MSGTYPE = "JMS_IBM_MsgType";
            
            public const string JMS_IBM_FEEDBACK = "JMS_IBM_Feedback";
            
            public const string JMS_IBM_FORMAT = "JMS_IBM_Format";
            
            public const string JMS_IBM_PUTAPPLTYPE = "JMS_IBM_PutApplType";
            
            public const string JMS_IBM_ENCODING = "JMS_IBM_Encoding";
            
            public const string JMS_IBM_CHARACTER_SET = "JMS_IBM_Character_Set";
            
            public const string JMS_IBM_PUTDATE = "JMS_IBM_PutDate";
            
            public const string JMS_IBM_PUTTIME = "JMS_IBM_PutTime";
            
            public const string JMS_IBM_LAST_MSG_IN_GROUP = "JMS_IBM_Last_Msg_In_Group";
            
            /// <summary>
            /// This copy carries no Obsolete attribute, so referencing it compiles without a
            /// warning.
            /// </summary>
            public const string JMS_IBM_ARM_CORRELATOR = "JMS_IBM_ArmCorrelator";
            
            public const string JMS_TOG_ARM_CORRELATOR = "JMS_TOG_ARM_Correlator";
            
            public const string JMS_IBM_WAS_RM_CORRELATOR = "JMS_IBM_RMCorrelator";
            
            public const string JMS_IBM_CONNECTIONID = "JMS_IBM_ConnectionID";
            
            public const string JMS_IBM_RETAIN = "JMS_IBM_Retain";
            
            public const string JMS_IBM_MQMD_REPORT = "JMS_IBM_MQMD_Report";
            
            public const string JMS_IBM_MQMD_MSGTYPE = "JMS_IBM_MQMD_MsgType";
            
            public const string JMS_IBM_MQMD_EXPIRY = "JMS_IBM_MQMD_Expiry";
            
            public const string JMS_IBM_MQMD_FEEDBACK = "JMS_IBM_MQMD_Feedback";
            
            public const string JMS_IBM_MQMD_ENCODING = "JMS_IBM_MQMD_Encoding";
            
            public const string JMS_IBM_MQMD_CODEDCHARSETID = "JMS_IBM_MQMD_CodedCharSetId";
            
            public const string JMS_IBM_MQMD_FORMAT = "JMS_IBM_MQMD_Format";
            
            public const string JMS_IBM_MQMD_PRIORITY = "JMS_IBM_MQMD_Priority";
            
            public const string JMS_IBM_MQMD_PERSISTENCE = "JMS_IBM_MQMD_Persistence";
            
            public const string JMS_IBM_MQMD_MSGID = "JMS_IBM_MQMD_MsgId";
            
            public const string JMS_IBM_MQMD_CORRELID = "JMS_IBM_MQMD_CorrelId";
            
            public const string JMS_IBM_MQMD_BACKOUTCOUNT = "JMS_IBM_MQMD_BackoutCount";
            
            public const string JMS_IBM_MQMD_REPLYTOQ = "JMS_IBM_MQMD_ReplyToQ";
            
            public const string JMS_IBM_MQMD_REPLYTOQMGR = "JMS_IBM_MQMD_ReplyToQMgr";
            
            public const string JMS_IBM_MQMD_USERIDENTIFIER = "JMS_IBM_MQMD_UserIdentifier";
            
            public const string JMS_IBM_MQMD_ACCOUNTINGTOKEN = "JMS_IBM_MQMD_AccountingToken";
            
            public const string JMS_IBM_MQMD_APPLIDENTITYDATA = "JMS_IBM_MQMD_ApplIdentityData";
            
            public const string JMS_IBM_MQMD_PUTAPPLTYPE = "JMS_IBM_MQMD_PutApplType";
            
            public const string JMS_IBM_MQMD_PUTAPPLNAME = "JMS_IBM_MQMD_PutApplName";
            
            public const string JMS_IBM_MQMD_PUTDATE = "JMS_IBM_MQMD_PutDate";
            
            public const string JMS_IBM_MQMD_PUTTIME = "JMS_IBM_MQMD_PutTime";
            
            public const string JMS_IBM_MQMD_APPLORIGINDATA = "JMS_IBM_MQMD_ApplOriginData";
            
            public const string JMS_IBM_MQMD_GROUPID = "JMS_IBM_MQMD_GroupId";
            
            public const string JMS_IBM_MQMD_MSGSEQNUMBER = "JMS_IBM_MQMD_MsgSeqNumber";
            
            public const string JMS_IBM_MQMD_OFFSET = "JMS_IBM_MQMD_Offset";
            
            public const string JMS_IBM_MQMD_MSGFLAGS = "JMS_IBM_MQMD_MsgFlags";
            
            public const string JMS_IBM_MQMD_ORIGINALLENGTH = "JMS_IBM_MQMD_OriginalLength";
            
            public const string ACKNOWLEDGE_MODE = "XMSC_ACKNOWLEDGE_MODE";
            
            public const string TRANSACTED = "XMSC_TRANSACTED";
            
            /// <summary>
            /// These are the same three character set numbers as in the interface.
            /// </summary>
            public const int CCSID_UTF8 = 1208;
            
            public const int CCSID_UTF16 = 1202;
            
            public const int CCSID_UTF32 = 1234;
            
            /// <summary>
            /// The same sentinels appear here: -2 and -1 for delivery, and likewise for priority
            /// below.
            /// </summary>
            public const int DELIVERY_AS_APP = -2;
            
            public const int DELIVERY_AS_DEST = -1;
            
            public const int DELIVERY_NOT_PERSISTENT = 1;
            
            public const int DELIVERY_PERSISTENT = 2;
            
            public const int RETAIN_PUBLICATION = 1;
            
            public const int TIME_TO_LIVE_UNLIMITED = 0;
            
            public const int TIME_TO_LIVE_AS_APP = -2;
            
            public const int PRIORITY_AS_DEST = -1;
            
            public const int PRIORITY_AS_APP = -2;
            
            /// <summary>
            /// These are the same acknowledgement values, 0 to 3, as in the interface.
            /// </summary>
            public const int SESSION_TRANSACTED = 0;
            
            public const int AUTO_ACKNOWLEDGE = 1;
            
            public const int CLIENT_ACKNOWLEDGE = 2;
            
            public const int DUPS_OK_ACKNOWLEDGE = 3;
            
            /// <summary>
            /// These are the INSERT keys repeated as literals, ending with the same key as in the
            /// interface.
            /// </summary>
            public const string INSERT_EXCEPTION = "XMSC_INSERT_EXCEPTION";
            
            public const string INSERT_METHOD = "XMSC_INSERT_METHOD";
            
            public const string INSERT_OBJECT = "XMSC_INSERT_OBJECT";
            
            public const string INSERT_BATCH_SIZE = "XMSC_INSERT_BATCH_SIZE";
            
            public const string INSERT_SESSION = "XMSC_INSERT_SESSION";
            
            public const string INSERT_NAME = "XMSC_INSERT_NAME";
            
            public const string INSERT_VALUE = "XMSC_INSERT_VALUE";
            
            public const string INSERT_PROPERTY = "XMSC_INSERT_PROPERTY";
            
            public const string INSERT_TYPE = "XMSC_INSERT_TYPE";
            
            public const string INSERT_OTHER_TYPE = "XMSC_INSERT_OTHER_TYPE";
            
            public const string INSERT_FIELD = "XMSC_INSERT_FIELD";
            
            public const string INSERT_DESTINATION_NAME = "XMSC_INSERT_DESTINATION_NAME";
            
            public const string INSERT_TIMEOUT = "XMSC_INSERT_TIMEOUT";
            
            public const string OBJECT_IDENTITY = "XMSC_OBJECT_IDENTITY";
            
            public const string INSERT_QUEUE_MANAGER_NAME = "XMSC_INSERT_QUEUE_MANAGER_NAME";
            
            public const string INSERT_MESSAGE_ID = "XMSC_INSERT_MESSAGE_ID";
            
            public const string INSERT_TIMESTAMP = "XMSC_INSERT_TIMESTAMP";
            
            public const string INSERT_DATESTAMP = "XMSC_INSERT_DATESTAMP";
        }
    }
}
