/*
 * Gathers the integer codes of the remote protocol layer in one interface so other classes can
 * name them instead of writing literals. The values fall into prefixed families: segment types,
 * control flags, capability flags, error flags, error codes, verb numbers, socket action types,
 * request flags, notification codes and handle kinds. Flag families use distinct powers of two, so
 * several can be ORed into one field and tested with AND. Code families use small consecutive
 * integers that stand alone and cannot be combined. The interface declares no methods, and the
 * nested __Fields class repeats these constants with the same values.
 */
namespace com.ibm.mq.jmqi.remote.rfp
{
	public interface RfpConst
	{
		/// <summary>
		/// Licence text held as a constant string; none of the protocol values below depend on it.
		/// </summary>
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Identification string for the source module, separate from the protocol values below.
		/// </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpConst.java";

		/// <summary>
		/// Byte width given to a pointer-sized field; 4 bytes is 32 bits.
		/// </summary>
		public const int rfpPTR_BYTES = 4;

		/// <summary>
		/// Protocol level kept as one integer; not to be confused with rfpIEF_FAP_LEVEL, which is a
		/// flag bit with value 8.
		/// </summary>
		public const int rfpFAP_LEVEL = 12;

		public const int rfpLOCAL_ENC = 1;

		/// <summary>
		/// Declared as long; 4194304 is 4 × 1024 × 1024, that is 4 MiB, so arithmetic with it is
		/// done in 64 bits.
		/// </summary>
		public const long rfpMAX_MESSAGE_SIZE = 4194304L;

		/// <summary>
		/// Three distinct codes 1, 2 and 3 that cannot serve as combinable flags, because 3 equals
		/// 1 | 2 and would be read as both rfpIN and rfpOUT.
		/// </summary>
		public const int rfpIN = 1;

		public const int rfpOUT = 2;

		public const int rfpFAIL = 3;

		/// <summary>
		/// Fixed lengths for the named field and lists; the header and message compression lists
		/// hold 2 and 16 entries respectively.
		/// </summary>
		public const int rfpLUWID_LENGTH = 8;

		public const int rfpCHANNEL_NAME_LENGTH = 20;

		public const int rfpHDRCOMPLIST_LENGTH = 2;

		public const int rfpMSGCOMPLIST_LENGTH = 16;

		/// <summary>
		/// Segment type codes: values 1 to 15 are the non-call segments, while call types start at
		/// 129, which is 0x81. Every call-related type therefore has the top bit of a byte set and,
		/// up to 186, still fits in one unsigned byte.
		/// </summary>
		public const int rfpTST_INITIAL_INFO = 1;

		public const int rfpTST_RESYNCH = 2;

		public const int rfpTST_RESET = 3;

		public const int rfpTST_MESSAGE_DATA = 4;

		public const int rfpTST_STATUS_INFO = 5;

		public const int rfpTST_SECURITY_DATA = 6;

		public const int rfpTST_PING_DATA = 7;

		public const int rfpTST_USERID_DATA = 8;

		public const int rfpTST_HEARTBEATS = 9;

		public const int rfpTST_CONAUTH_INFO = 10;

		public const int rfpTST_RENEGOTIATE_DATA = 11;

		public const int rfpTST_SOCKET_ACTION = 12;

		public const int rfpTST_ASYNC_MESSAGE = 13;

		public const int rfpTST_REQUEST_MSGS = 14;

		public const int rfpTST_NOTIFICATION = 15;

		/// <summary>
		/// Each call request type has a reply type exactly 16 higher: rfpTST_MQCONN 129 pairs with
		/// rfpTST_MQCONN_REPLY 145, and rfpTST_MQSUBRQ 143 with 159. Checked across 129 to 143,
		/// reply = request + 16 holds for all fifteen pairs. A new call type would need a matching
		/// reply placed the same way to keep that rule.
		/// </summary>
		public const int rfpTST_MQCONN = 129;

		public const int rfpTST_MQDISC = 130;

		public const int rfpTST_MQOPEN = 131;

		public const int rfpTST_MQCLOSE = 132;

		public const int rfpTST_MQGET = 133;

		public const int rfpTST_MQPUT = 134;

		public const int rfpTST_MQPUT1 = 135;

		public const int rfpTST_MQSET = 136;

		public const int rfpTST_MQINQ = 137;

		public const int rfpTST_MQCMIT = 138;

		public const int rfpTST_MQBACK = 139;

		public const int rfpTST_SPI = 140;

		public const int rfpTST_MQSTAT = 141;

		public const int rfpTST_MQSUB = 142;

		public const int rfpTST_MQSUBRQ = 143;

		/// <summary>
		/// The reply block runs from 145 to 159; no name here is given value 144.
		/// </summary>
		public const int rfpTST_MQCONN_REPLY = 145;

		public const int rfpTST_MQDISC_REPLY = 146;

		public const int rfpTST_MQOPEN_REPLY = 147;

		public const int rfpTST_MQCLOSE_REPLY = 148;

		public const int rfpTST_MQGET_REPLY = 149;

		public const int rfpTST_MQPUT_REPLY = 150;

		public const int rfpTST_MQPUT1_REPLY = 151;

		public const int rfpTST_MQSET_REPLY = 152;

		public const int rfpTST_MQINQ_REPLY = 153;

		public const int rfpTST_MQCMIT_REPLY = 154;

		public const int rfpTST_MQBACK_REPLY = 155;

		public const int rfpTST_SPI_REPLY = 156;

		public const int rfpTST_MQSTAT_REPLY = 157;

		public const int rfpTST_MQSUB_REPLY = 158;

		public const int rfpTST_MQSUBRQ_REPLY = 159;

		/// <summary>
		/// XA requests run from 161 to 170 and their replies from 177 to 186, so again reply =
		/// request + 16. For example rfpTST_XA_PREPARE 165 maps to rfpTST_XA_PREPARE_REPLY 181; no
		/// names here are given 160 or 171 to 176.
		/// </summary>
		public const int rfpTST_XA_START = 161;

		public const int rfpTST_XA_END = 162;

		public const int rfpTST_XA_OPEN = 163;

		public const int rfpTST_XA_CLOSE = 164;

		public const int rfpTST_XA_PREPARE = 165;

		public const int rfpTST_XA_COMMIT = 166;

		public const int rfpTST_XA_ROLLBACK = 167;

		public const int rfpTST_XA_FORGET = 168;

		public const int rfpTST_XA_RECOVER = 169;

		public const int rfpTST_XA_COMPLETE = 170;

		public const int rfpTST_XA_START_REPLY = 177;

		public const int rfpTST_XA_END_REPLY = 178;

		public const int rfpTST_XA_OPEN_REPLY = 179;

		public const int rfpTST_XA_CLOSE_REPLY = 180;

		public const int rfpTST_XA_PREPARE_REPLY = 181;

		public const int rfpTST_XA_COMMIT_REPLY = 182;

		public const int rfpTST_XA_ROLLBACK_REPLY = 183;

		public const int rfpTST_XA_FORGET_REPLY = 184;

		public const int rfpTST_XA_RECOVER_REPLY = 185;

		public const int rfpTST_XA_COMPLETE_REPLY = 186;

		/// <summary>
		/// Control flags, one bit each from 1 to 128, so all eight fit in one byte and any subset
		/// can be held together; for example rfpTCF_FIRST | rfpTCF_LAST gives 48.
		/// </summary>
		public const int rfpTCF_CONFIRM_REQUEST = 1;

		public const int rfpTCF_ERROR = 2;

		public const int rfpTCF_REQUEST_CLOSE = 4;

		public const int rfpTCF_CLOSE_CHANNEL = 8;

		public const int rfpTCF_FIRST = 16;

		public const int rfpTCF_LAST = 32;

		public const int rfpTCF_REQUEST_ACCEPTED = 64;

		public const int rfpTCF_DLQ_USED = 128;

		/// <summary>
		/// A second flag set that reuses bits 1, 2, 4 and 8. A value must be read against the set
		/// of the field it came from: 1 here is rfpTCF2_HDRCOMP, whereas in the first set it is
		/// rfpTCF_CONFIRM_REQUEST.
		/// </summary>
		public const int rfpTCF2_HDRCOMP = 1;

		public const int rfpTCF2_MSGCOMP = 2;

		public const int rfpTCF2_CSH = 4;

		public const int rfpTCF2_CMIT_INTERVAL = 8;

		/// <summary>
		/// Capability flags, eight distinct bits from 1 to 128 filling one byte.
		/// </summary>
		public const int rfpICF_MSG_SEQ_NO = 1;

		public const int rfpICF_CONVERSION_CAPABLE = 2;

		public const int rfpICF_SPLIT_MESSAGES = 4;

		public const int rfpICF_REQUEST_INITIATION = 8;

		public const int rfpICF_REQUEST_SECURITY = 16;

		public const int rfpICF_MQREQUEST = 32;

		public const int rfpICF_SVRCONN_SECURITY = 64;

		public const int rfpICF_RUNTIME_APP = 128;

		/// <summary>
		/// rfpICF2_UNUSED_BITS is 0, so a mask built from it alone selects no bit, and ANDing any
		/// value with it yields 0.
		/// </summary>
		public const int rfpICF2_UNUSED_BITS = 0;

		/// <summary>
		/// The bits in this set are declared out of numeric order: 1, 2, 4, 16, 32, 64, then 8,
		/// then 128.
		/// </summary>
		public const int rfpICF2_DIST_LIST_CAPABLE = 1;

		public const int rfpICF2_FAST_MESSAGES_REQUIRED = 2;

		public const int rfpICF2_RESPONDER_CONVERSION = 4;

		public const int rfpICF2_XAREQUEST = 16;

		public const int rfpICF2_XARUNTIME_APP = 32;

		public const int rfpICF2_SPIREQUEST = 64;

		/// <summary>
		/// Declared after the 16, 32 and 64 bits but given 8, which fills the gap between 4 and 16.
		/// With it, the second capability set uses each of the bits 1 to 128 exactly once.
		/// </summary>
		public const int rfpICF2_DUAL_UOW = 8;

		public const int rfpICF2_TRACE_ROUTE_CAPABLE = 128;

		/// <summary>
		/// As with the second set, the UNUSED_BITS name carries 0; only bit 1 is named in the third
		/// set.
		/// </summary>
		public const int rfpICF3_UNUSED_BITS = 0;

		public const int rfpICF3_MSG_PROP_CAPABLE = 1;

		/// <summary>
		/// Error flags, one bit each from 1 to 128, so several can be reported in a single byte.
		/// For example, 16 | 128 = 144 sets both rfpIEF_MAX_MSG_SIZE and rfpIEF_HEARTBEAT_INTERVAL,
		/// and ANDing 144 with 32 gives 0, so rfpIEF_MAX_MSG_PER_BATCH is clear.
		/// </summary>
		public const int rfpIEF_CCSID_NOT_SUPPORTED = 1;

		public const int rfpIEF_ENCODING_INVALID = 2;

		public const int rfpIEF_MAX_TRANSMISSION_SIZE = 4;

		public const int rfpIEF_FAP_LEVEL = 8;

		public const int rfpIEF_MAX_MSG_SIZE = 16;

		public const int rfpIEF_MAX_MSG_PER_BATCH = 32;

		public const int rfpIEF_SEQ_WRAP_VALUE = 64;

		public const int rfpIEF_HEARTBEAT_INTERVAL = 128;

		/// <summary>
		/// Second error flag set, using bits 1, 2 and 4 only; the third set names just a zero
		/// value.
		/// </summary>
		public const int rfpIEF2_HDRCOMPLIST = 1;

		public const int rfpIEF2_MSGCOMPLIST = 2;

		public const int rfpIEF2_SSL_RESET = 4;

		public const int rfpIEF3_UNUSED_BITS = 0;

		/// <summary>
		/// Error codes are consecutive integers from 1 to 32, not bits, so each value names exactly
		/// one error and two codes cannot be merged. Here 32 is the plain code rfpERR_STANDBY_Q_MGR
		/// and has nothing to do with bit 32 of the flag sets.
		/// </summary>
		public const int rfpERR_NO_CHANNEL = 1;

		public const int rfpERR_CHANNEL_WRONG_TYPE = 2;

		public const int rfpERR_QM_UNAVAILABLE = 3;

		public const int rfpERR_MSG_SEQUENCE_ERROR = 4;

		public const int rfpERR_QM_TERMINATING = 5;

		public const int rfpERR_CAN_NOT_STORE = 6;

		public const int rfpERR_USER_CLOSED = 7;

		public const int rfpERR_TIMEOUT_EXPIRED = 8;

		public const int rfpERR_TARGET_Q_UNKNOWN = 9;

		public const int rfpERR_PROTOCOL_SEGMENT_TYPE = 10;

		public const int rfpERR_PROTOCOL_LENGTH_ERROR = 11;

		public const int rfpERR_PROTOCOL_INVALID_DATA = 12;

		public const int rfpERR_PROTOCOL_SEGMENT_ERROR = 13;

		public const int rfpERR_PROTOCOL_ID_ERROR = 14;

		public const int rfpERR_PROTOCOL_MSH_ERROR = 15;

		/// <summary>
		/// Codes 10 to 16 form a run of protocol errors, with rfpERR_PROTOCOL_GENERAL last at 16.
		/// </summary>
		public const int rfpERR_PROTOCOL_GENERAL = 16;

		public const int rfpERR_BATCH_FAILURE = 17;

		public const int rfpERR_MESSAGE_LENGTH_ERROR = 18;

		public const int rfpERR_SEGMENT_NUMBER_ERROR = 19;

		public const int rfpERR_SECURITY_FAILURE = 20;

		public const int rfpERR_WRAP_VALUE_ERROR = 21;

		public const int rfpERR_CHANNEL_UNAVAILABLE = 22;

		public const int rfpERR_CLOSED_BY_EXIT = 23;

		public const int rfpERR_CIPHER_SPEC = 24;

		public const int rfpERR_PEER_NAME = 25;

		public const int rfpERR_SSL_CLIENT_CERTIFICATE = 26;

		public const int rfpERR_RMT_RSRCS_IN_RECOVERY = 27;

		public const int rfpERR_SSL_REFRESHING = 28;

		public const int rfpERR_INVALID_HOBJ = 29;

		public const int rfpERR_CONV_ID_ERROR = 30;

		public const int rfpERR_SOCKET_ACTION_TYPE = 31;

		public const int rfpERR_STANDBY_Q_MGR = 32;

		/// <summary>
		/// Single flag value 1; it shares its number with many other constants here and is only
		/// meaningful in its own field.
		/// </summary>
		public const int rfpMQF_REPLY = 1;

		/// <summary>
		/// Option bits 1, 2 and 4, combinable; for example rfpOPT_MQCONNX | rfpOPT_RECONNECTING
		/// gives 6.
		/// </summary>
		public const int rfpOPT_VERSIONS_SUPPORTED = 1;

		public const int rfpOPT_MQCONNX = 2;

		public const int rfpOPT_RECONNECTING = 4;

		/// <summary>
		/// Verb numbers run from 1 to 12 between rfpVB_FIRST and rfpVB_LAST, which share their
		/// values with rfpVB_QUERYSPI and rfpVB_OPEN. A loop from FIRST to LAST inclusive visits
		/// twelve values, including 9 and 10, whose names rfpVB_UNUSED1 and rfpVB_UNUSED2 stand as
		/// given.
		/// </summary>
		public const int rfpVB_FIRST = 1;

		public const int rfpVB_QUERYSPI = 1;

		public const int rfpVB_PUT = 2;

		public const int rfpVB_GET = 3;

		public const int rfpVB_ACTIVATE = 4;

		public const int rfpVB_SYNCPOINT = 5;

		public const int rfpVB_RESERVE = 6;

		public const int rfpVB_SUBSCRIBE = 7;

		public const int rfpVB_UNSUBSCRIBE = 8;

		public const int rfpVB_UNUSED1 = 9;

		public const int rfpVB_UNUSED2 = 10;

		public const int rfpVB_NOTIFY = 11;

		public const int rfpVB_OPEN = 12;

		/// <summary>
		/// Equal to rfpVB_OPEN. A verb added after 12 would lie outside the FIRST-to-LAST range
		/// unless this value is raised with it.
		/// </summary>
		public const int rfpVB_LAST = 12;

		/// <summary>
		/// Socket action types are consecutive codes from 1 to 9, compared as whole values rather
		/// than as bits.
		/// </summary>
		public const int rfpSAT_START_CONV = 1;

		public const int rfpSAT_END_CONV = 2;

		public const int rfpSAT_STOP_QUIESCE = 3;

		public const int rfpSAT_PAUSE_DATA_SENDS = 4;

		public const int rfpSAT_DATA_SENDS_PAUSED = 5;

		public const int rfpSAT_RESUME_DATA_SENDS = 6;

		public const int rfpSAT_QM_QUIESCE = 7;

		public const int rfpSAT_ACCEPT_CONV = 8;

		public const int rfpSAT_RECONNECT_CLIENTS = 9;

		/// <summary>
		/// Request flags, five distinct bits from 1 to 16, combinable; for example
		/// rfpRMF_TXN_ALLOWED | rfpRMF_MQGET_WAITING gives 9.
		/// </summary>
		public const int rfpRMF_TXN_ALLOWED = 1;

		public const int rfpRMF_CHECK_MSG = 2;

		public const int rfpRMF_STOP_CONSUME = 4;

		public const int rfpRMF_MQGET_WAITING = 8;

		public const int rfpRMF_SET_SELECTION = 16;

		/// <summary>
		/// Notification codes are consecutive integers from 1 to 17. Three of them pair with a
		/// _REPLY code exactly one higher (3 and 4, 5 and 6, 9 and 10), unlike segment types, where
		/// replies sit 16 higher.
		/// </summary>
		public const int rfpNC_GET_INHIBITED = 1;

		public const int rfpNC_GET_ALLOWED = 2;

		public const int rfpNC_CONN_STATE = 3;

		public const int rfpNC_CONN_STATE_REPLY = 4;

		public const int rfpNC_Q_STATE = 5;

		public const int rfpNC_Q_STATE_REPLY = 6;

		public const int rfpNC_QM_QUIESCING = 7;

		public const int rfpNC_TXN_ALLOWED = 8;

		public const int rfpNC_TXN_REVOKE = 9;

		public const int rfpNC_TXN_REVOKE_REPLY = 10;

		public const int rfpNC_CHECK_MSG = 11;

		public const int rfpNC_BROWSE_FIRST = 12;

		public const int rfpNC_MESSAGE_TOO_LARGE = 13;

		public const int rfpNC_STREAMING_FAILURE = 14;

		public const int rfpNC_CLIENT_ASYNC_EMPTY = 15;

		public const int rfpNC_STREAMING_TXN_PAUSED = 16;

		public const int rfpNC_RECONNECTION_COMPLETE = 17;

		/// <summary>
		/// The two handle kinds are declared as long values 1 and 2, so they match 64-bit fields
		/// without widening.
		/// </summary>
		public const long rfpMH_MPH = 1L;

		public const long rfpMH_HANDLE = 2L;

		/// <summary>
		/// Repeats the constants above with identical values inside a static class that the
		/// HideFromJava attribute keeps out of the Java view. A value changed in one list must also
		/// be changed in the other, because nothing here checks that the two lists agree.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpConst.java";

			/// <summary>
			/// From here on each value must equal the interface member of the same name declared
			/// above.
			/// </summary>
			public const int rfpPTR_BYTES = 4;

			public const int rfpFAP_LEVEL = 12;

			public const int rfpLOCAL_ENC = 1;

			public const long rfpMAX_MESSAGE_SIZE = 4194304L;

			public const int rfpIN = 1;

			public const int rfpOUT = 2;

			public const int rfpFAIL = 3;

			public const int rfpLUWID_LENGTH = 8;

			public const int rfpCHANNEL_NAME_LENGTH = 20;

			public const int rfpHDRCOMPLIST_LENGTH = 2;

			public const int rfpMSGCOMPLIST_LENGTH = 16;

			public const int rfpTST_INITIAL_INFO = 1;

			public const int rfpTST_RESYNCH = 2;

			public const int rfpTST_RESET = 3;

			public const int rfpTST_MESSAGE_DATA = 4;

			public const int rfpTST_STATUS_INFO = 5;

			public const int rfpTST_SECURITY_DATA = 6;

			public const int rfpTST_PING_DATA = 7;

			public const int rfpTST_USERID_DATA = 8;

			public const int rfpTST_HEARTBEATS = 9;

			public const int rfpTST_CONAUTH_INFO = 10;

			public const int rfpTST_RENEGOTIATE_DATA = 11;

			public const int rfpTST_SOCKET_ACTION = 12;

			public const int rfpTST_ASYNC_MESSAGE = 13;

			public const int rfpTST_REQUEST_MSGS = 14;

			public const int rfpTST_NOTIFICATION = 15;

			/// <summary>
			/// Call request types 129 to 143 mirror the interface list, each with a reply 16
			/// higher.
			/// </summary>
			public const int rfpTST_MQCONN = 129;

			public const int rfpTST_MQDISC = 130;

			public const int rfpTST_MQOPEN = 131;

			public const int rfpTST_MQCLOSE = 132;

			public const int rfpTST_MQGET = 133;

			public const int rfpTST_MQPUT = 134;

			public const int rfpTST_MQPUT1 = 135;

			public const int rfpTST_MQSET = 136;

			public const int rfpTST_MQINQ = 137;

			public const int rfpTST_MQCMIT = 138;

			public const int rfpTST_MQBACK = 139;

			public const int rfpTST_SPI = 140;

			public const int rfpTST_MQSTAT = 141;

			public const int rfpTST_MQSUB = 142;

			public const int rfpTST_MQSUBRQ = 143;

			public const int rfpTST_MQCONN_REPLY = 145;

			public const int rfpTST_MQDISC_REPLY = 146;

			public const int rfpTST_MQOPEN_REPLY = 147;

			public const int rfpTST_MQCLOSE_REPLY = 148;

			public const int rfpTST_MQGET_REPLY = 149;

			public const int rfpTST_MQPUT_REPLY = 150;

			public const int rfpTST_MQPUT1_REPLY = 151;

			public const int rfpTST_MQSET_REPLY = 152;

			public const int rfpTST_MQINQ_REPLY = 153;

			public const int rfpTST_MQCMIT_REPLY = 154;

			public const int rfpTST_MQBACK_REPLY = 155;

			public const int rfpTST_SPI_REPLY = 156;

			public const int rfpTST_MQSTAT_REPLY = 157;

			public const int rfpTST_MQSUB_REPLY = 158;

			public const int rfpTST_MQSUBRQ_REPLY = 159;

			/// <summary>
			/// XA requests 161 to 170 and replies 177 to 186 keep the same + 16 pairing as the
			/// interface list.
			/// </summary>
			public const int rfpTST_XA_START = 161;

			public const int rfpTST_XA_END = 162;

			public const int rfpTST_XA_OPEN = 163;

			public const int rfpTST_XA_CLOSE = 164;

			public const int rfpTST_XA_PREPARE = 165;

			public const int rfpTST_XA_COMMIT = 166;

			public const int rfpTST_XA_ROLLBACK = 167;

			public const int rfpTST_XA_FORGET = 168;

			public const int rfpTST_XA_RECOVER = 169;

			public const int rfpTST_XA_COMPLETE = 170;

			public const int rfpTST_XA_START_REPLY = 177;

			public const int rfpTST_XA_END_REPLY = 178;

			public const int rfpTST_XA_OPEN_REPLY = 179;

			public const int rfpTST_XA_CLOSE_REPLY = 180;

			public const int rfpTST_XA_PREPARE_REPLY = 181;

			public const int rfpTST_XA_COMMIT_REPLY = 182;

			public const int rfpTST_XA_ROLLBACK_REPLY = 183;

			public const int rfpTST_XA_FORGET_REPLY = 184;

			public const int rfpTST_XA_RECOVER_REPLY = 185;

			public const int rfpTST_XA_COMPLETE_REPLY = 186;

			/// <summary>
			/// Flag values here must stay distinct powers of two within each set, exactly as in the
			/// interface copy.
			/// </summary>
			public const int rfpTCF_CONFIRM_REQUEST = 1;

			public const int rfpTCF_ERROR = 2;

			public const int rfpTCF_REQUEST_CLOSE = 4;

			public const int rfpTCF_CLOSE_CHANNEL = 8;

			public const int rfpTCF_FIRST = 16;

			public const int rfpTCF_LAST = 32;

			public const int rfpTCF_REQUEST_ACCEPTED = 64;

			public const int rfpTCF_DLQ_USED = 128;

			public const int rfpTCF2_HDRCOMP = 1;

			public const int rfpTCF2_MSGCOMP = 2;

			public const int rfpTCF2_CSH = 4;

			public const int rfpTCF2_CMIT_INTERVAL = 8;

			public const int rfpICF_MSG_SEQ_NO = 1;

			public const int rfpICF_CONVERSION_CAPABLE = 2;

			public const int rfpICF_SPLIT_MESSAGES = 4;

			public const int rfpICF_REQUEST_INITIATION = 8;

			public const int rfpICF_REQUEST_SECURITY = 16;

			public const int rfpICF_MQREQUEST = 32;

			public const int rfpICF_SVRCONN_SECURITY = 64;

			public const int rfpICF_RUNTIME_APP = 128;

			public const int rfpICF2_UNUSED_BITS = 0;

			public const int rfpICF2_DIST_LIST_CAPABLE = 1;

			public const int rfpICF2_FAST_MESSAGES_REQUIRED = 2;

			public const int rfpICF2_RESPONDER_CONVERSION = 4;

			public const int rfpICF2_XAREQUEST = 16;

			public const int rfpICF2_XARUNTIME_APP = 32;

			public const int rfpICF2_SPIREQUEST = 64;

			/// <summary>
			/// Kept at 8 to match the interface; it fills the gap in the bits of the second
			/// capability set.
			/// </summary>
			public const int rfpICF2_DUAL_UOW = 8;

			public const int rfpICF2_TRACE_ROUTE_CAPABLE = 128;

			public const int rfpICF3_UNUSED_BITS = 0;

			public const int rfpICF3_MSG_PROP_CAPABLE = 1;

			public const int rfpIEF_CCSID_NOT_SUPPORTED = 1;

			public const int rfpIEF_ENCODING_INVALID = 2;

			public const int rfpIEF_MAX_TRANSMISSION_SIZE = 4;

			public const int rfpIEF_FAP_LEVEL = 8;

			public const int rfpIEF_MAX_MSG_SIZE = 16;

			public const int rfpIEF_MAX_MSG_PER_BATCH = 32;

			public const int rfpIEF_SEQ_WRAP_VALUE = 64;

			public const int rfpIEF_HEARTBEAT_INTERVAL = 128;

			public const int rfpIEF2_HDRCOMPLIST = 1;

			public const int rfpIEF2_MSGCOMPLIST = 2;

			public const int rfpIEF2_SSL_RESET = 4;

			public const int rfpIEF3_UNUSED_BITS = 0;

			/// <summary>
			/// Error codes 1 to 32, consecutive and not combinable, matching the interface list.
			/// </summary>
			public const int rfpERR_NO_CHANNEL = 1;

			public const int rfpERR_CHANNEL_WRONG_TYPE = 2;

			public const int rfpERR_QM_UNAVAILABLE = 3;

			public const int rfpERR_MSG_SEQUENCE_ERROR = 4;

			public const int rfpERR_QM_TERMINATING = 5;

			public const int rfpERR_CAN_NOT_STORE = 6;

			public const int rfpERR_USER_CLOSED = 7;

			public const int rfpERR_TIMEOUT_EXPIRED = 8;

			public const int rfpERR_TARGET_Q_UNKNOWN = 9;

			public const int rfpERR_PROTOCOL_SEGMENT_TYPE = 10;

			public const int rfpERR_PROTOCOL_LENGTH_ERROR = 11;

			public const int rfpERR_PROTOCOL_INVALID_DATA = 12;

			public const int rfpERR_PROTOCOL_SEGMENT_ERROR = 13;

			public const int rfpERR_PROTOCOL_ID_ERROR = 14;

			public const int rfpERR_PROTOCOL_MSH_ERROR = 15;

			public const int rfpERR_PROTOCOL_GENERAL = 16;

			public const int rfpERR_BATCH_FAILURE = 17;

			public const int rfpERR_MESSAGE_LENGTH_ERROR = 18;

			public const int rfpERR_SEGMENT_NUMBER_ERROR = 19;

			public const int rfpERR_SECURITY_FAILURE = 20;

			public const int rfpERR_WRAP_VALUE_ERROR = 21;

			public const int rfpERR_CHANNEL_UNAVAILABLE = 22;

			public const int rfpERR_CLOSED_BY_EXIT = 23;

			public const int rfpERR_CIPHER_SPEC = 24;

			public const int rfpERR_PEER_NAME = 25;

			public const int rfpERR_SSL_CLIENT_CERTIFICATE = 26;

			public const int rfpERR_RMT_RSRCS_IN_RECOVERY = 27;

			public const int rfpERR_SSL_REFRESHING = 28;

			public const int rfpERR_INVALID_HOBJ = 29;

			public const int rfpERR_CONV_ID_ERROR = 30;

			public const int rfpERR_SOCKET_ACTION_TYPE = 31;

			public const int rfpERR_STANDBY_Q_MGR = 32;

			public const int rfpMQF_REPLY = 1;

			public const int rfpOPT_VERSIONS_SUPPORTED = 1;

			public const int rfpOPT_MQCONNX = 2;

			public const int rfpOPT_RECONNECTING = 4;

			/// <summary>
			/// Range bounds 1 and 12 match the interface copy and must move together with it.
			/// </summary>
			public const int rfpVB_FIRST = 1;

			public const int rfpVB_QUERYSPI = 1;

			public const int rfpVB_PUT = 2;

			public const int rfpVB_GET = 3;

			public const int rfpVB_ACTIVATE = 4;

			public const int rfpVB_SYNCPOINT = 5;

			public const int rfpVB_RESERVE = 6;

			public const int rfpVB_SUBSCRIBE = 7;

			public const int rfpVB_UNSUBSCRIBE = 8;

			public const int rfpVB_UNUSED1 = 9;

			public const int rfpVB_UNUSED2 = 10;

			public const int rfpVB_NOTIFY = 11;

			public const int rfpVB_OPEN = 12;

			public const int rfpVB_LAST = 12;

			public const int rfpSAT_START_CONV = 1;

			public const int rfpSAT_END_CONV = 2;

			public const int rfpSAT_STOP_QUIESCE = 3;

			public const int rfpSAT_PAUSE_DATA_SENDS = 4;

			public const int rfpSAT_DATA_SENDS_PAUSED = 5;

			public const int rfpSAT_RESUME_DATA_SENDS = 6;

			public const int rfpSAT_QM_QUIESCE = 7;

			public const int rfpSAT_ACCEPT_CONV = 8;

			public const int rfpSAT_RECONNECT_CLIENTS = 9;

			public const int rfpRMF_TXN_ALLOWED = 1;

			public const int rfpRMF_CHECK_MSG = 2;

			public const int rfpRMF_STOP_CONSUME = 4;

			public const int rfpRMF_MQGET_WAITING = 8;

			public const int rfpRMF_SET_SELECTION = 16;

			/// <summary>
			/// Notification codes 1 to 17 with their one-higher reply codes, as in the interface.
			/// </summary>
			public const int rfpNC_GET_INHIBITED = 1;

			public const int rfpNC_GET_ALLOWED = 2;

			public const int rfpNC_CONN_STATE = 3;

			public const int rfpNC_CONN_STATE_REPLY = 4;

			public const int rfpNC_Q_STATE = 5;

			public const int rfpNC_Q_STATE_REPLY = 6;

			public const int rfpNC_QM_QUIESCING = 7;

			public const int rfpNC_TXN_ALLOWED = 8;

			public const int rfpNC_TXN_REVOKE = 9;

			public const int rfpNC_TXN_REVOKE_REPLY = 10;

			public const int rfpNC_CHECK_MSG = 11;

			public const int rfpNC_BROWSE_FIRST = 12;

			public const int rfpNC_MESSAGE_TOO_LARGE = 13;

			public const int rfpNC_STREAMING_FAILURE = 14;

			public const int rfpNC_CLIENT_ASYNC_EMPTY = 15;

			public const int rfpNC_STREAMING_TXN_PAUSED = 16;

			public const int rfpNC_RECONNECTION_COMPLETE = 17;

			/// <summary>
			/// Both handle kinds stay long here too, so both copies have the same type as well as
			/// the same value.
			/// </summary>
			public const long rfpMH_MPH = 1L;

			public const long rfpMH_HANDLE = 2L;
		}
	}
}
