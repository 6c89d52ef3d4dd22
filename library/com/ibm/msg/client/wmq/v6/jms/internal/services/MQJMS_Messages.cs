/*
 * Defines a fixed table of string message keys, each made of the five-letter value in
 * MQJMS_PRODUCT_PREFIX followed by four digits. The class holds only compile-time constants and an
 * empty internal constructor, so it has no state, needs no set-up and has no call order. Other
 * code names one of these constants instead of writing the literal, which keeps each number in one
 * place. The numbers fall into bands by leading digit, and names within a band mostly share a
 * style such as E_, EXCEPTION_, PS_ or DIR_.
 */
using System;
using System.Runtime;

namespace com.ibm.msg.client.wmq.v6.jms.@internal.services
{
	/// <summary>
	/// Sealed and made only of constants, so it is never subclassed and never needs an instance;
	/// callers read members through the type name. Deriving from java.lang.Object lets the type be
	/// used wherever that base type is expected.
	/// </summary>
	public sealed class MQJMS_Messages : global::java.lang.Object
	{
		/// <summary>
		/// Private identification string that only this class can refer to. Being const, it is
		/// stored once in metadata and adds nothing to any instance.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/services/MQJMS_Messages.java";
		/// <summary>
		/// Internal, so code in this assembly can read the notice but code outside it cannot. Like
		/// every other member here, it is a literal fixed at compile time.
		/// </summary>
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Every message key below starts with this value, so the two parts can be checked against
		/// each other: for example, "MQJMS1024" is this prefix followed by "1024".
		/// </summary>
		public const string MQJMS_PRODUCT_PREFIX = "MQJMS";
		/// <summary>
		/// Holds the same value as MQJMS_PRODUCT_PREFIX. The two stay separate names, so changing
		/// one would not change the other, and any code that compares them would stop matching.
		/// </summary>
		public const string NAMESPACE = "MQJMS";
		/// <summary>
		/// First band, 0000 to 0012, with names built on EXCEPTION_ that follow broad error
		/// categories. The numbers are not contiguous, so code must not step through keys by
		/// counting up from one. No two keys in this class share a value, so a key maps back to one
		/// constant.
		/// </summary>
		public const string MQJMS_EXCEPTION_ILLEGAL_STATE = "MQJMS0000";
		public const string MQJMS_EXCEPTION_INVALID_CLIENTID = "MQJMS0002";
		public const string MQJMS_EXCEPTION_INVALID_DESTINATION = "MQJMS0003";
		public const string MQJMS_EXCEPTION_INVALID_SELECTOR = "MQJMS0004";
		public const string MQJMS_EXCEPTION_MESSAGE_EOF = "MQJMS0005";
		public const string MQJMS_EXCEPTION_MESSAGE_FORMAT = "MQJMS0006";
		public const string MQJMS_EXCEPTION_MESSAGE_NOT_READABLE = "MQJMS0007";
		public const string MQJMS_EXCEPTION_MESSAGE_NOT_WRITABLE = "MQJMS0008";
		public const string MQJMS_EXCEPTION_RESOURCE_ALLOCATION = "MQJMS0009";
		public const string MQJMS_EXCEPTION_TRANSACTION_IN_PROGRESS = "MQJMS0010";
		public const string MQJMS_EXCEPTION_TRANSACTION_ROLLED_BACK = "MQJMS0011";
		public const string MQJMS_EXCEPTION_INVALID_QUEUE_URI = "MQJMS0012";
		/// <summary>
		/// The 1000 band is the largest and mixes naming styles (EXCEPTION_, E_, and a few with
		/// neither). Its codes read as general client and message-handling conditions rather than
		/// ones tied to one queue or topic operation.
		/// </summary>
		public const string MQJMS_EXCEPTION_MSG_CREATE_ERROR = "MQJMS1000";
		public const string MQJMS_EXCEPTION_UNKNOWN_ACK_MODE = "MQJMS1001";
		public const string MQJMS_EXCEPTION_CONNECTION_CLOSED = "MQJMS1004";
		public const string MQJMS_EXCEPTION_BAD_STATE_TRANSITION = "MQJMS1005";
		public const string MQJMS_EXCEPTION_BAD_VALUE = "MQJMS1006";
		/// <summary>
		/// Because these are public const fields, C# copies each value into every calling assembly
		/// at compile time. Changing a number here therefore has no effect on already-built callers
		/// until they are recompiled against this class.
		/// </summary>
		public const string MQJMS_E_BAD_EXIT_CLASS = "MQJMS1007";
		public const string MQJMS_E_UNKNOWN_TRANSPORT = "MQJMS1008";
		public const string MQJMS_E_NO_STR_CONSTRUCTOR = "MQJMS1009";
		public const string MQJMS_E_NOT_IMPLEMENTED = "MQJMS1010";
		public const string MQJMS_E_SECURITY_CREDS_INVALID = "MQJMS1011";
		public const string MQJMS_E_NO_MSG_LISTENER = "MQJMS1012";
		public const string MQJMS_E_SESSION_ASYNC = "MQJMS1013";
		public const string MQJMS_E_IDENT_PRO_INVALID_OP = "MQJMS1014";
		public const string MQJMS_E_UNKNOWN_TARGET_CLIENT = "MQJMS1015";
		public const string MQJMS_E_INTERNAL_ERROR = "MQJMS1016";
		public const string MQJMS_E_NON_LOCAL_RXQ = "MQJMS1017";
		public const string MQJMS_E_NULL_CONNECTION = "MQJMS1018";
		public const string MQJMS_E_SESSION_NOT_TRANSACTED = "MQJMS1019";
		public const string MQJMS_E_SESSION_IS_TRANSACTED = "MQJMS1020";
		public const string MQJMS_E_RECOVER_BO_FAILED = "MQJMS1021";
		public const string MQJMS_E_REDIRECT_FAILED = "MQJMS1022";
		public const string MQJMS_E_ROLLBACK_FAILED = "MQJMS1023";
		public const string MQJMS_E_SESSION_CLOSED = "MQJMS1024";
		public const string MQJMS_E_BROWSE_MSG_FAILED = "MQJMS1025";
		public const string MQJMS_E_EXCP_LSTNR_FAILED = "MQJMS1026";
		public const string MQJMS_E_BAD_DEST_STR = "MQJMS1027";
		public const string MQJMS_EXCEPTION_NULL_ELEMENT_NAME = "MQJMS1028";
		public const string MQJMS_EXCEPTION_NULL_PROPERTY_NAME = "MQJMS1029";
		public const string MQJMS_EXCEPTION_BUFFER_TOO_SMALL = "MQJMS1030";
		public const string MQJMS_EXCEPTION_UNEXPECTED_ERROR = "MQJMS1031";
		public const string MQJMS_E_CLOSE_FAILED = "MQJMS1032";
		public const string MQJMS_E_START_FAILED = "MQJMS1033";
		public const string MQJMS_E_MSG_LSTNR_FAILED = "MQJMS1034";
		/// <summary>
		/// The numbers jump from 1034 to 1042 and again around 1043, so the values cannot be
		/// derived from their position in the list; always refer to the named constant.
		/// </summary>
		public const string MQJMS_E_DELIVERY_MODE_INVALID = "MQJMS1042";
		public const string MQJMS_E_INVALID_HEX_STRING = "MQJMS1044";
		public const string MQJMS_E_S390_DOUBLE_TOO_BIG = "MQJMS1045";
		public const string MQJMS_E_BAD_CCSID = "MQJMS1046";
		public const string MQJMS_E_INVALID_MAP_MESSAGE = "MQJMS1047";
		public const string MQJMS_E_INVALID_STREAM_MESSAGE = "MQJMS1048";
		public const string MQJMS_E_BYTE_TO_STRING = "MQJMS1049";
		public const string MQJMS_E_BAD_RFH2 = "MQJMS1050";
		/// <summary>
		/// Unlike its neighbours, this name has no E_ or EXCEPTION_ part, as with
		/// MQJMS_CHARS_OMITTED and MQJMS_ENCODINGS below, so the prefix of a name is not a reliable
		/// way to tell an error key from other keys in the same band.
		/// </summary>
		public const string MQJMS_MSG_CLASS = "MQJMS1051";
		public const string MQJMS_E_BAD_MSG_CLASS = "MQJMS1052";
		public const string MQJMS_E_INVALID_SURROGATE = "MQJMS1053";
		public const string MQJMS_E_INVALID_ESCAPE = "MQJMS1054";
		public const string MQJMS_E_BAD_TYPE = "MQJMS1055";
		public const string MQJMS_E_UNSUPPORTED_TYPE = "MQJMS1056";
		public const string MQJMS_E_NO_SESSION = "MQJMS1057";
		public const string MQJMS_E_BAD_PROPERTY_NAME = "MQJMS1058";
		public const string MQJMS_E_NO_UTF8 = "MQJMS1059";
		public const string MQJMS_E_SERIALISE_FAILED = "MQJMS1060";
		public const string MQJMS_E_DESERIALISE_FAILED = "MQJMS1061";
		public const string MQJMS_EXCEPTION_HAPPENED = "MQJMS1062";
		public const string MQJMS_CHARS_OMITTED = "MQJMS1063";
		public const string MQJMS_ENCODINGS = "MQJMS1064";
		public const string MQJMS_E_COULD_NOT_WRITE = "MQJMS1065";
		public const string MQJMS_E_BAD_ELEMENT_NAME = "MQJMS1066";
		public const string MQJMS_E_BAD_TIMEOUT = "MQJMS1067";
		public const string MQJMS_E_NO_XARESOURCE = "MQJMS1068";
		public const string MQJMS_E_NOT_ALLOWED_WITH_XA = "MQJMS1069";
		public const string MQJMS_E_QMGR_NAME_INQUIRE_FAILED = "MQJMS1072";
		public const string MQJMS_E_QUEUE_NOT_LOCAL_OR_ALIAS = "MQJMS1073";
		public const string MQJMS_E_NULL_MESSAGE = "MQJMS1074";
		public const string MQJMS_E_DLH_WRITE_FAILED = "MQJMS1075";
		public const string MQJMS_E_DLH_READ_FAILED = "MQJMS1076";
		public const string MQJMS_E_CONN_DEST_MISMATCH = "MQJMS1077";
		public const string MQJMS_E_INVALID_SESSION = "MQJMS1078";
		public const string MQJMS_E_DLQ_FAILED = "MQJMS1079";
		public const string MQJMS_E_NO_BORQ = "MQJMS1080";
		public const string MQJMS_E_REQUEUE_FAILED = "MQJMS1081";
		public const string MQJMS_E_DISCARD_FAILED = "MQJMS1082";
		public const string MQJMS_E_RFH_WRITE_FAILED = "MQJMS1085";
		public const string MQJMS_E_RFH_READ_FAILED = "MQJMS1086";
		public const string MQJMS_E_RFH_CONTENTS_ERROR = "MQJMS1087";
		public const string MQJMS_E_CC_MIXED_DOMAIN = "MQJMS1088";
		public const string MQJMS_E_READING_MSG = "MQJMS1089";
		public const string MQJMS_E_UNIDENT_PRO_INVALID_OP = "MQJMS1091";
		public const string MQJMS_E_NULL_PARAMETER = "MQJMS1093";
		public const string MQJMS_E_INVALID_QUANTITY_HINT = "MQJMS1094";
		public const string MQJMS_E_INVALID_MESSAGE_REFERENCE = "MQJMS1096";
		public const string MQJMS_E_INVALID_MSG_REF_VERSION = "MQJMS1098";
		public const string MQJMS_E_INVALID_THREAD_VERSION = "MQJMS1099";
		/// <summary>
		/// The 1102 to 1105 keys share a MULTICAST_ name part; the numbering then resumes at 1106
		/// and 1107 with DIR_ and EXP_ names that belong to neither group.
		/// </summary>
		public const string MQJMS_E_MULTICAST_NOT_AVAILABLE = "MQJMS1102";
		public const string MQJMS_E_MULTICAST_LOST_MESSAGES = "MQJMS1103";
		public const string MQJMS_E_MULTICAST_HEARTBEAT_TIMEOUT = "MQJMS1104";
		public const string MQJMS_E_MULTICAST_PORT_INVALID = "MQJMS1105";
		public const string MQJMS_DIR_PGM_LIB_NOT_FOUND = "MQJMS1106";
		public const string MQJMS_EXP_LSTNR_EVENT = "MQJMS1107";
		/// <summary>
		/// Names with _11_ form a small cluster from 1110 to 1113; 1114 has no constant, so the
		/// next key, 1115, is the first one after it.
		/// </summary>
		public const string MQJMS_E_11_NOTSUPPORTED = "MQJMS1110";
		public const string MQJMS_E_11_SERVICES_NOT_SETUP = "MQJMS1111";
		public const string MQJMS_E_11_INVALID_DOMAIN_SPECIFIC = "MQJMS1112";
		public const string MQJMS_E_11_INVALID_CROSS_DOMAIN = "MQJMS1113";
		public const string MQJMS_E_ALIAS_BASE_INQUIRE_FAIL = "MQJMS1115";
		/// <summary>
		/// These two keys name outcomes for a message rather than failures, yet sit in the same
		/// 1100 range as error keys, so a reader cannot classify a key by its number alone.
		/// </summary>
		public const string MQJMS_MESSAGE_MOVED_TO_DLQ = "MQJMS1116";
		public const string MQJMS_MESSAGE_DISCARDED = "MQJMS1117";
		/// <summary>
		/// The 2000 band, 2000 to 2014, has no gaps. Its names refer to queue manager and queue
		/// operations such as open, close, get, put, inquire and commit.
		/// </summary>
		public const string MQJMS_EXCEPTION_MQ_Q_CLOSE_FAILED = "MQJMS2000";
		public const string MQJMS_EXCEPTION_MQ_NULL_Q = "MQJMS2001";
		public const string MQJMS_EXCEPTION_GET_MSG_FAILED = "MQJMS2002";
		public const string MQJMS_EXCEPTION_QMDISC_FAILED = "MQJMS2003";
		public const string MQJMS_EXCEPTION_MQ_NULL_QMGR = "MQJMS2004";
		public const string MQJMS_EXCEPTION_QMGR_FAILED = "MQJMS2005";
		public const string MQJMS_EXCEPTION_SOME_PROBLEM = "MQJMS2006";
		public const string MQJMS_EXCEPTION_PUT_MSG_FAILED = "MQJMS2007";
		public const string MQJMS_EXCEPTION_MQ_Q_OPEN_FAILED = "MQJMS2008";
		public const string MQJMS_EXCEPTION_MQ_QM_COMMIT_FAILED = "MQJMS2009";
		public const string MQJMS_EXCEPTION_MQ_UNKNOWN_DEFTYPE = "MQJMS2010";
		public const string MQJMS_EXCEPTION_MQ_Q_INQUIRE_FAILED = "MQJMS2011";
		public const string MQJMS_EXCEPTION_XACLOSE_FAILED = "MQJMS2012";
		public const string MQJMS_EXCEPTION_AUTHENTICATION_FAILED = "MQJMS2013";
		public const string MQJMS_EXCEPTION_XACLIENT_FAILED = "MQJMS2014";
		/// <summary>
		/// The 3000 band opens with temporary queue keys (TMPQ) and then moves to PS_ and other
		/// names, which makes it the second large band after 1000.
		/// </summary>
		public const string MQJMS_E_TMPQ_FAILED = "MQJMS3000";
		public const string MQJMS_E_TMPQ_CLOSED = "MQJMS3001";
		public const string MQJMS_E_TMPQ_INUSE = "MQJMS3002";
		public const string MQJMS_E_TMPQ_DEL_STATIC = "MQJMS3003";
		public const string MQJMS_E_TMPQ_DEL_FAILED = "MQJMS3004";
		/// <summary>
		/// PS_ names are spread through the 3000 band rather than grouped, so for example 3019 and
		/// 3020 carry TMPT names between PS_ keys.
		/// </summary>
		public const string MQJMS_PS_GENERAL_ERROR = "MQJMS3005";
		public const string MQJMS_PS_TOPIC_NULL = "MQJMS3006";
		public const string MQJMS_PS_COMMAND_MSG_BUILD = "MQJMS3008";
		public const string MQJMS_PS_COMMAND_MSG_FAILED = "MQJMS3009";
		public const string MQJMS_PS_PUBLISH_MSG_BUILD = "MQJMS3010";
		public const string MQJMS_PS_PUBLISH_MSG_FAILED = "MQJMS3011";
		public const string MQJMS_PS_STORE_ADMIN_ENTRY = "MQJMS3013";
		public const string MQJMS_PS_SUB_Q_OPEN_FAILED = "MQJMS3014";
		public const string MQJMS_PS_SUB_Q_DELETE_FAILED = "MQJMS3017";
		public const string MQJMS_PS_UNKNOWN_DS = "MQJMS3018";
		public const string MQJMS_E_TMPT_DELETED = "MQJMS3019";
		public const string MQJMS_E_TMPT_OUTOFSCOPE = "MQJMS3020";
		public const string MQJMS_PS_INVALID_SUBQ_PREFIX = "MQJMS3021";
		public const string MQJMS_PS_SUBQ_REQUEUE = "MQJMS3022";
		public const string MQJMS_PS_SUB_ACTIVE = "MQJMS3023";
		public const string MQJMS_PS_NULL_CLIENTID = "MQJMS3024";
		public const string MQJMS_E_TMPT_IN_USE = "MQJMS3025";
		public const string MQJMS_ERR_QSENDER_CLOSED = "MQJMS3026";
		public const string MQJMS_PUBLISHER_CLOSED = "MQJMS3028";
		public const string MQJMS_CLIENTID_FIXED = "MQJMS3031";
		public const string MQJMS_CLIENTID_NO_RESET = "MQJMS3032";
		public const string MQJMS_QRECEIVER_CLOSED = "MQJMS3033";
		public const string MQJMS_SUBSCRIBER_CLOSED = "MQJMS3034";
		public const string MQJMS_MESSAGEPRODUCER_CLOSED = "MQJMS3037";
		public const string MQJMS_MESSAGECONSUMER_CLOSED = "MQJMS3038";
		public const string MQJMS_PS_NULL_NAME = "MQJMS3039";
		public const string MQJMS_E_BROKER_MESSAGE_CONTENT = "MQJMS3040";
		public const string MQJMS_E_ALREADY_SET = "MQJMS3041";
		public const string MQJMS_E_UNREC_BROKER_MESSAGE = "MQJMS3042";
		/// <summary>
		/// The CLEANUP keys from 3043 to 3046 are named as errors, while 3052 to 3054 further down
		/// are named as progress events for the same activity.
		/// </summary>
		public const string MQJMS_E_CLEANUP_REP_BAD_LEVEL = "MQJMS3043";
		public const string MQJMS_E_CLEANUP_NONE_REQUESTED = "MQJMS3044";
		public const string MQJMS_E_CLEANUP_Q_OPEN_1 = "MQJMS3045";
		public const string MQJMS_E_CLEANUP_Q_OPEN_2 = "MQJMS3046";
		public const string MQJMS_PS_SUBSTORE_NOT_SUPPORTED = "MQJMS3047";
		public const string MQJMS_PS_INCORRECT_SUBSTORE = "MQJMS3048";
		public const string MQJMS_PS_WRONG_SUBSCRIPTION_TYPE = "MQJMS3049";
		public const string MQJMS_PS_SUBSCRIPTION_IN_USE = "MQJMS3050";
		public const string MQJMS_PS_INVALID_SUB_NAME = "MQJMS3051";
		/// <summary>
		/// Three consecutive keys (3052, 3053, 3054) are named as stages of one process: started,
		/// finished, and starting again after a delay.
		/// </summary>
		public const string MQJMS_PS_CLEANUP_STARTED = "MQJMS3052";
		public const string MQJMS_PS_CLEANUP_FINISHED = "MQJMS3053";
		public const string MQJMS_PS_CLEANUP_WILL_START_AGAIN_IN_XX_MINUTES = "MQJMS3054";
		/// <summary>
		/// The 4000 and 5000 bands each have only a few keys here: 4124, 4125 and 4131, then 5053
		/// and 5087.
		/// </summary>
		public const string MQJMS_ADMIN_PROPVAL_NULL = "MQJMS4124";
		public const string MQJMS_ADMIN_INV_PROP = "MQJMS4125";
		public const string MQJMS_ADMIN_OBJTYPE_MISMATCH = "MQJMS4131";
		public const string MQJMS_UTIL_PS_NO_BROKER = "MQJMS5053";
		public const string MQJMS_UTIL_PS_INTERNALQ = "MQJMS5087";
		/// <summary>
		/// The 6000 band holds all DIR_ names, subdivided by a second name part: IMB, MIN, JMS and
		/// MTCH. The numeric order only roughly follows those groups.
		/// </summary>
		public const string MQJMS_DIR_IMB_BADSOCKNAME = "MQJMS6040";
		public const string MQJMS_DIR_IMB_NOCLASS = "MQJMS6041";
		public const string MQJMS_DIR_MIN_NOMORE = "MQJMS6056";
		public const string MQJMS_DIR_MIN_BADSET = "MQJMS6057";
		public const string MQJMS_DIR_MIN_BADGET = "MQJMS6058";
		public const string MQJMS_DIR_MIN_SECLDERR = "MQJMS6059";
		public const string MQJMS_DIR_MIN_UNXEXC = "MQJMS6060";
		public const string MQJMS_DIR_MIN_BADTOP = "MQJMS6061";
		public const string MQJMS_DIR_MIN_EOF = "MQJMS6062";
		public const string MQJMS_DIR_MIN_BRKERR = "MQJMS6063";
		public const string MQJMS_DIR_MIN_BADMSG = "MQJMS6064";
		public const string MQJMS_DIR_MIN_BADFIELD = "MQJMS6065";
		public const string MQJMS_DIR_MIN_INTERR = "MQJMS6066";
		public const string MQJMS_DIR_MIN_NOTBYTES = "MQJMS6067";
		public const string MQJMS_DIR_MIN_NOTTEXT = "MQJMS6068";
		public const string MQJMS_DIR_MIN_NOTSTREAM = "MQJMS6069";
		public const string MQJMS_DIR_MIN_NOTMAP = "MQJMS6070";
		public const string MQJMS_DIR_MIN_BADBRKMSG = "MQJMS6071";
		public const string MQJMS_DIR_MIN_UNVPRO = "MQJMS6072";
		public const string MQJMS_DIR_MIN_AUTHREJ = "MQJMS6073";
		public const string MQJMS_DIR_MIN_NOQOP = "MQJMS6074";
		/// <summary>
		/// DIR_JMS keys run from 6079 to 6121 with several gaps, for example 6080, 6082 and 6084
		/// have no constant.
		/// </summary>
		public const string MQJMS_DIR_JMS_NOTHDPOOL = "MQJMS6079";
		public const string MQJMS_DIR_JMS_FMTINT = "MQJMS6081";
		public const string MQJMS_DIR_JMS_THDEXC = "MQJMS6083";
		public const string MQJMS_DIR_JMS_NEXCLIS = "MQJMS6085";
		public const string MQJMS_DIR_JMS_KILLMON = "MQJMS6088";
		public const string MQJMS_DIR_JMS_LSTACT = "MQJMS6090";
		public const string MQJMS_DIR_JMS_TCSTSTP = "MQJMS6091";
		public const string MQJMS_DIR_JMS_RUNKEXC = "MQJMS6093";
		public const string MQJMS_DIR_JMS_INVPRI = "MQJMS6096";
		public const string MQJMS_DIR_JMS_BADID = "MQJMS6097";
		public const string MQJMS_DIR_JMS_NOMORE = "MQJMS6105";
		public const string MQJMS_DIR_JMS_BADNUM = "MQJMS6106";
		public const string MQJMS_DIR_JMS_TCFLERR = "MQJMS6115";
		public const string MQJMS_DIR_JMS_CLOSED = "MQJMS6116";
		public const string MQJMS_DIR_JMS_BDTOPIMPL = "MQJMS6117";
		public const string MQJMS_DIR_JMS_PBNOWLD = "MQJMS6118";
		public const string MQJMS_DIR_JMS_PBIOERR = "MQJMS6119";
		public const string MQJMS_DIR_JMS_TMPVIO = "MQJMS6120";
		public const string MQJMS_DIR_JMS_TSIOERR = "MQJMS6121";
		/// <summary>
		/// The MTCH sub-group runs in an unbroken sequence from 6233 to 6252; this key, 6232, is
		/// named TSBADMTC but sits directly before it.
		/// </summary>
		public const string MQJMS_DIR_JMS_TSBADMTC = "MQJMS6232";
		public const string MQJMS_DIR_MTCH_UNKEXC = "MQJMS6233";
		public const string MQJMS_DIR_MTCH_NULRM = "MQJMS6234";
		public const string MQJMS_DIR_MTCH_NULCH = "MQJMS6235";
		public const string MQJMS_DIR_MTCH_BDTYP = "MQJMS6236";
		public const string MQJMS_DIR_MTCH_UNKNM = "MQJMS6237";
		public const string MQJMS_DIR_MTCH_BDMSG = "MQJMS6238";
		public const string MQJMS_DIR_MTCH_ECPREP = "MQJMS6239";
		public const string MQJMS_DIR_MTCH_ECNMIN = "MQJMS6240";
		public const string MQJMS_DIR_MTCH_TOMNY = "MQJMS6241";
		public const string MQJMS_DIR_MTCH_DUPDET = "MQJMS6242";
		public const string MQJMS_DIR_MTCH_NOTPK = "MQJMS6243";
		public const string MQJMS_DIR_MTCH_NOSUB = "MQJMS6244";
		public const string MQJMS_DIR_MTCH_NLTOP = "MQJMS6245";
		public const string MQJMS_DIR_MTCH_BDWLD = "MQJMS6246";
		public const string MQJMS_DIR_MTCH_BDSEP = "MQJMS6247";
		public const string MQJMS_DIR_MTCH_CNTLD = "MQJMS6248";
		public const string MQJMS_DIR_MTCH_PSTPER = "MQJMS6249";
		public const string MQJMS_DIR_MTCH_BDESC = "MQJMS6250";
		public const string MQJMS_DIR_MTCH_BDESCL = "MQJMS6251";
		public const string MQJMS_DIR_MTCH_UNXTYP = "MQJMS6252";
		/// <summary>
		/// Declared after 6252 although the number is lower (6228, then 6229). Declaration order of
		/// const fields has no effect on their values or on lookups, so this ordering is harmless
		/// but means the list is not sorted.
		/// </summary>
		public const string MQJMS_DIR_MIN_AUTHEXC = "MQJMS6228";
		public const string MQJMS_DIR_MIN_QOPDIS = "MQJMS6229";
		/// <summary>
		/// Here 6312 is declared before 6311; as above, the numbers come from the literals, not
		/// from their position.
		/// </summary>
		public const string MQJMS_DIR_MIN_NOSUB = "MQJMS6312";
		public const string MQJMS_DIR_MIN_NOXASUP = "MQJMS6311";
		public const string MQJMS_DIR_MIN_NOTOBJECT = "MQJMS6350";
		public const string MQJMS_DIR_MIN_TSBADSYN = "MQJMS6351";
		/// <summary>
		/// The last four keys, 6401 to 6404, share a NOT_SUPPORTED suffix and form a contiguous
		/// run.
		/// </summary>
		public const string MQJMS_DIR_MIN_PER_NOT_SUPPORTED = "MQJMS6401";
		public const string MQJMS_DIR_MIN_TTL_NOT_SUPPORTED = "MQJMS6402";
		public const string MQJMS_DIR_MIN_EXP_NOT_SUPPORTED = "MQJMS6403";
		public const string MQJMS_DIR_MIN_ACK_NOT_SUPPORTED = "MQJMS6404";
		/// <summary>
		/// Internal and empty, so no code outside this assembly can create an instance, and
		/// creating one inside it does nothing useful since all members are constants. NoInlining
		/// tells the runtime not to inline calls to this constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(2024)]
		internal MQJMS_Messages() {}
	}
}
