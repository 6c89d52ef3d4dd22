/*
 * Gathers integer return codes as named constants: OK at zero, a block of specific error codes
 * just above BASE_RC, a general INVALID_VALUE at 50999, and a final group of large literal codes
 * that are not built from BASE_RC. Like Probe, it has no state or methods, and its private
 * constructor means codes are looked up only by name. As C# consts, the values are compiled into
 * callers.
 */
using System;
using com.ibm.mq.commonservices.@internal.trace;

namespace com.ibm.mq.commonservices.@internal.trace {
	public class RC : global::java.lang.Object {
		public const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		public const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/trace/RC.java";

		/**
		 * Base return code for FUJI.
		 */

		public const int BASE_RC = 50000;

		/// <summary>
		/// Zero is the only success value; every other constant here is nonzero, so comparing a
		/// result with zero separates success from any listed code.
		/// </summary>
		public const int OK = 0;                                      // OK

		// SPECIFIC EXCEPTIONS

		public const int ATTR_CREATE_ERROR = 50001;
		/// <summary>
		/// Specific codes count upward from 50001, one above BASE_RC. Each value is written as a
		/// literal rather than computed from BASE_RC, so editing BASE_RC leaves all of these
		/// unchanged.
		/// </summary>
		public const int ATTR_SET_VALUE_ERROR = 50002;
		public const int ATTR_DELETE_ERROR = 50003;
		public const int ATTR_NOT_EQUAL = 50004;
		public const int ATTR_NOT_VALID = 50005;
		public const int ATTR_VALUE_INVALID = 50006;
		public const int ATTR_INVALID_ENUM = 50007;
		public const int ATTR_TABLE_NOT_INIT = 50008;
		public const int ATTR_UNKNOWN_TYPE = 50009;
		public const int ATTR_UNKNOWN = 50010;
		public const int ATTR_TABLE_LOAD_ERR = 50011;
		public const int PCF_SEND_ERROR = 50012;
		public const int PCF_CONNECT_ERROR = 50013;
		public const int ATTR_GET_VALUE_ERROR = 50014;
		public const int PCF_MONITOR_NOT_RUNNING = 50015;
		public const int PCF_MESSAGE_ERROR = 50016;
		public const int MESSAGE_NOT_FOUND = 50017;
		public const int INIT_ERROR = 50018;
		public const int TERM_ERROR = 50019;
		public const int OBJECT_IS_NULL = 50020;
		public const int OBJECT_NOT_EQUAL = 50021;
		public const int OBJECT_TYPE_ERROR = 50022;
		public const int OBJECT_NAME_ERROR = 50023;
		public const int APPLY_ERROR = 50024;
		public const int TABLE_EMPTY = 50025;
		public const int MESSAGE_LOAD_ERR = 50026;
		public const int JLOG_ERR = 50027;
		public const int SAVE_ERR = 50028;
		public const int LISTENER_ERR = 50029;
		public const int LISTENER_ALREADY_REGISTERED = 50030;
		public const int LISTENER_NOT_REGISTERED = 50031;
		public const int CHLTBL_URL_ERROR = 50032;
		public const int CHLTBL_IO_ERROR = 50033;
		public const int CHLTBL_FORMAT_ERROR = 50034;
		public const int CHLTBL_MQ_ERROR = 50035;
		public const int RESOURCE_NOT_FOUND = 50036;
		public const int INVOCATION_TARGET_EXCEPTION = 50037;
		public const int INTERRUPTED_EXCEPTION = 50038;
		public const int CONTENT_PAGE_CREATION_FAILED = 50039;
		public const int CHL_TYPE_ERROR = 50040;
		public const int FILTER_OP_ERROR = 50041;
		public const int JNDI_ERROR = 50042;
		public const int ECLIPSE_EXCEPTION = 50043;
		public const int QUEUEMANAGER_ALREADY_EXISTS = 10042;
		public const int ATTR_CLONE_ERROR = 50043;
		public const int EXEC_ERROR = 50044;
		public const int CONNECT_REQUEST_IGNORED = 50045;
		public const int FILE_READ_ERROR = 50046;
		public const int BIND_ERROR = 50047;
		public const int XML_PARSE_ERROR = 50048;
		public const int XML_INVALID_VALUE = 50049;
		public const int XML_MISSING_VALUE = 50050;
		public const int XML_UNKNOWN_PCFTYPE = 50051;
		public const int XML_UNKNOWN_CONSTANT = 50052;
		public const int FUNCTION_NOT_AVAIL = 50053;
		public const int FUJI_SERVICE_NOT_RESPONDING = 50054;
		public const int LOAD_LIBRARY_ERROR = 50055;
		public const int REMOVE_REQUEST_IGNORED = 50056;
		public const int QMGR_CONNECTION_TYPE_ERROR = 50057;
		public const int RECONNECT_MISMATCH_CMD_LEVEL_LOWER = 50058;
		/// <summary>
		/// Highest code in the specific block; no constant here uses 50060 through 50998, and 50999
		/// is held by the general INVALID_VALUE below.
		/// </summary>
		public const int RECONNECT_MISMATCH_CMD_LEVEL_HIGHER = 50059;

		// GENERAL EXCEPTIONS   (50999)

		public const int INVALID_VALUE = 50999;

		/// <summary>
		/// From here on, codes are raw literals far above the 50000 range, with prefixed names
		/// instead of BASE_RC offsets.
		/// </summary>
		public const int XECU_W_KEY_NOT_FOUND = 268460388;

		/// <summary>
		/// These three values are consecutive but not declared in numeric order: 545284645 is
		/// UNSUPPORTED_VERSION, 545284646 is INSUFFICIENT_BUFFER and 545284647 is
		/// INCONSISTENT_BUFFER.
		/// </summary>
		public const int XECX_E_INCONSISTENT_BUFFER = 545284647;
		public const int XECX_E_UNSUPPORTED_VERSION = 545284645;
		public const int XECX_E_INSUFFICIENT_BUFFER = 545284646;

		public const int XECU_E_INI_FILE_ERROR = 536895842;

		public const int XECP_E_PGM_NOT_FOUND = 536895525;

		public const int XECI_S_NOT_AUTHORIZED = 1082155384;

		/// <summary>
		/// Private constructor with no body, so RC can never be instantiated or subclassed from
		/// outside, the same pattern Probe uses.
		/// </summary>
		private RC() {
		}
	}
}
