/*
 * Collects the fixed names and values that the messaging client's connection and destination code
 * share. These are string keys for properties, the integer or boolean values those properties
 * accept, usually with a designated default, and fixed queue names and prefixes. The
 * CommonConstants interface extends JmsConstants, so a type that implements it reaches both sets
 * of constants by unqualified name. The nested __Fields class repeats the interface's constants
 * under the same names. Nothing ties the two copies together, so a value changed in one place has
 * to be changed in the other by hand. There are no methods, no state and no call order; every
 * member is a compile-time constant.
 */
using System;

namespace com.ibm.msg.client.wmq.common
{
	/// <summary>
	/// ImplementsAttribute names the same interface that the C# base list below declares. If the
	/// base list changes, this string array has to change with it so the two stay in step.
	/// </summary>
	[IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.msg.client.jms.JmsConstants" })]
	public interface CommonConstants : com.ibm.msg.client.jms.JmsConstants
	{
		// HideFromJavaAttribute keeps __Fields out of the Java-side view of the type, so Java
		// callers see the constants through the interface only. None of the copies in __Fields
		// carries System.Obsolete, so using a value through __Fields raises no obsolete warning,
		// unlike some of the interface copies below.
		[IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			/// <summary>
			/// The first two strings are identification text for the source. They are not property
			/// keys and take no part in any value set.
			/// </summary>
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/CommonConstants.java";
			/// <summary>
			/// Property keys start here. Most use an upper-case XMSC_ form, but several are short
			/// mixed-case names such as brokerDurSubQueue, CCSID, encoding, expiry and priority.
			/// Code that builds, lists or parses keys therefore cannot assume a single naming
			/// pattern, and changing a key's text changes the name that every user of the constant
			/// works with.
			/// </summary>
			public const string WMQ_APPLICATIONNAME = "XMSC_WMQ_APPNAME";
			public const string WMQ_BROKER_CC_DUR_SUBQ = "brokerCCDurSubQueue";
			public const string WMQ_BROKER_CC_SUBQ = "XMSC_WMQ_BROKER_CC_SUBQ";
			public const string WMQ_BROKER_CONTROLQ = "XMSC_WMQ_BROKER_CONTROLQ";
			public const string WMQ_BROKER_DUR_SUBQ = "brokerDurSubQueue";
			public const string WMQ_BROKER_PUBQ = "XMSC_WMQ_BROKER_PUBQ";
			public const string WMQ_BROKER_PUBQ_QMGR = "XMSC_WMQ_BROKER_PUBQ_QMGR";
			public const string WMQ_BROKER_QMGR = "XMSC_WMQ_BROKER_QMGR";
			public const string WMQ_BROKER_SUBQ = "XMSC_WMQ_BROKER_SUBQ";
			public const string WMQ_BROKER_VERSION = "brokerVersion";
			public const string WMQ_CCSID = "CCSID";
			public const string WMQ_CCDTURL = "XMSC_WMQ_CCDTURL";
			public const string WMQ_RECEIVE_CCSID = "receiveCCSID";
			public const string WMQ_RECEIVE_CONVERSION = "receiveConversion";
			/// <summary>
			/// Values for the receiveCCSID and receiveConversion keys above. The CCSID value 0 is
			/// named JVM_DEFAULT. The two conversion values, 1 for CLIENT_MSG and 2 for QMGR, are
			/// distinct, so a stored conversion setting maps to exactly one of them.
			/// </summary>
			public const int WMQ_RECEIVE_CCSID_JVM_DEFAULT = 0;
			public const int WMQ_RECEIVE_CONVERSION_CLIENT_MSG = 1;
			public const int WMQ_RECEIVE_CONVERSION_QMGR = 2;
			public const string WMQ_CF_DESCRIPTION = "XMSC_WMQ_CF_DESCRIPTION";
			public const string WMQ_CHANNEL = "XMSC_WMQ_CHANNEL";
			public const string WMQ_CLEANUP_INTERVAL = "XMSC_WMQ_CLEANUP_INTERVAL";
			public const string WMQ_CLEANUP_LEVEL = "XMSC_WMQ_CLEANUP_LEVEL";
			public const string WMQ_CLONE_SUPPORT = "XMSC_WMQ_CLONE_SUPPORT";
			public const string WMQ_CONNECT_OPTIONS = "XMSC_WMQ_CONNECT_OPTIONS";
			public const string WMQ_CONNECTION_MODE = "XMSC_WMQ_CONNECTION_MODE";
			public const string WMQ_CONNECTION_TAG = "XMSC_WMQ_CONNECTION_TAG";
			public const string WMQ_DEST_DESCRIPTION = "destDescription";
			/// <summary>
			/// WMQ_DUR_SUBQ holds the same text as WMQ_BROKER_DUR_SUBQ, brokerDurSubQueue, so the
			/// two constant names are interchangeable wherever the key text is what counts. A
			/// property set through one name is the same key as one read through the other.
			/// </summary>
			public const string WMQ_DUR_SUBQ = "brokerDurSubQueue";
			public const string WMQ_ENCODING = "encoding";
			public const string WMQ_EXPIRY = "expiry";
			public const string WMQ_EOQ_TIMEOUT = "XMSC_WMQ_EOQ_TIMEOUT";
			public const string WMQ_FAIL_IF_QUIESCE = "failIfQuiesce";
			public const string WMQ_HEADER_COMP = "XMSC_WMQ_HEADER_COMP";
			public const string WMQ_HOST_NAME = "XMSC_WMQ_HOST_NAME";
			public const string WMQ_LOCAL_ADDRESS = "XMSC_WMQ_LOCAL_ADDRESS";
			public const string WMQ_MAP_NAME_STYLE = "XMSC_WMQ_MAP_NAME_STYLE";
			public const string WMQ_MESSAGE_RETENTION = "XMSC_WMQ_MESSAGE_RETENTION";
			public const string WMQ_MESSAGE_SELECTION = "XMSC_WMQ_MESSAGE_SELECTION";
			public const string WMQ_MSG_BATCH_SIZE = "XMSC_WMQ_MSG_BATCH_SIZE";
			public const string WMQ_MSG_COMP = "XMSC_WMQ_MSG_COMP";
			public const string WMQ_MQMD_MESSAGE_CONTEXT = "mdMessageContext";
			public const string WMQ_MQMD_READ_ENABLED = "mdReadEnabled";
			public const string WMQ_MQMD_WRITE_ENABLED = "mdWriteEnabled";
			public const string WMQ_MESSAGE_BODY = "messageBody";
			public const string WMQ_OPT_PUB = "XMSC_WMQ_OPT_PUB";
			public const string WMQ_OUTCOME_NOTIFICATION = "XMSC_WMQ_OUTCOME_NOTIFICATION";
			public const string WMQ_PERSISTENCE = "persistence";
			public const string WMQ_POLLING_INTERVAL = "XMSC_WMQ_POLLING_INTERVAL";
			public const string WMQ_PORT = "XMSC_WMQ_PORT";
			public const string WMQ_PRIORITY = "priority";
			public const string WMQ_PROCESS_DURATION = "XMSC_WMQ_PROCESS_DURATION";
			public const string WMQ_PROVIDER_VERSION = "XMSC_WMQ_PROVIDER_VERSION";
			public const string WMQ_PUB_ACK_INTERVAL = "XMSC_WMQ_PUB_ACK_INTERVAL";
			public const string WMQ_PUT_ASYNC_ALLOWED = "putAsyncAllowed";
			public const string WMQ_QMGR_CCSID = "XMSC_WMQ_QMGR_CCSID";
			public const string WMQ_QUEUE_MANAGER = "XMSC_WMQ_QUEUE_MANAGER";
			public const string WMQ_RESOLVED_QUEUE_MANAGER = "XMSC_WMQ_RESOLVED_QUEUE_MANAGER";
			public const string WMQ_RESOLVED_QUEUE_MANAGER_ID = "XMSC_WMQ_RESOLVED_QUEUE_MANAGER_ID";
			public const string WMQ_REQUIRED_QUEUE_MANAGER_ID = "XMSC_WMQ_REQUIRED_QUEUE_MANAGER_ID";
			public const string WMQ_READ_AHEAD_ALLOWED = "readAheadAllowed";
			public const string WMQ_READ_AHEAD_CLOSE_POLICY = "readAheadClosePolicy";
			public const string WMQ_RECEIVE_EXIT = "XMSC_WMQ_RECEIVE_EXIT";
			public const string WMQ_RECEIVE_EXIT_INIT = "XMSC_WMQ_RECEIVE_EXIT_INIT";
			public const string WMQ_RECEIVE_ISOLATION = "XMSC_WMQ_RECEIVE_ISOLATION";
			public const string WMQ_RESCAN_INTERVAL = "XMSC_WMQ_RESCAN_INTERVAL";
			public const string WMQ_SECURITY_EXIT = "XMSC_WMQ_SECURITY_EXIT";
			public const string WMQ_SECURITY_EXIT_INIT = "XMSC_WMQ_SECURITY_EXIT_INIT";
			public const string WMQ_SEND_CHECK_COUNT = "XMSC_WMQ_SEND_CHECK_COUNT";
			public const string WMQ_SEND_EXIT = "XMSC_WMQ_SEND_EXIT";
			public const string WMQ_SEND_EXIT_INIT = "XMSC_WMQ_SEND_EXIT_INIT";
			public const string WMQ_SHARE_CONV_ALLOWED = "XMSC_WMQ_SHARE_CONV_ALLOWED";
			public const string WMQ_SPARSE_SUBSCRIPTIONS = "XMSC_WMQ_SPARSE_SUBSCRIPTIONS";
			public const string WMQ_SSL_CERT_STORES_COL = "XMSC_WMQ_SSL_CERT_STORES_COL";
			public const string WMQ_SSL_CERT_STORES_STR = "XMSC_WMQ_SSL_CERT_STORES_STR";
			public const string WMQ_SSL_CIPHER_SPEC = "XMSC_WMQ_SSL_CIPHER_SPEC";
			public const string WMQ_SSL_CIPHER_SUITE = "XMSC_WMQ_SSL_CIPHER_SUITE";
			public const string WMQ_SSL_CRYPTO_HW = "XMSC_WMQ_SSL_CRYPTO_HW";
			public const string WMQ_SSL_FIPS_REQUIRED = "XMSC_WMQ_SSL_FIPS_REQUIRED";
			public const string WMQ_SSL_KEY_REPOSITORY = "XMSC_WMQ_SSL_KEY_REPOSITORY";
			public const string WMQ_SSL_KEY_RESETCOUNT = "XMSC_WMQ_SSL_KEY_RESETCOUNT";
			public const string WMQ_SSL_PEER_NAME = "XMSC_WMQ_SSL_PEER_NAME";
			public const string WMQ_SSL_SOCKET_FACTORY = "XMSC_WMQ_SSL_SOCKET_FACTORY";
			public const string WMQ_STATUS_REFRESH_INTERVAL = "XMSC_WMQ_STATUS_REFRESH_INTERVAL";
			public const string WMQ_SUBSCRIPTION_STORE = "XMSC_WMQ_SUBSCRIPTION_STORE";
			public const string WMQ_SYNCPOINT_ALL_GETS = "XMSC_WMQ_SYNCPOINT_ALL_GETS";
			public const string WMQ_TARGET_CLIENT = "targetClient";
			public const string WMQ_TARGET_CLIENT_MATCHING = "XMSC_WMQ_TARGET_CLIENT_MATCHING";
			public const string WMQ_TEMP_Q_PREFIX = "XMSC_WMQ_TEMP_Q_PREFIX";
			public const string WMQ_TEMP_TOPIC_PREFIX = "XMSC_WMQ_TEMP_TOPIC_PREFIX";
			public const string WMQ_TEMPORARY_MODEL = "XMSC_WMQ_TEMPORARY_MODEL";
			public const string WMQ_USE_CONNECTION_POOLING = "XMSC_WMQ_USE_CONNECTION_POOLING";
			public const string WMQ_USER_PROPERTIES = "userProperties";
			public const string WMQ_VERSION = "version";
			public const string WMQ_WILDCARD_FORMAT = "wildcardFormat";
			public const string IS_SUBSCRIPTION_MULTICAST = "XMSC_IS_SUBSCRIPTION_MULTICAST";
			public const string IS_SUBSCRIPTION_RELIABLE_MULTICAST = "XMSC_IS_SUBSCRIPTION_RELIABLE_MULTICAST";
			public const string RTT_BROKER_PING_INTERVAL = "XMSC_RTT_BROKER_PING_INTERVAL";
			public const string RTT_CONNECTION_PROTOCOL = "XMSC_RTT_CONNECTION_PROTOCOL";
			public const string RTT_DIRECT_AUTH = "XMSC_RTT_DIRECT_AUTH";
			public const string RTT_HOST_NAME = "XMSC_RTT_HOST_NAME";
			public const string RTT_LOCAL_ADDRESS = "XMSC_RTT_LOCAL_ADDRESS";
			public const string RTT_MULTICAST = "multicast";
			public const string RTT_PORT = "XMSC_RTT_PORT";
			public const string RTT_PROXY_HOSTNAME = "XMSC_RTT_PROXY_HOSTNAME";
			public const string RTT_PROXY_PORT = "XMSC_RTT_PROXY_PORT";
			public const string WMQ_REMOTE_QMGR_QSGNAME = "XMSC_WMQ_REMOTE_QMGR_QSGNAME";
			/// <summary>
			/// Value sets begin here. In many groups the _DEFAULT constant equals one of the named
			/// choices; for example RTT_DIRECT_AUTH_DEFAULT is 0, the same as
			/// RTT_DIRECT_AUTH_BASIC. Code comparing a setting against the default cannot tell
			/// whether the value was chosen explicitly or left at its default.
			/// </summary>
			public const int RTT_DIRECT_AUTH_BASIC = 0;
			public const int RTT_DIRECT_AUTH_CERTIFICATE = 1;
			public const int RTT_DIRECT_AUTH_DEFAULT = 0;
			/// <summary>
			/// WMQ_BROKER_UNSPECIFIED is -1, outside the version values 0 and 1, so it never equals
			/// a real version. WMQ_BROKER_DEFAULT is 0, the same as WMQ_BROKER_V1, so the default
			/// selects V1 and not the unspecified state.
			/// </summary>
			public const int WMQ_BROKER_UNSPECIFIED = -1;
			public const int WMQ_BROKER_V1 = 0;
			public const int WMQ_BROKER_V2 = 1;
			public const int WMQ_BROKER_DEFAULT = 0;
			/// <summary>
			/// Cleanup levels run from 0 to 4, with AS_PROPERTY at -1 below that range, and the
			/// default 1 equals WMQ_CLEANUP_SAFE. A range test written as 0 to 4 would reject
			/// AS_PROPERTY, so a check that must accept it has to admit -1 separately.
			/// </summary>
			public const int WMQ_CLEANUP_AS_PROPERTY = -1;
			public const int WMQ_CLEANUP_NONE = 0;
			public const int WMQ_CLEANUP_SAFE = 1;
			public const int WMQ_CLEANUP_STRONG = 2;
			public const int WMQ_CLEANUP_FORCE = 3;
			public const int WMQ_CLEANUP_NONDUR = 4;
			public const int WMQ_CLEANUP_DEFAULT = 1;
			public const int WMQ_CLONE_DISABLED = 0;
			public const int WMQ_CLONE_ENABLED = 1;
			public const int WMQ_CLONE_DEFAULT = 0;
			/// <summary>
			/// Connection modes are 0, 1, 2, 4, 5 and 8. The numbers are not contiguous, so a
			/// min/max test cannot validate a mode: 3, 6 and 7 lie between valid values but name no
			/// mode here.
			/// </summary>
			public const int WMQ_CM_BINDINGS = 0;
			public const int WMQ_CM_CLIENT = 1;
			public const int WMQ_CM_CLIENT_UNMANAGED = 5;
			public const int WMQ_CM_DIRECT_HTTP = 4;
			public const int WMQ_CM_DIRECT_TCPIP = 2;
			public const int WMQ_CM_BINDINGS_THEN_CLIENT = 8;
			public const int WMQ_COMPHDR_NONE = 0;
			public const int WMQ_COMPHDR_SYSTEM = 8;
			public const int WMQ_COMPHDR_DEFAULT = 0;
			public const int WMQ_DEFAULT_CLIENT_PORT = 1414;
			/// <summary>
			/// Encoding values add together as separate bits. WMQ_ENCODING_NATIVE, 273, is 1 + 16 +
			/// 256, that is INTEGER_NORMAL, DECIMAL_NORMAL and FLOAT_IEEE_NORMAL combined.
			/// FLOAT_S390, 768, is 256 + 512, both float bits at once, so a test that checks only
			/// bit 256 for IEEE_NORMAL also matches S390.
			/// </summary>
			public const int WMQ_ENCODING_INTEGER_NORMAL = 1;
			public const int WMQ_ENCODING_INTEGER_REVERSED = 2;
			public const int WMQ_ENCODING_DECIMAL_NORMAL = 16;
			public const int WMQ_ENCODING_DECIMAL_REVERSED = 32;
			public const int WMQ_ENCODING_FLOAT_IEEE_NORMAL = 256;
			public const int WMQ_ENCODING_FLOAT_IEEE_REVERSED = 512;
			public const int WMQ_ENCODING_FLOAT_S390 = 768;
			public const int WMQ_ENCODING_NATIVE = 273;
			/// <summary>
			/// Expiry has 0 named UNLIMITED and -2 named APP. The negative marker is kept apart
			/// from 0 and from every positive value.
			/// </summary>
			public const int WMQ_EXP_APP = -2;
			public const int WMQ_EXP_UNLIMITED = 0;
			public const int WMQ_FIQ_NO = 0;
			public const int WMQ_FIQ_YES = 1;
			public const int WMQ_FIQ_DEFAULT = 1;
			/// <summary>
			/// Map-name style is a boolean, not an integer. True is STANDARD and also the default,
			/// and false is COMPATIBLE.
			/// </summary>
			public const bool WMQ_MAP_NAME_STYLE_STANDARD = true;
			public const bool WMQ_MAP_NAME_STYLE_COMPATIBLE = false;
			public const bool WMQ_MAP_NAME_STYLE_DEFAULT = true;
			public const int WMQ_MRET_NO = 0;
			public const int WMQ_MRET_YES = 1;
			public const int WMQ_MRET_DEFAULT = 1;
			/// <summary>
			/// Message selection runs opposite to the declaration order: CLIENT is 0 and BROKER is
			/// 1, and the default 0 therefore selects CLIENT.
			/// </summary>
			public const int WMQ_MSEL_BROKER = 1;
			public const int WMQ_MSEL_CLIENT = 0;
			public const int WMQ_MSEL_DEFAULT = 0;
			public const int WMQ_MDCTX_DEFAULT = 0;
			public const int WMQ_MDCTX_SET_IDENTITY_CONTEXT = 1;
			public const int WMQ_MDCTX_SET_ALL_CONTEXT = 2;
			public const int WMQ_MESSAGE_BODY_JMS = 0;
			public const int WMQ_MESSAGE_BODY_MQ = 1;
			public const int WMQ_MESSAGE_BODY_UNSPECIFIED = 2;
			/// <summary>
			/// Message compression is NONE 0, RLE 1, ZLIBFAST 2 and ZLIBHIGH 4, with the default
			/// equal to NONE. The non-zero values are distinct powers of two.
			/// </summary>
			public const int WMQ_COMPMSG_NONE = 0;
			public const int WMQ_COMPMSG_RLE = 1;
			public const int WMQ_COMPMSG_ZLIBFAST = 2;
			public const int WMQ_COMPMSG_ZLIBHIGH = 4;
			public const int WMQ_COMPMSG_DEFAULT = 0;
			/// <summary>
			/// Priority and persistence share the same markers, -2 for APP and -1 for QDEF. The
			/// persistence values NON 1 and PER 2 equal the JMS DeliveryMode numbers NON_PERSISTENT
			/// 1 and PERSISTENT 2, while NPHIGH 3 has no JMS counterpart. Both markers lie below
			/// the JMS priority range 0 to 9, so they never equal a real priority.
			/// </summary>
			public const int WMQ_PRI_APP = -2;
			public const int WMQ_PRI_QDEF = -1;
			public const int WMQ_PER_APP = -2;
			public const int WMQ_PER_QDEF = -1;
			public const int WMQ_PER_NON = 1;
			public const int WMQ_PER_PER = 2;
			public const int WMQ_PER_NPHIGH = 3;
			/// <summary>
			/// Fixed queue names follow. Each D-named queue here begins with WMQ_PS_D_PREFIX, and
			/// each ND-named one begins with WMQ_PS_ND_PREFIX; for example,
			/// SYSTEM.JMS.D.CC.SUBSCRIBER.QUEUE begins with SYSTEM.JMS.D. The two prefixes differ
			/// at the twelfth character, D against N, so a name starting with SYSTEM.JMS.ND. never
			/// also starts with SYSTEM.JMS.D.
			/// </summary>
			public const string WMQ_PS_CONTROL_QUEUE = "SYSTEM.BROKER.CONTROL.QUEUE";
			public const string WMQ_PS_DEFAULT_STREAM_QUEUE = "SYSTEM.BROKER.DEFAULT.STREAM";
			public const string WMQ_PS_D_PREFIX = "SYSTEM.JMS.D.";
			public const string WMQ_PS_D_PREFIX_STAR = "SYSTEM.JMS.D.*";
			public const string WMQ_PS_DEF_D_SHARED_QUEUE = "SYSTEM.JMS.D.SUBSCRIBER.QUEUE";
			public const string WMQ_PS_DEF_ND_SHARED_QUEUE = "SYSTEM.JMS.ND.SUBSCRIBER.QUEUE";
			public const string WMQ_CC_DEF_D_SHARED_QUEUE = "SYSTEM.JMS.D.CC.SUBSCRIBER.QUEUE";
			public const string WMQ_CC_DEF_ND_SHARED_QUEUE = "SYSTEM.JMS.ND.CC.SUBSCRIBER.QUEUE";
			public const int WMQ_PROCESSING_UNKNOWN = 0;
			public const int WMQ_PROCESSING_SHORT = 1;
			public const int WMQ_PROCESSING_DEFAULT = 0;
			public const string WMQ_PROVIDER_VERSION_DEFAULT = "unspecified";
			public const string WMQ_PS_ADMIN_QUEUE = "SYSTEM.JMS.ADMIN.QUEUE";
			public const string WMQ_PS_STATUS_QUEUE = "SYSTEM.JMS.PS.STATUS.QUEUE";
			public const string WMQ_PS_MODEL_QUEUE = "SYSTEM.JMS.MODEL.QUEUE";
			public const string WMQ_PS_REPORT_QUEUE = "SYSTEM.JMS.REPORT.QUEUE";
			public const string WMQ_PS_ND_PREFIX = "SYSTEM.JMS.ND.";
			public const string WMQ_PS_ND_PREFIX_STAR = "SYSTEM.JMS.ND.*";
			/// <summary>
			/// For put-async, AS_DEST, AS_Q_DEF, AS_TOPIC_DEF and DEFAULT are all -1, so a stored
			/// -1 cannot say which of them was meant; only DISABLED 0 and ENABLED 1 are told apart.
			/// C# rejects two case labels with the same constant value, so a switch can name only
			/// one of the four.
			/// </summary>
			public const int WMQ_PUT_ASYNC_ALLOWED_AS_DEST = -1;
			public const int WMQ_PUT_ASYNC_ALLOWED_AS_Q_DEF = -1;
			public const int WMQ_PUT_ASYNC_ALLOWED_AS_TOPIC_DEF = -1;
			public const int WMQ_PUT_ASYNC_ALLOWED_DEFAULT = -1;
			public const int WMQ_PUT_ASYNC_ALLOWED_DISABLED = 0;
			public const int WMQ_PUT_ASYNC_ALLOWED_ENABLED = 1;
			public const int WMQ_RCVISOL_COMMITTED = 0;
			public const int WMQ_RCVISOL_UNCOMMITTED = 1;
			public const int WMQ_RCVISOL_DEFAULT = 0;
			/// <summary>
			/// Read-ahead repeats the put-async pattern exactly. Its four -1 constants coincide,
			/// DISABLED is 0 and ENABLED is 1.
			/// </summary>
			public const int WMQ_READ_AHEAD_ALLOWED_AS_DEST = -1;
			public const int WMQ_READ_AHEAD_ALLOWED_AS_Q_DEF = -1;
			public const int WMQ_READ_AHEAD_ALLOWED_AS_TOPIC_DEF = -1;
			public const int WMQ_READ_AHEAD_ALLOWED_DEFAULT = -1;
			public const int WMQ_READ_AHEAD_ALLOWED_DISABLED = 0;
			public const int WMQ_READ_AHEAD_ALLOWED_ENABLED = 1;
			/// <summary>
			/// These three values belong to the readAheadClosePolicy key: DELIVERCURRENT 1 and
			/// DELIVERALL 2, with the default 2 equal to DELIVERALL. The number 1 is both ENABLED
			/// above and DELIVERCURRENT here, so only the key a number is stored under decides how
			/// it is read.
			/// </summary>
			public const int WMQ_READ_AHEAD_DELIVERALL = 2;
			public const int WMQ_READ_AHEAD_DELIVERCURRENT = 1;
			public const int WMQ_READ_AHEAD_DEFAULT = 2;
			/// <summary>
			/// WMQ_REPORT_QUEUE has the same text as WMQ_PS_REPORT_QUEUE, so both constant names
			/// refer to one queue name.
			/// </summary>
			public const string WMQ_REPORT_QUEUE = "SYSTEM.JMS.REPORT.QUEUE";
			public const int WMQ_SEND_CHECK_COUNT_DEFAULT = 0;
			public const string WMQ_REPLYTO_STYLE = "XMSC_WMQ_REPLYTO_STYLE";
			public const int WMQ_REPLYTO_STYLE_DEFAULT = 0;
			public const int WMQ_REPLYTO_STYLE_MQMD_VALUES = 1;
			public const int WMQ_REPLYTO_STYLE_RFH2_VALUES = 2;
			public const int WMQ_SHARE_CONV_ALLOWED_NO = 0;
			public const int WMQ_SHARE_CONV_ALLOWED_YES = 1;
			public const int WMQ_SHARE_CONV_ALLOWED_DEFAULT = 1;
			public const int WMQ_SUBSTORE_QUEUE = 0;
			public const int WMQ_SUBSTORE_BROKER = 1;
			public const int WMQ_SUBSTORE_MIGRATE = 2;
			public const int WMQ_SUBSTORE_DEFAULT = 2;
			public const bool WMQ_SYNCP_ALL_GETS_NO = false;
			public const bool WMQ_SYNCP_ALL_GETS_YES = true;
			public const bool WMQ_SYNCP_ALL_GETS_DEFAULT = false;
			public const int WMQ_TARGET_DEST_JMS = 0;
			public const int WMQ_TARGET_DEST_MQ = 1;
			public const int WMQ_TARGET_DEST_DEFAULT = 0;
			public const int WMQ_CLIENT_JMS_COMPLIANT = 0;
			public const int WMQ_CLIENT_NONJMS_MQ = 1;
			/// <summary>
			/// Reconnect options are single bits that do not overlap. WMQ_CLIENT_RECONNECT,
			/// 16777216, is 2^24; DISABLED, 33554432, is 2^25; Q_MGR, 67108864, is 2^26. AS_DEF is
			/// 0, with no bit set, so it cannot be detected by a mask test and only equality with 0
			/// identifies it.
			/// </summary>
			public const int WMQ_CLIENT_RECONNECT = 16777216;
			public const int WMQ_CLIENT_RECONNECT_AS_DEF = 0;
			public const int WMQ_CLIENT_RECONNECT_DISABLED = 33554432;
			public const string WMQ_CLIENT_RECONNECT_OPTIONS = "XMSC_WMQ_CLIENT_RECONNECT_OPTIONS";
			public const string WMQ_CLIENT_RECONNECT_TIMEOUT = "XMSC_WMQ_CLIENT_RECONNECT_TIMEOUT";
			public const int WMQ_CLIENT_RECONNECT_TIMEOUT_DEFAULT = 1800;
			public const int WMQ_CLIENT_RECONNECT_Q_MGR = 67108864;
			public const string WMQ_CONNECTION_NAME_LIST = "XMSC_WMQ_CONNECTION_NAME_LIST";
			public const string WMQ_CONNECTION_NAME_LIST_INT = "XMSC_WMQ_CONNECTION_NAME_LIST_INT";
			public const int WMQ_WILDCARD_TOPIC_ONLY = 0;
			public const int WMQ_WILDCARD_CHAR_ONLY = 1;
			public const int WMQ_WILDCARD_DEFAULT = 0;
			public const string WMQ_JMQI_OPTIONS = "XMSC_WMQ_JMQI_OPTIONS";
			public const string WMQ_MAX_BUFFER_SIZE = "XMSC_WMQ_MAX_BUFFER_SIZE";
			public const int RTT_CP_TCP = 1;
			public const int RTT_CP_HTTP = 4;
			public const int RTT_DEFAULT_PORT = 1506;
			public const int RTT_MULTICAST_ASCF = -1;
			public const int RTT_MULTICAST_DISABLED = 0;
			public const int RTT_MULTICAST_ENABLED = 7;
			public const int RTT_MULTICAST_NOT_RELIABLE = 3;
			public const int RTT_MULTICAST_RELIABLE = 5;
			public const int RTT_MULTICAST_DEFAULT = 0;
			public const string QUEUE_PREFIX = "queue://";
			public const string TOPIC_PREFIX = "topic://";
			public const int DELIVERY_MODE_BAD = -1;
			public const int DELIVERY_MODE_NONE = -2;
			public const int DELIVERY_MODE_UNKNOWN = -3;
			public const string INSERT_REASON = "XMSC_INSERT_REASON";
			public const string INSERT_COMP_CODE = "XMSC_INSERT_COMP_CODE";
			public const string INSERT_QUEUE_MANAGER = "XMSC_INSERT_QUEUE_MANAGER";
			public const string INSERT_COMMAND_LEVEL = "XMSC_INSERT_COMMAND_LEVEL";
			public const string INSERT_CHARACTER = "XMSC_INSERT_CHARACTER";
			public const string INSERT_HEX_STRING = "XMSC_INSERT_HEX_STRING";
			public const string INSERT_STRING = "XMSC_INSERT_STRING";
			public const string XMSC_MESSAGE_ID = "XMSC_MESSAGE_ID";
			public const string XMSC_CORRELATION_ID = "XMSC_CORRELATION_ID";
			public const string XMSC_MESSAGE_BUFFER = "XMSC_MESSAGE_BUFFER";
			public const string XMSC_MESSAGE_BUFFER_POSITION = "XMSC_MESSAGE_BUFFER_POSITION";
		}
		// The interface's own copies follow, in the same names, order and values as __Fields; C#
		// code reaches these as CommonConstants members. Because they are const, each use is
		// copied into the calling assembly at compile time, so callers built earlier keep the old
		// value until they are rebuilt.
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/CommonConstants.java";
		public const string WMQ_APPLICATIONNAME = "XMSC_WMQ_APPNAME";
		public const string WMQ_BROKER_CC_DUR_SUBQ = "brokerCCDurSubQueue";
		public const string WMQ_BROKER_CC_SUBQ = "XMSC_WMQ_BROKER_CC_SUBQ";
		public const string WMQ_BROKER_CONTROLQ = "XMSC_WMQ_BROKER_CONTROLQ";
		public const string WMQ_BROKER_DUR_SUBQ = "brokerDurSubQueue";
		public const string WMQ_BROKER_PUBQ = "XMSC_WMQ_BROKER_PUBQ";
		public const string WMQ_BROKER_PUBQ_QMGR = "XMSC_WMQ_BROKER_PUBQ_QMGR";
		public const string WMQ_BROKER_QMGR = "XMSC_WMQ_BROKER_QMGR";
		public const string WMQ_BROKER_SUBQ = "XMSC_WMQ_BROKER_SUBQ";
		public const string WMQ_BROKER_VERSION = "brokerVersion";
		public const string WMQ_CCSID = "CCSID";
		public const string WMQ_CCDTURL = "XMSC_WMQ_CCDTURL";
		public const string WMQ_RECEIVE_CCSID = "receiveCCSID";
		public const string WMQ_RECEIVE_CONVERSION = "receiveConversion";
		public const int WMQ_RECEIVE_CCSID_JVM_DEFAULT = 0;
		public const int WMQ_RECEIVE_CONVERSION_CLIENT_MSG = 1;
		public const int WMQ_RECEIVE_CONVERSION_QMGR = 2;
		public const string WMQ_CF_DESCRIPTION = "XMSC_WMQ_CF_DESCRIPTION";
		public const string WMQ_CHANNEL = "XMSC_WMQ_CHANNEL";
		public const string WMQ_CLEANUP_INTERVAL = "XMSC_WMQ_CLEANUP_INTERVAL";
		public const string WMQ_CLEANUP_LEVEL = "XMSC_WMQ_CLEANUP_LEVEL";
		public const string WMQ_CLONE_SUPPORT = "XMSC_WMQ_CLONE_SUPPORT";
		public const string WMQ_CONNECT_OPTIONS = "XMSC_WMQ_CONNECT_OPTIONS";
		public const string WMQ_CONNECTION_MODE = "XMSC_WMQ_CONNECTION_MODE";
		public const string WMQ_CONNECTION_TAG = "XMSC_WMQ_CONNECTION_TAG";
		public const string WMQ_DEST_DESCRIPTION = "destDescription";
		public const string WMQ_DUR_SUBQ = "brokerDurSubQueue";
		public const string WMQ_ENCODING = "encoding";
		public const string WMQ_EXPIRY = "expiry";
		public const string WMQ_EOQ_TIMEOUT = "XMSC_WMQ_EOQ_TIMEOUT";
		public const string WMQ_FAIL_IF_QUIESCE = "failIfQuiesce";
		public const string WMQ_HEADER_COMP = "XMSC_WMQ_HEADER_COMP";
		public const string WMQ_HOST_NAME = "XMSC_WMQ_HOST_NAME";
		public const string WMQ_LOCAL_ADDRESS = "XMSC_WMQ_LOCAL_ADDRESS";
		public const string WMQ_MAP_NAME_STYLE = "XMSC_WMQ_MAP_NAME_STYLE";
		public const string WMQ_MESSAGE_RETENTION = "XMSC_WMQ_MESSAGE_RETENTION";
		public const string WMQ_MESSAGE_SELECTION = "XMSC_WMQ_MESSAGE_SELECTION";
		public const string WMQ_MSG_BATCH_SIZE = "XMSC_WMQ_MSG_BATCH_SIZE";
		public const string WMQ_MSG_COMP = "XMSC_WMQ_MSG_COMP";
		public const string WMQ_MQMD_MESSAGE_CONTEXT = "mdMessageContext";
		public const string WMQ_MQMD_READ_ENABLED = "mdReadEnabled";
		public const string WMQ_MQMD_WRITE_ENABLED = "mdWriteEnabled";
		public const string WMQ_MESSAGE_BODY = "messageBody";
		// System.Obsolete here, as on WMQ_OUTCOME_NOTIFICATION and WMQ_PROCESS_DURATION below,
		// makes any C# use of the key a compiler warning. The key's text is unchanged and still
		// usable as a string.
		[System.Obsolete]
		public const string WMQ_OPT_PUB = "XMSC_WMQ_OPT_PUB";
		[System.Obsolete]
		public const string WMQ_OUTCOME_NOTIFICATION = "XMSC_WMQ_OUTCOME_NOTIFICATION";
		public const string WMQ_PERSISTENCE = "persistence";
		public const string WMQ_POLLING_INTERVAL = "XMSC_WMQ_POLLING_INTERVAL";
		public const string WMQ_PORT = "XMSC_WMQ_PORT";
		public const string WMQ_PRIORITY = "priority";
		[System.Obsolete]
		public const string WMQ_PROCESS_DURATION = "XMSC_WMQ_PROCESS_DURATION";
		public const string WMQ_PROVIDER_VERSION = "XMSC_WMQ_PROVIDER_VERSION";
		public const string WMQ_PUB_ACK_INTERVAL = "XMSC_WMQ_PUB_ACK_INTERVAL";
		public const string WMQ_PUT_ASYNC_ALLOWED = "putAsyncAllowed";
		public const string WMQ_QMGR_CCSID = "XMSC_WMQ_QMGR_CCSID";
		public const string WMQ_QUEUE_MANAGER = "XMSC_WMQ_QUEUE_MANAGER";
		public const string WMQ_RESOLVED_QUEUE_MANAGER = "XMSC_WMQ_RESOLVED_QUEUE_MANAGER";
		public const string WMQ_RESOLVED_QUEUE_MANAGER_ID = "XMSC_WMQ_RESOLVED_QUEUE_MANAGER_ID";
		public const string WMQ_REQUIRED_QUEUE_MANAGER_ID = "XMSC_WMQ_REQUIRED_QUEUE_MANAGER_ID";
		public const string WMQ_READ_AHEAD_ALLOWED = "readAheadAllowed";
		public const string WMQ_READ_AHEAD_CLOSE_POLICY = "readAheadClosePolicy";
		public const string WMQ_RECEIVE_EXIT = "XMSC_WMQ_RECEIVE_EXIT";
		public const string WMQ_RECEIVE_EXIT_INIT = "XMSC_WMQ_RECEIVE_EXIT_INIT";
		public const string WMQ_RECEIVE_ISOLATION = "XMSC_WMQ_RECEIVE_ISOLATION";
		public const string WMQ_RESCAN_INTERVAL = "XMSC_WMQ_RESCAN_INTERVAL";
		public const string WMQ_SECURITY_EXIT = "XMSC_WMQ_SECURITY_EXIT";
		public const string WMQ_SECURITY_EXIT_INIT = "XMSC_WMQ_SECURITY_EXIT_INIT";
		public const string WMQ_SEND_CHECK_COUNT = "XMSC_WMQ_SEND_CHECK_COUNT";
		public const string WMQ_SEND_EXIT = "XMSC_WMQ_SEND_EXIT";
		public const string WMQ_SEND_EXIT_INIT = "XMSC_WMQ_SEND_EXIT_INIT";
		public const string WMQ_SHARE_CONV_ALLOWED = "XMSC_WMQ_SHARE_CONV_ALLOWED";
		public const string WMQ_SPARSE_SUBSCRIPTIONS = "XMSC_WMQ_SPARSE_SUBSCRIPTIONS";
		public const string WMQ_SSL_CERT_STORES_COL = "XMSC_WMQ_SSL_CERT_STORES_COL";
		public const string WMQ_SSL_CERT_STORES_STR = "XMSC_WMQ_SSL_CERT_STORES_STR";
		public const string WMQ_SSL_CIPHER_SPEC = "XMSC_WMQ_SSL_CIPHER_SPEC";
		public const string WMQ_SSL_CIPHER_SUITE = "XMSC_WMQ_SSL_CIPHER_SUITE";
		public const string WMQ_SSL_CRYPTO_HW = "XMSC_WMQ_SSL_CRYPTO_HW";
		public const string WMQ_SSL_FIPS_REQUIRED = "XMSC_WMQ_SSL_FIPS_REQUIRED";
		public const string WMQ_SSL_KEY_REPOSITORY = "XMSC_WMQ_SSL_KEY_REPOSITORY";
		public const string WMQ_SSL_KEY_RESETCOUNT = "XMSC_WMQ_SSL_KEY_RESETCOUNT";
		public const string WMQ_SSL_PEER_NAME = "XMSC_WMQ_SSL_PEER_NAME";
		public const string WMQ_SSL_SOCKET_FACTORY = "XMSC_WMQ_SSL_SOCKET_FACTORY";
		public const string WMQ_STATUS_REFRESH_INTERVAL = "XMSC_WMQ_STATUS_REFRESH_INTERVAL";
		public const string WMQ_SUBSCRIPTION_STORE = "XMSC_WMQ_SUBSCRIPTION_STORE";
		public const string WMQ_SYNCPOINT_ALL_GETS = "XMSC_WMQ_SYNCPOINT_ALL_GETS";
		public const string WMQ_TARGET_CLIENT = "targetClient";
		public const string WMQ_TARGET_CLIENT_MATCHING = "XMSC_WMQ_TARGET_CLIENT_MATCHING";
		public const string WMQ_TEMP_Q_PREFIX = "XMSC_WMQ_TEMP_Q_PREFIX";
		public const string WMQ_TEMP_TOPIC_PREFIX = "XMSC_WMQ_TEMP_TOPIC_PREFIX";
		public const string WMQ_TEMPORARY_MODEL = "XMSC_WMQ_TEMPORARY_MODEL";
		public const string WMQ_USE_CONNECTION_POOLING = "XMSC_WMQ_USE_CONNECTION_POOLING";
		public const string WMQ_USER_PROPERTIES = "userProperties";
		public const string WMQ_VERSION = "version";
		public const string WMQ_WILDCARD_FORMAT = "wildcardFormat";
		public const string IS_SUBSCRIPTION_MULTICAST = "XMSC_IS_SUBSCRIPTION_MULTICAST";
		public const string IS_SUBSCRIPTION_RELIABLE_MULTICAST = "XMSC_IS_SUBSCRIPTION_RELIABLE_MULTICAST";
		public const string RTT_BROKER_PING_INTERVAL = "XMSC_RTT_BROKER_PING_INTERVAL";
		public const string RTT_CONNECTION_PROTOCOL = "XMSC_RTT_CONNECTION_PROTOCOL";
		public const string RTT_DIRECT_AUTH = "XMSC_RTT_DIRECT_AUTH";
		public const string RTT_HOST_NAME = "XMSC_RTT_HOST_NAME";
		public const string RTT_LOCAL_ADDRESS = "XMSC_RTT_LOCAL_ADDRESS";
		public const string RTT_MULTICAST = "multicast";
		public const string RTT_PORT = "XMSC_RTT_PORT";
		public const string RTT_PROXY_HOSTNAME = "XMSC_RTT_PROXY_HOSTNAME";
		public const string RTT_PROXY_PORT = "XMSC_RTT_PROXY_PORT";
		public const string WMQ_REMOTE_QMGR_QSGNAME = "XMSC_WMQ_REMOTE_QMGR_QSGNAME";
		public const int RTT_DIRECT_AUTH_BASIC = 0;
		public const int RTT_DIRECT_AUTH_CERTIFICATE = 1;
		public const int RTT_DIRECT_AUTH_DEFAULT = 0;
		public const int WMQ_BROKER_UNSPECIFIED = -1;
		public const int WMQ_BROKER_V1 = 0;
		public const int WMQ_BROKER_V2 = 1;
		public const int WMQ_BROKER_DEFAULT = 0;
		public const int WMQ_CLEANUP_AS_PROPERTY = -1;
		public const int WMQ_CLEANUP_NONE = 0;
		public const int WMQ_CLEANUP_SAFE = 1;
		public const int WMQ_CLEANUP_STRONG = 2;
		public const int WMQ_CLEANUP_FORCE = 3;
		public const int WMQ_CLEANUP_NONDUR = 4;
		public const int WMQ_CLEANUP_DEFAULT = 1;
		// Clone support is DISABLED 0 and ENABLED 1, and the default 0 equals DISABLED.
		public const int WMQ_CLONE_DISABLED = 0;
		public const int WMQ_CLONE_ENABLED = 1;
		public const int WMQ_CLONE_DEFAULT = 0;
		public const int WMQ_CM_BINDINGS = 0;
		public const int WMQ_CM_CLIENT = 1;
		public const int WMQ_CM_CLIENT_UNMANAGED = 5;
		public const int WMQ_CM_DIRECT_HTTP = 4;
		public const int WMQ_CM_DIRECT_TCPIP = 2;
		public const int WMQ_CM_BINDINGS_THEN_CLIENT = 8;
		// Header compression has only two values, 0 for NONE and 8 for SYSTEM, and the default is
		// NONE.
		public const int WMQ_COMPHDR_NONE = 0;
		public const int WMQ_COMPHDR_SYSTEM = 8;
		public const int WMQ_COMPHDR_DEFAULT = 0;
		public const int WMQ_DEFAULT_CLIENT_PORT = 1414;
		public const int WMQ_ENCODING_INTEGER_NORMAL = 1;
		public const int WMQ_ENCODING_INTEGER_REVERSED = 2;
		public const int WMQ_ENCODING_DECIMAL_NORMAL = 16;
		public const int WMQ_ENCODING_DECIMAL_REVERSED = 32;
		public const int WMQ_ENCODING_FLOAT_IEEE_NORMAL = 256;
		public const int WMQ_ENCODING_FLOAT_IEEE_REVERSED = 512;
		public const int WMQ_ENCODING_FLOAT_S390 = 768;
		public const int WMQ_ENCODING_NATIVE = 273;
		public const int WMQ_EXP_APP = -2;
		public const int WMQ_EXP_UNLIMITED = 0;
		// For fail-if-quiesce the default 1 equals WMQ_FIQ_YES, so it is on unless it is set to 0.
		public const int WMQ_FIQ_NO = 0;
		public const int WMQ_FIQ_YES = 1;
		public const int WMQ_FIQ_DEFAULT = 1;
		public const bool WMQ_MAP_NAME_STYLE_STANDARD = true;
		public const bool WMQ_MAP_NAME_STYLE_COMPATIBLE = false;
		public const bool WMQ_MAP_NAME_STYLE_DEFAULT = true;
		// Message retention also defaults to 1, the YES value, so NO has to be set explicitly as
		// 0.
		public const int WMQ_MRET_NO = 0;
		public const int WMQ_MRET_YES = 1;
		public const int WMQ_MRET_DEFAULT = 1;
		public const int WMQ_MSEL_BROKER = 1;
		public const int WMQ_MSEL_CLIENT = 0;
		public const int WMQ_MSEL_DEFAULT = 0;
		// MDCTX has DEFAULT 0 as a value of its own, separate from SET_IDENTITY_CONTEXT 1 and
		// SET_ALL_CONTEXT 2, not an alias of either.
		public const int WMQ_MDCTX_DEFAULT = 0;
		public const int WMQ_MDCTX_SET_IDENTITY_CONTEXT = 1;
		public const int WMQ_MDCTX_SET_ALL_CONTEXT = 2;
		// MESSAGE_BODY_UNSPECIFIED is 2, after JMS 0 and MQ 1. It is an ordinary member of the
		// set, not a negative marker like those used by priority or expiry.
		public const int WMQ_MESSAGE_BODY_JMS = 0;
		public const int WMQ_MESSAGE_BODY_MQ = 1;
		public const int WMQ_MESSAGE_BODY_UNSPECIFIED = 2;
		public const int WMQ_COMPMSG_NONE = 0;
		public const int WMQ_COMPMSG_RLE = 1;
		public const int WMQ_COMPMSG_ZLIBFAST = 2;
		public const int WMQ_COMPMSG_ZLIBHIGH = 4;
		public const int WMQ_COMPMSG_DEFAULT = 0;
		public const int WMQ_PRI_APP = -2;
		public const int WMQ_PRI_QDEF = -1;
		public const int WMQ_PER_APP = -2;
		public const int WMQ_PER_QDEF = -1;
		public const int WMQ_PER_NON = 1;
		public const int WMQ_PER_PER = 2;
		public const int WMQ_PER_NPHIGH = 3;
		public const string WMQ_PS_CONTROL_QUEUE = "SYSTEM.BROKER.CONTROL.QUEUE";
		public const string WMQ_PS_DEFAULT_STREAM_QUEUE = "SYSTEM.BROKER.DEFAULT.STREAM";
		public const string WMQ_PS_D_PREFIX = "SYSTEM.JMS.D.";
		public const string WMQ_PS_D_PREFIX_STAR = "SYSTEM.JMS.D.*";
		public const string WMQ_PS_DEF_D_SHARED_QUEUE = "SYSTEM.JMS.D.SUBSCRIBER.QUEUE";
		public const string WMQ_PS_DEF_ND_SHARED_QUEUE = "SYSTEM.JMS.ND.SUBSCRIBER.QUEUE";
		public const string WMQ_CC_DEF_D_SHARED_QUEUE = "SYSTEM.JMS.D.CC.SUBSCRIBER.QUEUE";
		public const string WMQ_CC_DEF_ND_SHARED_QUEUE = "SYSTEM.JMS.ND.CC.SUBSCRIBER.QUEUE";
		// The three processing values are obsolete on the interface only. UNKNOWN and DEFAULT are
		// both 0, so code reading a stored 0 sees the default.
		[System.Obsolete]
		public const int WMQ_PROCESSING_UNKNOWN = 0;
		[System.Obsolete]
		public const int WMQ_PROCESSING_SHORT = 1;
		[System.Obsolete]
		public const int WMQ_PROCESSING_DEFAULT = 0;
		// The provider-version default is the word unspecified, not a number, so code that reads
		// this property has to handle that text as well as a version string.
		public const string WMQ_PROVIDER_VERSION_DEFAULT = "unspecified";
		public const string WMQ_PS_ADMIN_QUEUE = "SYSTEM.JMS.ADMIN.QUEUE";
		public const string WMQ_PS_STATUS_QUEUE = "SYSTEM.JMS.PS.STATUS.QUEUE";
		public const string WMQ_PS_MODEL_QUEUE = "SYSTEM.JMS.MODEL.QUEUE";
		public const string WMQ_PS_REPORT_QUEUE = "SYSTEM.JMS.REPORT.QUEUE";
		public const string WMQ_PS_ND_PREFIX = "SYSTEM.JMS.ND.";
		public const string WMQ_PS_ND_PREFIX_STAR = "SYSTEM.JMS.ND.*";
		public const int WMQ_PUT_ASYNC_ALLOWED_AS_DEST = -1;
		public const int WMQ_PUT_ASYNC_ALLOWED_AS_Q_DEF = -1;
		public const int WMQ_PUT_ASYNC_ALLOWED_AS_TOPIC_DEF = -1;
		public const int WMQ_PUT_ASYNC_ALLOWED_DEFAULT = -1;
		public const int WMQ_PUT_ASYNC_ALLOWED_DISABLED = 0;
		public const int WMQ_PUT_ASYNC_ALLOWED_ENABLED = 1;
		// The receive-isolation values are marked obsolete on the interface only. DEFAULT equals
		// COMMITTED at 0, and UNCOMMITTED is 1.
		[System.Obsolete]
		public const int WMQ_RCVISOL_COMMITTED = 0;
		[System.Obsolete]
		public const int WMQ_RCVISOL_UNCOMMITTED = 1;
		[System.Obsolete]
		public const int WMQ_RCVISOL_DEFAULT = 0;
		public const int WMQ_READ_AHEAD_ALLOWED_AS_DEST = -1;
		public const int WMQ_READ_AHEAD_ALLOWED_AS_Q_DEF = -1;
		public const int WMQ_READ_AHEAD_ALLOWED_AS_TOPIC_DEF = -1;
		public const int WMQ_READ_AHEAD_ALLOWED_DEFAULT = -1;
		public const int WMQ_READ_AHEAD_ALLOWED_DISABLED = 0;
		public const int WMQ_READ_AHEAD_ALLOWED_ENABLED = 1;
		public const int WMQ_READ_AHEAD_DELIVERALL = 2;
		public const int WMQ_READ_AHEAD_DELIVERCURRENT = 1;
		public const int WMQ_READ_AHEAD_DEFAULT = 2;
		public const string WMQ_REPORT_QUEUE = "SYSTEM.JMS.REPORT.QUEUE";
		public const int WMQ_SEND_CHECK_COUNT_DEFAULT = 0;
		public const string WMQ_REPLYTO_STYLE = "XMSC_WMQ_REPLYTO_STYLE";
		// The reply-to style default 0 is its own value, apart from MQMD_VALUES 1 and RFH2_VALUES
		// 2, as MDCTX's default is.
		public const int WMQ_REPLYTO_STYLE_DEFAULT = 0;
		public const int WMQ_REPLYTO_STYLE_MQMD_VALUES = 1;
		public const int WMQ_REPLYTO_STYLE_RFH2_VALUES = 2;
		// Conversation sharing defaults to YES, 1, so it is allowed unless it is set to 0.
		public const int WMQ_SHARE_CONV_ALLOWED_NO = 0;
		public const int WMQ_SHARE_CONV_ALLOWED_YES = 1;
		public const int WMQ_SHARE_CONV_ALLOWED_DEFAULT = 1;
		// The subscription store has QUEUE 0, BROKER 1 and MIGRATE 2. The default 2 equals
		// MIGRATE, not either plain store.
		public const int WMQ_SUBSTORE_QUEUE = 0;
		public const int WMQ_SUBSTORE_BROKER = 1;
		public const int WMQ_SUBSTORE_MIGRATE = 2;
		public const int WMQ_SUBSTORE_DEFAULT = 2;
		// Syncpoint-all-gets is a boolean pair, and the default false equals NO.
		public const bool WMQ_SYNCP_ALL_GETS_NO = false;
		public const bool WMQ_SYNCP_ALL_GETS_YES = true;
		public const bool WMQ_SYNCP_ALL_GETS_DEFAULT = false;
		// The target-destination and target-client groups use the same numbers for matching
		// choices: 0 for the JMS form and 1 for the MQ form. The target-destination default is 0.
		public const int WMQ_TARGET_DEST_JMS = 0;
		public const int WMQ_TARGET_DEST_MQ = 1;
		public const int WMQ_TARGET_DEST_DEFAULT = 0;
		public const int WMQ_CLIENT_JMS_COMPLIANT = 0;
		public const int WMQ_CLIENT_NONJMS_MQ = 1;
		public const int WMQ_CLIENT_RECONNECT = 16777216;
		public const int WMQ_CLIENT_RECONNECT_AS_DEF = 0;
		public const int WMQ_CLIENT_RECONNECT_DISABLED = 33554432;
		public const string WMQ_CLIENT_RECONNECT_OPTIONS = "XMSC_WMQ_CLIENT_RECONNECT_OPTIONS";
		public const string WMQ_CLIENT_RECONNECT_TIMEOUT = "XMSC_WMQ_CLIENT_RECONNECT_TIMEOUT";
		// The reconnect timeout default is 1800. It sits among the option keys but is a plain
		// number, not one of the option bits above.
		public const int WMQ_CLIENT_RECONNECT_TIMEOUT_DEFAULT = 1800;
		public const int WMQ_CLIENT_RECONNECT_Q_MGR = 67108864;
		// The connection name list has two keys, the second with an _INT suffix. Their texts
		// differ, so they address separate properties.
		public const string WMQ_CONNECTION_NAME_LIST = "XMSC_WMQ_CONNECTION_NAME_LIST";
		public const string WMQ_CONNECTION_NAME_LIST_INT = "XMSC_WMQ_CONNECTION_NAME_LIST_INT";
		// The wildcard format is TOPIC_ONLY 0 or CHAR_ONLY 1, and the default 0 selects
		// TOPIC_ONLY.
		public const int WMQ_WILDCARD_TOPIC_ONLY = 0;
		public const int WMQ_WILDCARD_CHAR_ONLY = 1;
		public const int WMQ_WILDCARD_DEFAULT = 0;
		public const string WMQ_JMQI_OPTIONS = "XMSC_WMQ_JMQI_OPTIONS";
		public const string WMQ_MAX_BUFFER_SIZE = "XMSC_WMQ_MAX_BUFFER_SIZE";
		// The RTT protocol numbers are not the connection-mode numbers. TCP is 1 here while
		// WMQ_CM_DIRECT_TCPIP is 2, although HTTP is 4 in both, so one value cannot stand in for
		// the other without mapping.
		public const int RTT_CP_TCP = 1;
		public const int RTT_CP_HTTP = 4;
		// The RTT port and multicast values are obsolete on the interface only. The RTT port 1506
		// differs from WMQ_DEFAULT_CLIENT_PORT 1414. Multicast has ASCF at -1, and its default 0
		// equals DISABLED.
		[System.Obsolete]
		public const int RTT_DEFAULT_PORT = 1506;
		[System.Obsolete]
		public const int RTT_MULTICAST_ASCF = -1;
		[System.Obsolete]
		public const int RTT_MULTICAST_DISABLED = 0;
		[System.Obsolete]
		public const int RTT_MULTICAST_ENABLED = 7;
		[System.Obsolete]
		public const int RTT_MULTICAST_NOT_RELIABLE = 3;
		[System.Obsolete]
		public const int RTT_MULTICAST_RELIABLE = 5;
		[System.Obsolete]
		public const int RTT_MULTICAST_DEFAULT = 0;
		public const string QUEUE_PREFIX = "queue://";
		public const string TOPIC_PREFIX = "topic://";
		// The delivery-mode markers BAD -1, NONE -2 and UNKNOWN -3 are all negative. None of them
		// can equal the persistence values 1 to 3 or the JMS delivery modes 1 and 2.
		public const int DELIVERY_MODE_BAD = -1;
		public const int DELIVERY_MODE_NONE = -2;
		public const int DELIVERY_MODE_UNKNOWN = -3;
		// These keys all begin with XMSC_INSERT_, a prefix distinct from the XMSC_WMQ_ and
		// XMSC_RTT_ property keys above, so a prefix test separates them.
		public const string INSERT_REASON = "XMSC_INSERT_REASON";
		public const string INSERT_COMP_CODE = "XMSC_INSERT_COMP_CODE";
		public const string INSERT_QUEUE_MANAGER = "XMSC_INSERT_QUEUE_MANAGER";
		public const string INSERT_COMMAND_LEVEL = "XMSC_INSERT_COMMAND_LEVEL";
		public const string INSERT_CHARACTER = "XMSC_INSERT_CHARACTER";
		public const string INSERT_HEX_STRING = "XMSC_INSERT_HEX_STRING";
		public const string INSERT_STRING = "XMSC_INSERT_STRING";
		// In these four keys the constant name and its text are the same string, unlike the WMQ_
		// keys, whose text carries an extra XMSC_ or takes a different form.
		public const string XMSC_MESSAGE_ID = "XMSC_MESSAGE_ID";
		public const string XMSC_CORRELATION_ID = "XMSC_CORRELATION_ID";
		public const string XMSC_MESSAGE_BUFFER = "XMSC_MESSAGE_BUFFER";
		public const string XMSC_MESSAGE_BUFFER_POSITION = "XMSC_MESSAGE_BUFFER_POSITION";
	}
}
