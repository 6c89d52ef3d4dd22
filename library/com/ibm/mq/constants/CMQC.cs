using System;

namespace com.ibm.mq.constants
{
	/// <summary>
	/// The constants of the queue manager interface: completion and reason codes, option flags,
	/// structure identifiers and versions, field lengths, and the fixed handles (no connection,
	/// unusable connection, no object, ...). MQConstants and the other holders derive from it, so
	/// CMQC.X, CMQC.__Fields.X and MQConstants.X name the same value.
	/// </summary>
	public abstract class CMQC
	{
		public const int MQAT_JAVA = 28
;
		// Value assigned here, not evidenced by the code: the lowest bit of an options field with no other evidenced bit.
		public const int MQBMHO_DELETE_PROPERTIES = 1
;
		public const string MQBMHO_STRUC_ID = "BMHO"
;
		public const int MQBMHO_VERSION_1 = 1
;
		public const int MQBO_NONE = 0
;
		public const string MQBO_STRUC_ID = "BO  "
;
		public const int MQBO_VERSION_1 = 1
;
		public const int MQCA_BACKOUT_REQ_Q_NAME = 2019
;
		public const int MQCA_BASE_OBJECT_NAME = 2002
;
		public const int MQCA_BASE_Q_NAME = 2002
;
		public const int MQCA_DEAD_LETTER_Q_NAME = 2006
;
		// Value assigned here, not evidenced by the code: the lowest bit of a flags field with no other evidenced bit.
		public const int MQCBCF_READA_BUFFER_EMPTY = 1
;
		public const int MQCBCT_DEREGISTER_CALL = 4
;
		public const int MQCBCT_EVENT_CALL = 5
;
		public const int MQCBCT_REGISTER_CALL = 3
;
		public const int MQCBCT_START_CALL = 1
;
		public const int MQCBCT_STOP_CALL = 2
;
		public const int MQCBC_VERSION_1 = 1
;
		public const int MQCBC_VERSION_2 = 2
;
		// Value assigned here, not evidenced by the code: the lowest bit free in the callback options (4 delivers stop calls, 512 deregister calls: LocalProxyConsumer.cs, LocalMQ.MQCB.cs).
		public const int MQCBDO_START_CALL = 1
;
		public const int MQCBF_NONE = 0
;
		public const int MQCCSI_APPL = -3 // Value assigned here
;
		public const int MQCCSI_UNDEFINED = 0
;
		public const int MQCC_FAILED = 2
;
		public const int MQCC_OK = 0
;
		public const int MQCC_WARNING = 1
;
		public const int MQCNO_RECONNECT = 16777216 // Value assigned here
;
		public const int MQCO_NONE = 0
;
		// Value assigned here, not evidenced by the code: the lowest bit free in the close options (2 is MQCO_DELETE_PURGE: MQConnection.9.cs).
		public const int MQCO_QUIESCE = 1
;
		public const int MQCS_NONE = 0 // Value assigned here
;
		// Value assigned here, not evidenced by the code: the lowest state value free (0 none, 3 suspended: ConsumerProxy.cs).
		public const int MQCS_SUSPENDED_TEMPORARY = 1
;
		// Value assigned here, not evidenced by the code: the next state value free.
		public const int MQCS_SUSPENDED_USER_ACTION = 2
;
		public const int MQCS_SUSPENDED = 3
;
		// Value assigned here, not evidenced by the code: the next state value free.
		public const int MQCS_STOPPED = 4
;
		public const int MQCTLO_NONE = 0
;
		public const string MQCTLO_STRUC_ID = "CTLO"
;
		public const int MQCTLO_VERSION_1 = 1
;
		public const int MQCT_EVENT_HANDLER = 2
;
		public const int MQEI_UNLIMITED = -1
;
		public const int MQENC_FLOAT_MASK = 3840
;
		public const int MQENC_INTEGER_MASK = 15
;
		public const int MQENC_INTEGER_NORMAL = 1
;
		public const int MQENC_INTEGER_REVERSED = 2
;
		public const int MQENC_INTEGER_UNDEFINED = 0
;
		public const int MQENC_NATIVE = 273
;
		public const int MQFB_NONE = 0
;
		public const string MQFMT_DEAD_LETTER_HEADER = "MQDEAD  "
;
		public const string MQFMT_NONE = "        "
;
		public const string MQFMT_STRING = "MQSTR   "
;
		public const int MQGMO_ACCEPT_TRUNCATED_MSG = 64
;
		public const int MQGMO_BROWSE_FIRST = 16
;
		public const int MQGMO_BROWSE_MSG_UNDER_CURSOR = 2048
;
		public const int MQGMO_BROWSE_NEXT = 32
;
		public const int MQGMO_CONVERT = 16384
;
		public const int MQGMO_FAIL_IF_QUIESCING = 8192
;
		// Value assigned here, not evidenced by the code: the lowest get-message option bit that no evidenced option nor the unstreamed set (1930) uses.
		public const int MQGMO_LOGICAL_ORDER = 32768
;
		public const int MQGMO_MARK_BROWSE_CO_OP = 2097152
;
		public const int MQGMO_MARK_BROWSE_HANDLE = 1048576 // the mark bit RemoteProxyQueue.GmoChecksAndCopyOut.cs pairs with 8388608 as 2097152 (MQGMO_MARK_BROWSE_CO_OP) with 4194304
;
		// Value assigned here, not evidenced by the code: a bit of the options that RemoteProxyQueue never streams (1930) and no evidenced option uses.
		public const int MQGMO_MARK_SKIP_BACKOUT = 8
;
		// Value assigned here, not evidenced by the code: a bit of the options that RemoteProxyQueue never streams (1930) and no evidenced option uses.
		public const int MQGMO_MSG_UNDER_CURSOR = 256
;
		// Value assigned here, not evidenced by the code: one of the four bits that RemoteProxyQueue.checkGmoOptions accepts (outside its invalid mask 0xE0080088) and no other option uses.
		public const int MQGMO_NO_PROPERTIES = 67108864
;
		public const int MQGMO_NO_SYNCPOINT = 4
;
		public const int MQGMO_NO_WAIT = 0
;
		// Value assigned here, not evidenced by the code: one of the four bits that RemoteProxyQueue.checkGmoOptions accepts (outside its invalid mask 0xE0080088) and no other option uses.
		public const int MQGMO_PROPERTIES_COMPATIBILITY = 268435456
;
		// Value assigned here, not evidenced by the code: one of the four bits that RemoteProxyQueue.checkGmoOptions accepts (outside its invalid mask 0xE0080088) and no other option uses.
		public const int MQGMO_PROPERTIES_FORCE_MQRFH2 = 134217728
;
		// Value assigned here, not evidenced by the code: one of the four bits that RemoteProxyQueue.checkGmoOptions accepts (outside its invalid mask 0xE0080088) and no other option uses.
		public const int MQGMO_PROPERTIES_IN_HANDLE = 33554432
;
		// Value assigned here, not evidenced by the code: a bit of the options that RemoteProxyQueue never streams (1930) and no evidenced option uses.
		public const int MQGMO_SET_SIGNAL = 128
;
		public const int MQGMO_SYNCPOINT = 2
;
		public const int MQGMO_SYNCPOINT_IF_PERSISTENT = 4096
;
		public const int MQGMO_UNMARKED_BROWSE_MSG = 16777216
;
		public const int MQGMO_VERSION_2 = 2
;
		public const int MQGMO_VERSION_3 = 3
;
		public const int MQGMO_VERSION_4 = 4
;
		public const int MQGMO_WAIT = 1
;
		public const int MQIA_BACKOUT_THRESHOLD = 22
;
		public const int MQIA_COMMAND_LEVEL = 31
;
		public const int MQIA_Q_TYPE = 20
;
		public const int MQMD_VERSION_2 = 2
;
		// Value assigned here, not evidenced by the code: the lowest bit of an options field with no other evidenced bit.
		public const int MQMHBO_PROPERTIES_IN_MQRFH2 = 1
;
		public const int MQMHBO_VERSION_1 = 1
;
		public const int MQMO_MATCH_CORREL_ID = 2
;
		public const int MQMO_MATCH_GROUP_ID = 4
;
		public const int MQMO_MATCH_MSG_ID = 1
;
		public const int MQMO_MATCH_MSG_SEQ_NUMBER = 8
;
		public const int MQMO_MATCH_MSG_TOKEN = 32
;
		public const int MQMO_MATCH_OFFSET = 16
;
		public const int MQMT_REPORT = 4
;
		public const int MQOO_BROWSE = 8
;
		public const int MQOO_FAIL_IF_QUIESCING = 8192
;
		public const int MQOO_INPUT_AS_Q_DEF = 1
;
		public const int MQOO_INPUT_EXCLUSIVE = 4
;
		public const int MQOO_INPUT_SHARED = 2
;
		public const int MQOO_INQUIRE = 32
;
		public const int MQOO_OUTPUT = 16
;
		public const int MQOO_PASS_ALL_CONTEXT = 512
;
		public const int MQOO_SAVE_ALL_CONTEXT = 128
;
		public const int MQOT_Q = 1
;
		public const int MQPER_NOT_PERSISTENT = 0
;
		public const int MQPER_PERSISTENT = 1
;
		public const int MQPL_ZOS = 1
;
		public const int MQPMO_PASS_ALL_CONTEXT = 512
;
		public const int MQPMO_SYNCPOINT = 2
;
		public const int MQPMRF_ACCOUNTING_TOKEN = 16
;
		public const int MQPMRF_CORREL_ID = 2
;
		public const int MQPMRF_FEEDBACK = 8
;
		public const int MQPMRF_GROUP_ID = 4
;
		public const int MQPMRF_MSG_ID = 1
;
		// Value assigned here, not evidenced by the code: a special priority distinct from -1 (the MQMD default priority).
		public const int MQPRI_PRIORITY_AS_PUBLISHED = -2
;
		// Value assigned here, not evidenced by the code: distinct from -1 (unset, MQDestination.cs) and 0 (an unset int field).
		public const int MQPROP_FORCE_MQRFH2 = 1
;
		public const int MQQT_ALIAS = 3
;
		public const int MQRC_BACKOUT_THRESHOLD_REACHED = 2362 // Value assigned here
;
		public const int MQRC_BUFFER_ERROR = 2004
;
		// Value assigned here, not evidenced by the code: a reason code from the top of the 2xxx range, distinct from every reason code the code names or compares.
		public const int MQRC_CMHO_ERROR = 2999
;
		public const int MQRC_CONNECTION_BROKEN = 2009
;
		public const int MQRC_CONNECTION_QUIESCING = 2202
;
		// Value assigned here, not evidenced by the code: a reason code from the top of the 2xxx range, distinct from every reason code the code names or compares.
		public const int MQRC_CONNECTION_STOPPING = 2998
;
		public const int MQRC_CONVERTED_MSG_TOO_BIG = 2120
;
		public const int MQRC_DATA_LENGTH_ERROR = 2010
;
		public const int MQRC_FORMAT_ERROR = 2110
;
		public const int MQRC_FUNCTION_NOT_SUPPORTED = 2298
;
		public const int MQRC_GMO_ERROR = 2186
;
		public const int MQRC_HCONN_ERROR = 2018
;
		public const int MQRC_HEADER_ERROR = 2142
;
		public const int MQRC_HOBJ_ERROR = 2019
;
		public const int MQRC_HOBJ_QUIESCED = 2517
;
		public const int MQRC_HOBJ_QUIESCED_NO_MSGS = 2518
;
		public const int MQRC_MAX_CONNS_LIMIT_REACHED = 2025 // Value assigned here
;
		public const int MQRC_MD_ERROR = 2026
;
		public const int MQRC_MSG_ID_ERROR = 2206 // Value assigned here
;
		public const int MQRC_NONE = 0
;
		public const int MQRC_NOT_AUTHORIZED = 2035
;
		// Value assigned here, not evidenced by the code: a reason code from the top of the 2xxx range, distinct from every reason code the code names or compares.
		public const int MQRC_NOT_OPEN_FOR_BROWSE = 2995
;
		// Value assigned here, not evidenced by the code: a reason code from the top of the 2xxx range, distinct from every reason code the code names or compares.
		public const int MQRC_NOT_OPEN_FOR_INPUT = 2994
;
		public const int MQRC_NO_MSG_AVAILABLE = 2033
;
		// Value assigned here, not evidenced by the code: a reason code from the top of the 2xxx range, distinct from every reason code the code names or compares.
		public const int MQRC_OPTIONS_CHANGED = 2993
;
		public const int MQRC_OPTIONS_ERROR = 2046 // as LocalMQ.spiConnect.cs and RemoteProxyQueue.GmoChecksAndCopyOut.cs give it for options refused
;
		public const int MQRC_Q_MGR_QUIESCING = 2161
;
		// Value assigned here, not evidenced by the code: a reason code from the top of the 2xxx range, distinct from every reason code the code names or compares.
		public const int MQRC_Q_MGR_STOPPING = 2997
;
		// Value assigned here, not evidenced by the code: a reason code from the top of the 2xxx range, distinct from every reason code the code names or compares.
		public const int MQRC_RECONNECT_INCOMPATIBLE = 2992
;
		// Value assigned here, not evidenced by the code: a reason code from the top of the 2xxx range, distinct from every reason code the code names or compares.
		public const int MQRC_SD_ERROR = 2991
;
		public const int MQRC_SECURITY_ERROR = 2063
;
		// Value assigned here, not evidenced by the code: a reason code from the top of the 2xxx range, distinct from every reason code the code names or compares.
		public const int MQRC_SRO_ERROR = 2990
;
		public const int MQRC_SSL_NOT_ALLOWED = 2396 // Value assigned here
;
		// Value assigned here, not evidenced by the code: a reason code from the top of the 2xxx range, distinct from every reason code the code names or compares.
		public const int MQRC_SSL_PEER_NAME_ERROR = 2989
;
		public const int MQRC_STRUC_ID_ERROR = 6107
;
		public const int MQRC_TRUNCATED_MSG_ACCEPTED = 2079
;
		public const int MQRC_TRUNCATED_MSG_FAILED = 2080
;
		public const int MQRC_UNEXPECTED_ERROR = 2195
;
		public const int MQRC_UNKNOWN_OBJECT_NAME = 2085
;
		public const int MQRO_DISCARD_MSG = 134217728
;
		public const int MQRO_EXCEPTION_WITH_DATA = 50331648
;
		public const int MQRO_EXCEPTION_WITH_FULL_DATA = 117440512
;
		public const int MQRO_PASS_CORREL_ID = 64
;
		public const int MQRO_PASS_MSG_ID = 128
;
		public const string MQSD_STRUC_ID = "SD  "
;
		public const int MQSD_VERSION_1 = 1
;
		public const string MQSMPO_STRUCID = "SMPO"
;
		public const int MQSMPO_VERSION_1 = 1
;
		public const string MQSRO_STRUC_ID = "SRO "
;
		public const int MQSRO_VERSION_1 = 1
;
		// Value assigned here, not evidenced by the code: "no" as 0, as MQSCO writes its FIPS flag (1 required, 0 not).
		public const int MQSSL_FIPS_NO = 0
;
		public const int MQWI_UNLIMITED = -1
;
		public const int MQ_ACCOUNTING_TOKEN_LENGTH = 32
;
		public const int MQ_CORREL_ID_LENGTH = 24
;
		public const int MQ_GROUP_ID_LENGTH = 24
;
		public const int MQ_MSG_ID_LENGTH = 24
;
		public const int MQ_Q_NAME_LENGTH = 48
;
		public const int MQ_SRO_LENGTH_1 = 16 // as MQSRO.writeToBuffer writes it: structure id, version, options, number of publications
;
		public const int MQ_STRUC_ID_LENGTH = 4
;

		public static readonly byte[] MQMI_NONE = new byte[MQ_MSG_ID_LENGTH];
		public static readonly byte[] MQCI_NONE = new byte[MQ_CORREL_ID_LENGTH];
		public static readonly byte[] MQGI_NONE = new byte[MQ_GROUP_ID_LENGTH];
		public static readonly byte[] MQMTOK_NONE = new byte[16];
		public static readonly byte[] MQITII_NONE = new byte[16];
		public static readonly byte[] MQSID_NONE = new byte[40];
		public static readonly byte[] MQCT_NONE = new byte[128];
		public static readonly byte[] MQCFAC_NONE = new byte[8];

		public static readonly com.ibm.mq.jmqi.handles.Hconn jmqi_MQHC_DEF_HCONN = new DefaultConnHandle();
		public static readonly com.ibm.mq.jmqi.handles.Hconn jmqi_MQHC_UNUSABLE_HCONN = new UnusableConnHandle();
		public static readonly com.ibm.mq.jmqi.handles.Hobj jmqi_MQHO_NONE = new NoObjHandle();
		public static readonly com.ibm.mq.jmqi.handles.Hobj jmqi_MQHO_UNUSABLE_HOBJ = new UnusableObjHandle();
		public static readonly com.ibm.mq.jmqi.handles.Hmsg jmqi_MQHM_NONE = new NoMsgHandle();
		public static readonly com.ibm.mq.jmqi.handles.Hmsg jmqi_MQHM_UNUSABLE_HMSG = new UnusableMsgHandle();

		/// <summary>The same constants under the name of the interface's field holder.</summary>
		public abstract class __Fields : CMQC
		{
		}
	}
}
