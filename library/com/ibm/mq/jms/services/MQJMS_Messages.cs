/*
 * Holds a table of message codes as public string constants, each value the text MQJMS followed by
 * four digits, grouped by thousands into ranges that the names tie to general exceptions, client
 * errors, queue manager failures, temporary destination and publish/subscribe errors,
 * administration text, utility text and a sparse 6000 block. Nothing in the class builds, parses
 * or resolves these codes; they are plain identifiers. The class also has an internal constructor
 * and a static constructor, both of which only make trace calls when tracing is on. An empty
 * static method exists so that calling it runs the static constructor. No member holds mutable
 * state.
 */
namespace com.ibm.mq.jms.services
{
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using com.ibm.msg.client.commonservices.trace;

    /// <summary>
    /// Every use of this type outside an obsolete context draws a compiler warning. Callers that
    /// still need the codes must either accept the warning or suppress it.
    /// </summary>
    [Obsolete]
    public sealed class MQJMS_Messages : java.lang.Object
    {
        /// <summary>
        /// Being internal, this text is visible only inside this assembly, and because it is a
        /// const its literal is substituted wherever code in the assembly names it. Unlike sccsid,
        /// no member of this class passes it to the trace.
        /// </summary>
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        /// <summary>
        /// This value is only written to the trace, by the static constructor. Its content is
        /// passed through as it stands and is not parsed here.
        /// </summary>
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/services/MQJMS_Messages.java";

        /// <summary>
        /// Every code below starts with this prefix. A new code must keep the same prefix and
        /// four-digit form so it sorts and looks up alongside the others.
        /// </summary>
        internal const string MQJMS_PRODUCT_PREFIX = "MQJMS";

        /// <summary>
        /// The 0000-0011 range holds the general exception kinds. The numbering restarts at 1000
        /// for the next group.
        /// </summary>
        public const string MQJMS_EXCEPTION_ILLEGAL_STATE = "MQJMS0000";

        /// <summary>
        /// Public string consts are copied as literals into each assembly compiled against them.
        /// Changing a value here therefore does not reach callers built earlier until they are
        /// rebuilt. For that reason an existing code keeps its value, and a new meaning is given a
        /// new number.
        /// </summary>
        public const string MQJMS_EXCEPTION_SECURITY = "MQJMS0001";

        /// <summary>
        /// Every name in the general range uses the EXCEPTION_ form, from 0000 to 0011, twelve
        /// codes in all. The 1000s are where the shorter E_ form first appears.
        /// </summary>
        public const string MQJMS_EXCEPTION_INVALID_CLIENTID = "MQJMS0002";

        public const string MQJMS_EXCEPTION_INVALID_DESTINATION = "MQJMS0003";

        public const string MQJMS_EXCEPTION_INVALID_SELECTOR = "MQJMS0004";

        public const string MQJMS_EXCEPTION_MESSAGE_EOF = "MQJMS0005";

        public const string MQJMS_EXCEPTION_MESSAGE_FORMAT = "MQJMS0006";

        public const string MQJMS_EXCEPTION_MESSAGE_NOT_READABLE = "MQJMS0007";

        public const string MQJMS_EXCEPTION_MESSAGE_NOT_WRITABLE = "MQJMS0008";

        public const string MQJMS_EXCEPTION_RESOURCE_ALLOCATION = "MQJMS0009";

        public const string MQJMS_EXCEPTION_TRANSACTION_IN_PROGRESS = "MQJMS0010";

        /// <summary>
        /// As the highest general code, 0011 compares below the first client code under ordinal
        /// string comparison. Both values have the same length and first differ at the digit after
        /// the prefix: comparing "MQJMS0011" with "MQJMS1000" compares 0 with 1.
        /// </summary>
        public const string MQJMS_EXCEPTION_TRANSACTION_ROLLED_BACK = "MQJMS0011";

        /// <summary>
        /// The 1000s hold client-side errors. Numbers run contiguously to 1106 and then jump to
        /// 1110, so 1107-1109 have no constant here.
        /// </summary>
        public const string MQJMS_EXCEPTION_MSG_CREATE_ERROR = "MQJMS1000";

        /// <summary>
        /// From here the 1000s mix the EXCEPTION_ and E_ name forms. For example, 1001 uses
        /// EXCEPTION_ while 1007 uses E_, so the name form says nothing about the range, and the
        /// number alone places a code.
        /// </summary>
        public const string MQJMS_EXCEPTION_UNKNOWN_ACK_MODE = "MQJMS1001";

        /// <summary>
        /// PRODUCT_NAME and PRODUCT_COPYRIGHT, at 1002 and 1003, have neither error name form, yet
        /// their values sit in the middle of the 1000 run. This range therefore holds more than
        /// error-named codes.
        /// </summary>
        public const string MQJMS_PRODUCT_NAME = "MQJMS1002";

        public const string MQJMS_PRODUCT_COPYRIGHT = "MQJMS1003";

        public const string MQJMS_EXCEPTION_CONNECTION_CLOSED = "MQJMS1004";

        public const string MQJMS_EXCEPTION_BAD_STATE_TRANSITION = "MQJMS1005";

        public const string MQJMS_EXCEPTION_BAD_VALUE = "MQJMS1006";

        public const string MQJMS_E_BAD_EXIT_CLASS = "MQJMS1007";

        public const string MQJMS_E_UNKNOWN_TRANSPORT = "MQJMS1008";

        public const string MQJMS_E_NO_STR_CONSTRUCTOR = "MQJMS1009";

        public const string MQJMS_E_NOT_IMPLEMENTED = "MQJMS1010";

        public const string MQJMS_E_SECURITY_CREDS_INVALID = "MQJMS1011";

        public const string MQJMS_E_NO_MSG_LISTENER = "MQJMS1012";

        public const string MQJMS_E_SESSION_ASYNC = "MQJMS1013";

        /// <summary>
        /// A constant named MQJMS_E_UNIDENT_PRO_INVALID_OP holds 1091. The two names differ only by
        /// the UN prefix and map to different values, so code that compares against one does not
        /// match the other.
        /// </summary>
        public const string MQJMS_E_IDENT_PRO_INVALID_OP = "MQJMS1014";

        public const string MQJMS_E_UNKNOWN_TARGET_CLIENT = "MQJMS1015";

        public const string MQJMS_E_INTERNAL_ERROR = "MQJMS1016";

        public const string MQJMS_E_NON_LOCAL_RXQ = "MQJMS1017";

        public const string MQJMS_E_NULL_CONNECTION = "MQJMS1018";

        /// <summary>
        /// SESSION_NOT_TRANSACTED and SESSION_IS_TRANSACTED, at 1019 and 1020, are neighbouring
        /// codes for opposite conditions as named. Nothing in this class links the two, so a caller
        /// picks the one matching the state it found.
        /// </summary>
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

        public const string MQJMS_E_INVALID_MESSAGE = "MQJMS1035";

        public const string MQJMS_E_RESOURCE_BUNDLE_NOT_FOUND = "MQJMS1036";

        public const string MQJMS_E_LOG_INITIALIZATION_FAILED = "MQJMS1037";

        public const string MQJMS_E_LOG_ERROR = "MQJMS1038";

        public const string MQJMS_E_TRACE_FILE_NOT_FOUND = "MQJMS1039";

        public const string MQJMS_E_TRACE_STREAM_ERROR = "MQJMS1040";

        public const string MQJMS_E_SYSTEM_PROPERTY_NOT_FOUND = "MQJMS1041";

        public const string MQJMS_E_DELIVERY_MODE_INVALID = "MQJMS1042";

        public const string MQJMS_E_JNDI_GENERAL_ERROR = "MQJMS1043";

        public const string MQJMS_E_INVALID_HEX_STRING = "MQJMS1044";

        public const string MQJMS_E_S390_DOUBLE_TOO_BIG = "MQJMS1045";

        /// <summary>
        /// BAD_CCSID here at 1046 and ADMIN_CCSID at 4041 share the CCSID word but are separate
        /// codes in different thousands ranges.
        /// </summary>
        public const string MQJMS_E_BAD_CCSID = "MQJMS1046";

        public const string MQJMS_E_INVALID_MAP_MESSAGE = "MQJMS1047";

        public const string MQJMS_E_INVALID_STREAM_MESSAGE = "MQJMS1048";

        public const string MQJMS_E_BYTE_TO_STRING = "MQJMS1049";

        public const string MQJMS_E_BAD_RFH2 = "MQJMS1050";

        /// <summary>
        /// MSG_CLASS at 1051 is one of several codes in this run whose names carry neither error
        /// form; CHARS_OMITTED and ENCODINGS at 1063 and 1064 are others. They are still plain
        /// values inside the contiguous 1000 to 1106 sequence.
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

        /// <summary>
        /// Three enlist codes exist under different names: WSAE_ENLIST_FAILED here at 1070, and
        /// EXC_ENLIST_FAILED and ENLIST_FAILED at 3029 and 3030. Each is a distinct value, so
        /// choosing among them depends on which value a caller expects.
        /// </summary>
        public const string MQJMS_WSAE_ENLIST_FAILED = "MQJMS1070";

        public const string MQJMS_WSAE_UNK_INFO = "MQJMS1071";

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

        public const string MQJMS_E_BATCH_SIZE = "MQJMS1083";

        public const string MQJMS_E_NULL_POOL = "MQJMS1084";

        public const string MQJMS_E_RFH_WRITE_FAILED = "MQJMS1085";

        public const string MQJMS_E_RFH_READ_FAILED = "MQJMS1086";

        public const string MQJMS_E_RFH_CONTENTS_ERROR = "MQJMS1087";

        public const string MQJMS_E_CC_MIXED_DOMAIN = "MQJMS1088";

        public const string MQJMS_E_READING_MSG = "MQJMS1089";

        public const string MQJMS_E_MQCF_NOT_SERIALIZABLE = "MQJMS1090";

        public const string MQJMS_E_UNIDENT_PRO_INVALID_OP = "MQJMS1091";

        public const string MQJMS_E_USERNAME_TOO_LONG = "MQJMS1092";

        public const string MQJMS_E_NULL_PARAMETER = "MQJMS1093";

        public const string MQJMS_E_INVALID_QUANTITY_HINT = "MQJMS1094";

        public const string MQJMS_E_INVALID_DATA_QUANTITY = "MQJMS1095";

        public const string MQJMS_E_INVALID_MESSAGE_REFERENCE = "MQJMS1096";

        public const string MQJMS_E_INVALID_MSG_REF_HEADER = "MQJMS1097";

        /// <summary>
        /// The message reference codes cluster here. INVALID_MESSAGE_REFERENCE,
        /// INVALID_MSG_REF_HEADER and INVALID_MSG_REF_VERSION hold 1096 to 1098. NULL_MSG_REF and
        /// NULL_MSG_REF_HANDLER follow at 1100 and 1101, after the single 1099 entry.
        /// </summary>
        public const string MQJMS_E_INVALID_MSG_REF_VERSION = "MQJMS1098";

        public const string MQJMS_E_INVALID_THREAD_VERSION = "MQJMS1099";

        public const string MQJMS_E_NULL_MSG_REF = "MQJMS1100";

        public const string MQJMS_E_NULL_MSG_REF_HANDLER = "MQJMS1101";

        /// <summary>
        /// The four MULTICAST_ codes, 1102 to 1105, are the last E_ names before the 1110 block.
        /// The entry after them, 1106, closes the contiguous 1000 sequence.
        /// </summary>
        public const string MQJMS_E_MULTICAST_NOT_AVAILABLE = "MQJMS1102";

        public const string MQJMS_E_MULTICAST_LOST_MESSAGES = "MQJMS1103";

        public const string MQJMS_E_MULTICAST_HEARTBEAT_TIMEOUT = "MQJMS1104";

        public const string MQJMS_E_MULTICAST_PORT_INVALID = "MQJMS1105";

        /// <summary>
        /// Its name uses the DIR_ form of the 6000 block, yet its value is in the 1000 run. A
        /// search by name form alone would place it in the wrong range.
        /// </summary>
        public const string MQJMS_DIR_PGM_LIB_NOT_FOUND = "MQJMS1106";

        /// <summary>
        /// The 1110-1114 entries form their own small block after the gap.
        /// </summary>
        public const string MQJMS_E_11_NOTSUPPORTED = "MQJMS1110";

        /// <summary>
        /// These five names share the E_11_ infix and hold 1110 through 1114 without gaps. The
        /// infix is a naming mark only; the value is what identifies each code.
        /// </summary>
        public const string MQJMS_E_11_SERVICES_NOT_SETUP = "MQJMS1111";

        public const string MQJMS_E_11_INVALID_DOMAIN_SPECIFIC = "MQJMS1112";

        public const string MQJMS_E_11_INVALID_CROSS_DOMAIN = "MQJMS1113";

        public const string MQJMS_E_11_INVALID_ATTRIBUTE = "MQJMS1114";

        /// <summary>
        /// The 2000s hold failures reported while working with a queue manager or queue.
        /// </summary>
        public const string MQJMS_EXCEPTION_MQ_Q_CLOSE_FAILED = "MQJMS2000";

        /// <summary>
        /// Every name in this block uses the EXCEPTION_ form, from 2000 to 2014, fifteen codes in
        /// all. MQ_NULL_Q here at 2001 and MQ_NULL_QMGR at 2004 are separate values despite their
        /// shared start.
        /// </summary>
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

        /// <summary>
        /// 2014 is the highest value in this block. No constant holds 2015 through 2999, and the
        /// next declared value is 3000.
        /// </summary>
        public const string MQJMS_EXCEPTION_XACLIENT_FAILED = "MQJMS2014";

        /// <summary>
        /// The 3000s hold temporary destination and publish/subscribe errors, running 3000-3051
        /// without gaps.
        /// </summary>
        public const string MQJMS_E_TMPQ_FAILED = "MQJMS3000";

        public const string MQJMS_E_TMPQ_CLOSED = "MQJMS3001";

        public const string MQJMS_E_TMPQ_INUSE = "MQJMS3002";

        public const string MQJMS_E_TMPQ_DEL_STATIC = "MQJMS3003";

        public const string MQJMS_E_TMPQ_DEL_FAILED = "MQJMS3004";

        /// <summary>
        /// Within the 3000 block, TMPQ_ names fill 3000 to 3004 and PS_ names begin at 3005. The
        /// forms interleave later, with TMPT_ codes at 3019, 3020 and 3025 among the PS_ entries.
        /// </summary>
        public const string MQJMS_PS_GENERAL_ERROR = "MQJMS3005";

        public const string MQJMS_PS_TOPIC_NULL = "MQJMS3006";

        public const string MQJMS_PS_COMMAND_INVALID = "MQJMS3007";

        public const string MQJMS_PS_COMMAND_MSG_BUILD = "MQJMS3008";

        public const string MQJMS_PS_COMMAND_MSG_FAILED = "MQJMS3009";

        public const string MQJMS_PS_PUBLISH_MSG_BUILD = "MQJMS3010";

        public const string MQJMS_PS_PUBLISH_MSG_FAILED = "MQJMS3011";

        public const string MQJMS_PS_PUBLISH_PARAMETER = "MQJMS3012";

        public const string MQJMS_PS_STORE_ADMIN_ENTRY = "MQJMS3013";

        public const string MQJMS_PS_SUB_Q_OPEN_FAILED = "MQJMS3014";

        public const string MQJMS_PS_SUB_Q_CREATE_FAILED = "MQJMS3015";

        public const string MQJMS_PS_SUBSCRIBE_PARAMETER = "MQJMS3016";

        public const string MQJMS_PS_SUB_Q_DELETE_FAILED = "MQJMS3017";

        public const string MQJMS_PS_UNKNOWN_DS = "MQJMS3018";

        public const string MQJMS_E_TMPT_DELETED = "MQJMS3019";

        public const string MQJMS_E_TMPT_OUTOFSCOPE = "MQJMS3020";

        public const string MQJMS_PS_INVALID_SUBQ_PREFIX = "MQJMS3021";

        public const string MQJMS_PS_SUBQ_REQUEUE = "MQJMS3022";

        public const string MQJMS_PS_SUB_ACTIVE = "MQJMS3023";

        public const string MQJMS_PS_NULL_CLIENTID = "MQJMS3024";

        public const string MQJMS_E_TMPT_IN_USE = "MQJMS3025";

        /// <summary>
        /// From 3026 to 3038 the names drop the E_ and PS_ forms for plain names such as
        /// ERR_QSENDER_CLOSED and PUBLISHER_CLOSED. The block is still one contiguous run of
        /// numbers.
        /// </summary>
        public const string MQJMS_ERR_QSENDER_CLOSED = "MQJMS3026";

        public const string MQJMS_LOCAL_XA_CLASH = "MQJMS3027";

        public const string MQJMS_PUBLISHER_CLOSED = "MQJMS3028";

        public const string MQJMS_EXC_ENLIST_FAILED = "MQJMS3029";

        public const string MQJMS_ENLIST_FAILED = "MQJMS3030";

        public const string MQJMS_CLIENTID_FIXED = "MQJMS3031";

        public const string MQJMS_CLIENTID_NO_RESET = "MQJMS3032";

        public const string MQJMS_QRECEIVER_CLOSED = "MQJMS3033";

        public const string MQJMS_SUBSCRIBER_CLOSED = "MQJMS3034";

        public const string MQJMS_SEEK0_FAILED = "MQJMS3035";

        public const string MQJMS_MSEL_AND_BVER_INCOMPATIBLE = "MQJMS3036";

        public const string MQJMS_MESSAGEPRODUCER_CLOSED = "MQJMS3037";

        public const string MQJMS_MESSAGECONSUMER_CLOSED = "MQJMS3038";

        public const string MQJMS_PS_NULL_NAME = "MQJMS3039";

        public const string MQJMS_E_BROKER_MESSAGE_CONTENT = "MQJMS3040";

        public const string MQJMS_E_ALREADY_SET = "MQJMS3041";

        public const string MQJMS_E_UNREC_BROKER_MESSAGE = "MQJMS3042";

        public const string MQJMS_E_CLEANUP_REP_BAD_LEVEL = "MQJMS3043";

        public const string MQJMS_E_CLEANUP_NONE_REQUESTED = "MQJMS3044";

        /// <summary>
        /// CLEANUP_Q_OPEN_1 and CLEANUP_Q_OPEN_2 differ only by their trailing digit and hold 3045
        /// and 3046. That digit is part of the name and has no link to the code's number.
        /// </summary>
        public const string MQJMS_E_CLEANUP_Q_OPEN_1 = "MQJMS3045";

        public const string MQJMS_E_CLEANUP_Q_OPEN_2 = "MQJMS3046";

        public const string MQJMS_PS_SUBSTORE_NOT_SUPPORTED = "MQJMS3047";

        public const string MQJMS_PS_INCORRECT_SUBSTORE = "MQJMS3048";

        public const string MQJMS_PS_WRONG_SUBSCRIPTION_TYPE = "MQJMS3049";

        public const string MQJMS_PS_SUBSCRIPTION_IN_USE = "MQJMS3050";

        /// <summary>
        /// 3051 is the highest value in the 3000 block. Nothing holds 3052 to 3999, and the next
        /// declared value is 4000.
        /// </summary>
        public const string MQJMS_PS_INVALID_SUB_NAME = "MQJMS3051";

        /// <summary>
        /// The 4000s hold administration tool text, both messages and labels, running 4000-4143
        /// without gaps. Some entries, such as the tab names and property labels, are display
        /// strings rather than errors, but they are looked up the same way.
        /// </summary>
        public const string MQJMS_ADMIN_START = "MQJMS4000";

        /// <summary>
        /// Every name in the 4000 block carries the ADMIN_ form, which sets these codes apart from
        /// the client and utility codes. START and STOP, at 4000 and 4001, open the block.
        /// </summary>
        public const string MQJMS_ADMIN_STOP = "MQJMS4001";

        public const string MQJMS_ADMIN_INIT = "MQJMS4002";

        public const string MQJMS_ADMIN_DONE = "MQJMS4003";

        public const string MQJMS_ADMIN_FAILED = "MQJMS4004";

        public const string MQJMS_ADMIN_OK = "MQJMS4005";

        public const string MQJMS_ADMIN_CANCEL = "MQJMS4006";

        public const string MQJMS_ADMIN_INITCTX = "MQJMS4007";

        public const string MQJMS_ADMIN_ERROR = "MQJMS4008";

        public const string MQJMS_ADMIN_CTX_NOT_EMPTY = "MQJMS4009";

        public const string MQJMS_ADMIN_BND_NOT_FOUND = "MQJMS4010";

        public const string MQJMS_ADMIN_GUI_START = "MQJMS4011";

        public const string MQJMS_ADMIN_WELCOME = "MQJMS4012";

        public const string MQJMS_ADMIN_NEW_BND = "MQJMS4013";

        public const string MQJMS_ADMIN_EDIT_BND = "MQJMS4014";

        public const string MQJMS_ADMIN_GENERAL = "MQJMS4015";

        public const string MQJMS_ADMIN_GENERAL_PROPS = "MQJMS4016";

        public const string MQJMS_ADMIN_TRANS = "MQJMS4017";

        public const string MQJMS_ADMIN_TRANS_PROPS = "MQJMS4018";

        public const string MQJMS_ADMIN_BROKER = "MQJMS4019";

        public const string MQJMS_ADMIN_BROKER_PROPS = "MQJMS4020";

        public const string MQJMS_ADMIN_ADDRESSING = "MQJMS4021";

        public const string MQJMS_ADMIN_DEST_ADDR = "MQJMS4022";

        public const string MQJMS_ADMIN_CLIENTID = "MQJMS4023";

        public const string MQJMS_ADMIN_BROKER_NAME = "MQJMS4024";

        public const string MQJMS_ADMIN_CONTROL_Q = "MQJMS4025";

        public const string MQJMS_ADMIN_QUEUE = "MQJMS4026";

        public const string MQJMS_ADMIN_QMGR = "MQJMS4027";

        public const string MQJMS_ADMIN_PUBSUBQ = "MQJMS4028";

        public const string MQJMS_ADMIN_BROKER_ATTR = "MQJMS4029";

        public const string MQJMS_ADMIN_ADDRESS = "MQJMS4030";

        public const string MQJMS_ADMIN_COMPLIANT = "MQJMS4031";

        public const string MQJMS_ADMIN_TRADITIONAL = "MQJMS4032";

        public const string MQJMS_ADMIN_CLIENT_TYPE = "MQJMS4033";

        public const string MQJMS_ADMIN_CHARSET = "MQJMS4034";

        public const string MQJMS_ADMIN_ENCODING = "MQJMS4035";

        public const string MQJMS_ADMIN_FORMAT = "MQJMS4036";

        public const string MQJMS_ADMIN_ADDR_ATTR = "MQJMS4037";

        public const string MQJMS_ADMIN_HOSTNAME = "MQJMS4038";

        public const string MQJMS_ADMIN_PORT = "MQJMS4039";

        public const string MQJMS_ADMIN_CHANNEL = "MQJMS4040";

        public const string MQJMS_ADMIN_CCSID = "MQJMS4041";

        public const string MQJMS_ADMIN_REC_EXIT = "MQJMS4042";

        public const string MQJMS_ADMIN_SEC_EXIT = "MQJMS4043";

        public const string MQJMS_ADMIN_SEND_EXIT = "MQJMS4044";

        public const string MQJMS_ADMIN_FASTPATH = "MQJMS4045";

        public const string MQJMS_ADMIN_TEMP_MODELQ = "MQJMS4046";

        public const string MQJMS_ADMIN_TRANS_ATTR = "MQJMS4047";

        public const string MQJMS_ADMIN_OBJ_ALIAS = "MQJMS4048";

        public const string MQJMS_ADMIN_VERSION = "MQJMS4049";

        public const string MQJMS_ADMIN_ID = "MQJMS4050";

        public const string MQJMS_ADMIN_BINDINGS = "MQJMS4051";

        public const string MQJMS_ADMIN_CLIENT = "MQJMS4052";

        public const string MQJMS_ADMIN_TRANS_TYPE = "MQJMS4053";

        public const string MQJMS_ADMIN_NO_BROKER = "MQJMS4054";

        public const string MQJMS_ADMIN_ARGO = "MQJMS4055";

        public const string MQJMS_ADMIN_FUJI = "MQJMS4056";

        public const string MQJMS_ADMIN_BROKER_TYPE = "MQJMS4057";

        public const string MQJMS_ADMIN_EXPIRY = "MQJMS4058";

        public const string MQJMS_ADMIN_PRIORITY = "MQJMS4059";

        public const string MQJMS_ADMIN_OVERRIDE_WITH = "MQJMS4060";

        public const string MQJMS_ADMIN_OVERRIDE_JMS = "MQJMS4061";

        public const string MQJMS_ADMIN_QNAME = "MQJMS4062";

        public const string MQJMS_ADMIN_TNAME = "MQJMS4063";

        public const string MQJMS_ADMIN_DNAME = "MQJMS4064";

        /// <summary>
        /// CLICK_STORE and CLICK_CANCEL, at 4065 and 4066, are followed by CLICK_CONT and
        /// CLICK_ABORT at 4069 and 4070. The CLICK_ codes therefore form two pairs, split by
        /// DIR_SETTINGS and STORE.
        /// </summary>
        public const string MQJMS_ADMIN_CLICK_STORE = "MQJMS4065";

        public const string MQJMS_ADMIN_CLICK_CANCEL = "MQJMS4066";

        public const string MQJMS_ADMIN_DIR_SETTINGS = "MQJMS4067";

        public const string MQJMS_ADMIN_STORE = "MQJMS4068";

        public const string MQJMS_ADMIN_CLICK_CONT = "MQJMS4069";

        public const string MQJMS_ADMIN_CLICK_ABORT = "MQJMS4070";

        public const string MQJMS_ADMIN_OBJ_TYPE = "MQJMS4071";

        public const string MQJMS_ADMIN_SELECT_CLASS = "MQJMS4072";

        public const string MQJMS_ADMIN_CONT_ARROW = "MQJMS4073";

        public const string MQJMS_ADMIN_NEW_SUBCTX = "MQJMS4074";

        public const string MQJMS_ADMIN_NEW_CTX = "MQJMS4075";

        public const string MQJMS_ADMIN_CTX_NAME = "MQJMS4076";

        public const string MQJMS_ADMIN_REM_SUBCTX = "MQJMS4077";

        public const string MQJMS_ADMIN_UPD_BND = "MQJMS4078";

        public const string MQJMS_ADMIN_REM_BND = "MQJMS4079";

        public const string MQJMS_ADMIN_CONFIG_DIR = "MQJMS4080";

        public const string MQJMS_ADMIN_OBTAIN_HELP = "MQJMS4081";

        public const string MQJMS_ADMIN_QUIT_TOOL = "MQJMS4082";

        public const string MQJMS_ADMIN_REM_CTX_SUCC = "MQJMS4083";

        public const string MQJMS_ADMIN_REM_BND_SUCC = "MQJMS4084";

        public const string MQJMS_ADMIN_WELCOME_CLI = "MQJMS4085";

        public const string MQJMS_ADMIN_ERROR_CMD = "MQJMS4086";

        public const string MQJMS_ADMIN_UNKNOWN_CMD = "MQJMS4087";

        public const string MQJMS_ADMIN_VALID_SYNTAX = "MQJMS4088";

        public const string MQJMS_ADMIN_CONTENTS_OF = "MQJMS4089";

        public const string MQJMS_ADMIN_TCPIP = "MQJMS4090";

        public const string MQJMS_ADMIN_HTTP = "MQJMS4091";

        public const string MQJMS_ADMIN_MQ = "MQJMS4092";

        public const string MQJMS_ADMIN_MQHAWTHORNE = "MQJMS4093";

        public const string MQJMS_ADMIN_ICF_ID = "MQJMS4094";

        public const string MQJMS_ADMIN_PURL_ID = "MQJMS4095";

        public const string MQJMS_ADMIN_BND_NONADMIN = "MQJMS4096";

        public const string MQJMS_ADMIN_CTX_NOTFND = "MQJMS4097";

        public const string MQJMS_ADMIN_OBJ_S = "MQJMS4098";

        /// <summary>
        /// OBJ_S, CTX_S and BND_S take three adjacent values, 4098 to 4100, directly after
        /// CTX_NOTFND at 4097.
        /// </summary>
        public const string MQJMS_ADMIN_CTX_S = "MQJMS4099";

        public const string MQJMS_ADMIN_BND_S = "MQJMS4100";

        public const string MQJMS_ADMIN_ADMINISTERED = "MQJMS4101";

        public const string MQJMS_ADMIN_UNCONF_SERV = "MQJMS4102";

        public const string MQJMS_ADMIN_SP_UNSUPP = "MQJMS4103";

        public const string MQJMS_ADMIN_OBJ_INACTIVE = "MQJMS4104";

        public const string MQJMS_ADMIN_CONF_MISSING = "MQJMS4105";

        public const string MQJMS_ADMIN_NON_MQJMS = "MQJMS4106";

        public const string MQJMS_ADMIN_INV_CMD_FMT = "MQJMS4107";

        public const string MQJMS_ADMIN_UNIMPLEMENTED = "MQJMS4108";

        /// <summary>
        /// UNIMPLEMENTED at 4108 and NOT_IMPL at 4109 are adjacent codes with similar names, and
        /// the client range also has E_NOT_IMPLEMENTED at 1010. All three are distinct values.
        /// </summary>
        public const string MQJMS_ADMIN_NOT_IMPL = "MQJMS4109";

        public const string MQJMS_ADMIN_JNDI_INITFAIL = "MQJMS4110";

        public const string MQJMS_ADMIN_NEW_CTX_FAIL = "MQJMS4111";

        public const string MQJMS_ADMIN_VAL_OBJ_FAIL = "MQJMS4112";

        public const string MQJMS_ADMIN_BIND_FAIL = "MQJMS4113";

        public const string MQJMS_ADMIN_GUI_DISABLED = "MQJMS4114";

        public const string MQJMS_ADMIN_INVALID_NAME = "MQJMS4115";

        public const string MQJMS_ADMIN_UNKNOWN_ERROR = "MQJMS4116";

        public const string MQJMS_ADMIN_PERSISTENCE = "MQJMS4117";

        public const string MQJMS_ADMIN_TOOL_NAME = "MQJMS4118";

        public const string MQJMS_ADMIN_NOSTART = "MQJMS4119";

        public const string MQJMS_ADMIN_SYN_ERR = "MQJMS4120";

        public const string MQJMS_ADMIN_CNT_OPEN_CFG = "MQJMS4121";

        public const string MQJMS_ADMIN_MV_SEMIFAIL = "MQJMS4122";

        public const string MQJMS_ADMIN_LEXERR = "MQJMS4123";

        public const string MQJMS_ADMIN_PROPVAL_NULL = "MQJMS4124";

        public const string MQJMS_ADMIN_INV_PROP = "MQJMS4125";

        public const string MQJMS_ADMIN_MISS_PROP = "MQJMS4126";

        public const string MQJMS_ADMIN_INV_PROP_CTX = "MQJMS4127";

        public const string MQJMS_ADMIN_INV_PROP_VAL = "MQJMS4128";

        public const string MQJMS_ADMIN_PROP_UNK = "MQJMS4129";

        /// <summary>
        /// CTX_NOTFNDU at 4130 differs from CTX_NOTFND at 4097 only by its trailing U. The two are
        /// separate codes that sit far apart in the block.
        /// </summary>
        public const string MQJMS_ADMIN_CTX_NOTFNDU = "MQJMS4130";

        public const string MQJMS_ADMIN_OBJTYPE_MISMATCH = "MQJMS4131";

        public const string MQJMS_ADMIN_CLASH_CLIENT = "MQJMS4132";

        public const string MQJMS_ADMIN_CLASH_EXITINIT = "MQJMS4133";

        public const string MQJMS_ADMIN_USERDN = "MQJMS4134";

        /// <summary>
        /// USERDN and USERPW, at 4134 and 4135, are only code identifiers. Like every constant
        /// here, they hold the code text, not a user name or password value.
        /// </summary>
        public const string MQJMS_ADMIN_USERPW = "MQJMS4135";

        public const string MQJMS_ADMIN_XACF_TRANS = "MQJMS4136";

        public const string MQJMS_ADMIN_WS_INST = "MQJMS4137";

        public const string MQJMS_ADMIN_NONSHARED_BRKR_Q = "MQJMS4138";

        public const string MQJMS_ADMIN_INVALID_AUTH_TYPE = "MQJMS4139";

        public const string MQJMS_ADMIN_CONVERT_CIPHER = "MQJMS4140";

        /// <summary>
        /// CONVERT_CIPHER and NOCONVERT_CIPHER, at 4140 and 4141, are separate adjacent codes whose
        /// names differ by the NO prefix.
        /// </summary>
        public const string MQJMS_ADMIN_NOCONVERT_CIPHER = "MQJMS4141";

        public const string MQJMS_ADMIN_ICF_NOT_FOUND = "MQJMS4142";

        /// <summary>
        /// 4143 is the highest value in the 4000 block. No constant holds 4144 to 4999, and the
        /// next declared value is 5000.
        /// </summary>
        public const string MQJMS_ADMIN_CNT_PARSE_OBJECT = "MQJMS4143";

        /// <summary>
        /// The 5000s hold text for the sample and utility programs, running 5000-5087 without gaps.
        /// </summary>
        public const string MQJMS_UTIL_IVTNAME = "MQJMS5000";

        /// <summary>
        /// Every name in the 5000 block uses the UTIL_ form, from 5000 to 5087. The IGNORE entries
        /// at 5001 to 5003 follow the block's first code directly.
        /// </summary>
        public const string MQJMS_UTIL_IGNOREURL = "MQJMS5001";

        public const string MQJMS_UTIL_IGNOREICF = "MQJMS5002";

        public const string MQJMS_UTIL_IGNOREUNK = "MQJMS5003";

        public const string MQJMS_UTIL_SPECIFYURL = "MQJMS5004";

        public const string MQJMS_UTIL_USINGADMINOBJ = "MQJMS5005";

        public const string MQJMS_UTIL_INITCTXFAIL = "MQJMS5006";

        public const string MQJMS_UTIL_QCFCREATE = "MQJMS5007";

        public const string MQJMS_UTIL_QCFGET = "MQJMS5008";

        public const string MQJMS_UTIL_QCFFAIL = "MQJMS5009";

        public const string MQJMS_UTIL_CONNCREATE = "MQJMS5010";

        public const string MQJMS_UTIL_SESSCREATE = "MQJMS5011";

        public const string MQJMS_UTIL_QCREATE = "MQJMS5012";

        public const string MQJMS_UTIL_QGET = "MQJMS5013";

        public const string MQJMS_UTIL_QFAIL = "MQJMS5014";

        public const string MQJMS_UTIL_QSCREATE = "MQJMS5015";

        public const string MQJMS_UTIL_QRCREATE = "MQJMS5016";

        public const string MQJMS_UTIL_MSGCREATE = "MQJMS5017";

        public const string MQJMS_UTIL_MSGSEND = "MQJMS5018";

        public const string MQJMS_UTIL_MSGGET = "MQJMS5019";

        public const string MQJMS_UTIL_MSGFAIL = "MQJMS5020";

        public const string MQJMS_UTIL_EXCMSGFAIL = "MQJMS5021";

        public const string MQJMS_UTIL_MSGGOT = "MQJMS5022";

        public const string MQJMS_UTIL_MSGEQUALS = "MQJMS5023";

        public const string MQJMS_UTIL_MSGDIFF = "MQJMS5024";

        /// <summary>
        /// MSGEQUALS, MSGDIFF, MSGORIG and MSGREPLY hold 5023 to 5026 in a row. As with the other
        /// utility codes, each is one literal value and none is derived from another.
        /// </summary>
        public const string MQJMS_UTIL_MSGORIG = "MQJMS5025";

        public const string MQJMS_UTIL_MSGREPLY = "MQJMS5026";

        public const string MQJMS_UTIL_MSGNOTTEXT = "MQJMS5027";

        public const string MQJMS_UTIL_MSGTYPE = "MQJMS5028";

        public const string MQJMS_UTIL_QRCLOSE = "MQJMS5029";

        public const string MQJMS_UTIL_QSCLOSE = "MQJMS5030";

        public const string MQJMS_UTIL_SESSCLOSE = "MQJMS5031";

        public const string MQJMS_UTIL_CONNCLOSE = "MQJMS5032";

        public const string MQJMS_UTIL_IVTOK = "MQJMS5033";

        public const string MQJMS_UTIL_EXCCAUGHT = "MQJMS5034";

        public const string MQJMS_UTIL_IVTFINISH = "MQJMS5035";

        public const string MQJMS_UTIL_NO_PARAM_VALUE = "MQJMS5036";

        public const string MQJMS_UTIL_NO_CLASS = "MQJMS5037";

        public const string MQJMS_UTIL_NO_JNDI_PROV = "MQJMS5038";

        public const string MQJMS_UTIL_PS_NAME = "MQJMS5039";

        public const string MQJMS_UTIL_PS_RETREIVE_TCF = "MQJMS5040";

        public const string MQJMS_UTIL_PS_NO_TCF = "MQJMS5041";

        public const string MQJMS_UTIL_PS_RETRIEVE_TOPIC = "MQJMS5042";

        public const string MQJMS_UTIL_PS_NO_TOPIC = "MQJMS5043";

        public const string MQJMS_UTIL_PS_CREATE_TCF = "MQJMS5044";

        public const string MQJMS_UTIL_PS_CREATE_TCF_FAILED = "MQJMS5045";

        public const string MQJMS_UTIL_PS_CREATE_TOPIC = "MQJMS5046";

        public const string MQJMS_UTIL_PS_CREATE_TOPIC_FAILED = "MQJMS5047";

        public const string MQJMS_UTIL_PS_CREATE_PUB = "MQJMS5048";

        public const string MQJMS_UTIL_PS_CREATE_SUB = "MQJMS5049";

        public const string MQJMS_UTIL_PS_ADD_TXT = "MQJMS5050";

        public const string MQJMS_UTIL_PS_PUB_MSG = "MQJMS5051";

        public const string MQJMS_UTIL_PS_WAITING = "MQJMS5052";

        public const string MQJMS_UTIL_PS_NO_BROKER = "MQJMS5053";

        public const string MQJMS_UTIL_PS_NO_MSG = "MQJMS5054";

        public const string MQJMS_UTIL_PS_FAILED = "MQJMS5055";

        public const string MQJMS_UTIL_PS_CLOSE_SUB = "MQJMS5056";

        /// <summary>
        /// CLOSE_SUB at 5056 precedes CLOSE_PUB at 5057, the reverse of CREATE_PUB and CREATE_SUB
        /// at 5048 and 5049. The order within each pair is simply the numbering as declared.
        /// </summary>
        public const string MQJMS_UTIL_PS_CLOSE_PUB = "MQJMS5057";

        public const string MQJMS_UTIL_PS_LINKED_E = "MQJMS5058";

        public const string MQJMS_UTIL_PS_FINISHED = "MQJMS5059";

        public const string MQJMS_UTIL_PS_NO_QM = "MQJMS5060";

        public const string MQJMS_UTIL_PS_NO_BRK_Q = "MQJMS5061";

        public const string MQJMS_UTIL_PS_INSTALL_BRK = "MQJMS5062";

        public const string MQJMS_UTIL_PS_BIR_EXCPTN = "MQJMS5063";

        /// <summary>
        /// PORT_NOT_NUMBER at 5064 and NON_NUMERIC at 5073 are separate codes with related names.
        /// They are split by the first usage block, which starts at 5065.
        /// </summary>
        public const string MQJMS_UTIL_PORT_NOT_NUMBER = "MQJMS5064";

        /// <summary>
        /// The usage entries are numbered in display order: intro first, then line 1, 2 and 3.
        /// Inserting a line means adding a code rather than renumbering the existing ones. The same
        /// holds for the other usage blocks below.
        /// </summary>
        public const string MQJMS_UTIL_USAGE_INTRO = "MQJMS5065";

        public const string MQJMS_UTIL_USAGE_LINE1 = "MQJMS5066";

        public const string MQJMS_UTIL_USAGE_LINE2 = "MQJMS5067";

        public const string MQJMS_UTIL_USAGE_LINE3 = "MQJMS5068";

        /// <summary>
        /// The PS_USAGE_ block, 5069 to 5072, follows straight after the first usage block, so the
        /// two sets of four codes form an unbroken run from 5065 to 5072.
        /// </summary>
        public const string MQJMS_UTIL_PS_USAGE_INTRO = "MQJMS5069";

        public const string MQJMS_UTIL_PS_USAGE_LINE1 = "MQJMS5070";

        public const string MQJMS_UTIL_PS_USAGE_LINE2 = "MQJMS5071";

        public const string MQJMS_UTIL_PS_USAGE_LINE3 = "MQJMS5072";

        public const string MQJMS_UTIL_NON_NUMERIC = "MQJMS5073";

        public const string MQJMS_UTIL_UNREC_PARAM = "MQJMS5074";

        public const string MQJMS_UTIL_NO_ARGUMENT = "MQJMS5075";

        public const string MQJMS_UTIL_CLEANUP_NO_LEVEL = "MQJMS5076";

        public const string MQJMS_UTIL_CLEANUP_NO_HOSTNAME = "MQJMS5077";

        /// <summary>
        /// The CLEANUP_ codes that are not usage lines, 5076 to 5079 and 5084 to 5086, sit on
        /// either side of the CLEANUP_USAGE_ block rather than forming one run.
        /// </summary>
        public const string MQJMS_UTIL_CLEANUP_CLIENT_NOT_SET = "MQJMS5078";

        public const string MQJMS_UTIL_CLEANUP_NAME = "MQJMS5079";

        public const string MQJMS_UTIL_CLEANUP_USAGE_INTRO = "MQJMS5080";

        public const string MQJMS_UTIL_CLEANUP_USAGE_LINE1 = "MQJMS5081";

        public const string MQJMS_UTIL_CLEANUP_USAGE_LINE2 = "MQJMS5082";

        public const string MQJMS_UTIL_CLEANUP_USAGE_LINE3 = "MQJMS5083";

        public const string MQJMS_UTIL_CLEANUP_COMPLETE = "MQJMS5084";

        public const string MQJMS_UTIL_CLEANUP_EXCEPTION = "MQJMS5085";

        public const string MQJMS_UTIL_CLEANUP_LINKED = "MQJMS5086";

        /// <summary>
        /// 5087 closes the 5000 block. The next declared value is 6040, and no constant holds 5088
        /// to 6039.
        /// </summary>
        public const string MQJMS_UTIL_PS_INTERNALQ = "MQJMS5087";

        /// <summary>
        /// The 6000s are sparse. Only the listed numbers have constants, so a code in this range
        /// cannot be assumed to exist just because its neighbours do.
        /// </summary>
        public const string MQJMS_DIR_IMB_BADSOCKNAME = "MQJMS6040";

        /// <summary>
        /// After 6040 and 6041 the numbering jumps to 6056. The MIN_ names then run without gaps
        /// from 6056 to 6074, nineteen codes in all.
        /// </summary>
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
        /// The JMS_ names from here skip numbers freely, as in 6079, 6081, 6083, 6085 and 6088. Up
        /// to 6121, the longest gap-free stretch among them is 6115 to 6121, seven codes.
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
        /// TSBADMTC keeps the JMS_ form, but its value, 6232, opens the MTCH_ run. That run
        /// continues without gaps to 6252, twenty-one codes in all.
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
        /// These four are not in ascending order: 6228 and 6229 follow 6252, and 6312 comes before
        /// 6311. Lookups go by value, so declaration order has no effect. When adding a code,
        /// search the whole 6000 block for the number rather than only checking the last entry.
        /// </summary>
        public const string MQJMS_DIR_MIN_AUTHEXC = "MQJMS6228";

        /// <summary>
        /// 6228 and 6229 lie below 6232, the start of the MTCH_ run above, yet are declared after
        /// it. Under ordinal string comparison, "MQJMS6228" still sorts ahead of "MQJMS6232".
        /// </summary>
        public const string MQJMS_DIR_MIN_QOPDIS = "MQJMS6229";

        public const string MQJMS_DIR_MIN_NOSUB = "MQJMS6312";

        /// <summary>
        /// Declared after 6312, this 6311 entry is the lower value of the pair. A list built in
        /// declaration order shows the two reversed, while one sorted by value puts 6311 first.
        /// </summary>
        public const string MQJMS_DIR_MIN_NOXASUP = "MQJMS6311";

        /// <summary>
        /// NOTOBJECT and TSBADSYN, at 6350 and 6351, are the last adjacent pair before the 6400
        /// entries.
        /// </summary>
        public const string MQJMS_DIR_MIN_NOTOBJECT = "MQJMS6350";

        public const string MQJMS_DIR_MIN_TSBADSYN = "MQJMS6351";

        /// <summary>
        /// The 6401-6404 entries are kept as a contiguous group.
        /// </summary>
        public const string MQJMS_DIR_MIN_PER_NOT_SUPPORTED = "MQJMS6401";

        /// <summary>
        /// The four 6400 codes share the NOT_SUPPORTED ending and differ by the leading word: PER,
        /// TTL, EXP or ACK. Those words are used exactly as declared.
        /// </summary>
        public const string MQJMS_DIR_MIN_TTL_NOT_SUPPORTED = "MQJMS6402";

        public const string MQJMS_DIR_MIN_EXP_NOT_SUPPORTED = "MQJMS6403";

        /// <summary>
        /// 6404 is the highest value declared in this class, so under ordinal string comparison
        /// "MQJMS6404" comes last among all the codes here.
        /// </summary>
        public const string MQJMS_DIR_MIN_ACK_NOT_SUPPORTED = "MQJMS6404";

        /// <summary>
        /// The body is empty. A call still makes the runtime run the static constructor first if it
        /// has not yet run, because this type declares an explicit static constructor. NoInlining
        /// keeps the call in place at each call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void qw()
        {
        }

        /// <summary>
        /// The constructor is internal, so only this assembly can create instances. It holds no
        /// state, and creating one only produces trace records.
        /// </summary>
        [LineNumberTable(new byte[] { 173, 95, 104, 103, 176, 103, 146 }), MethodImpl(MethodImplOptions.NoInlining)]
        internal MQJMS_Messages()
        {
            // The trace flag is tested before each call, so when tracing is off, no trace call is
            // made. Entry and exit are checked separately, so the flag may differ between the two
            // points.
            if (Trace.isOn)
            {
                // The class name and "<init>()" are literals, not read from the type at run time.
                // Moving or renaming the class leaves these trace strings unchanged unless they
                // are edited to match. The first argument is the object under construction.
                Trace.entry(this, "com.ibm.mq.jms.services.MQJMS_Messages", "<init>()");
            }
            // The constructor does nothing between the two checks, so the entry and exit calls
            // come back to back. Any work added to the constructor belongs between them, so that
            // the two calls enclose it.
            if (Trace.isOn)
            {
                // The exit call passes the same instance, class name and method text as the entry
                // call, so both calls carry matching arguments.
                Trace.exit(this, "com.ibm.mq.jms.services.MQJMS_Messages", "<init>()");
            }
        }

        /// <summary>
        /// This runs once per application domain, before the first static method call or instance
        /// creation. Referencing the const codes does not trigger it.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 187, 103, 187 })]
        static MQJMS_Messages()
        {
            // The identifier is only written when tracing is on at the moment the class is first
            // initialized. If tracing is switched on later, it is never written.
            if (Trace.isOn)
            {
                // A static constructor has no instance, so the class name is passed alone and the
                // method is given as "static". The label "SCCS id" and the sccsid value go as
                // separate arguments.
                Trace.data("com.ibm.mq.jms.services.MQJMS_Messages", "static", "SCCS id", sccsid);
            }
        }
    }
}
