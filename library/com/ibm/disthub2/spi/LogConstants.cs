/*
 * Supplies the bit masks and fixed codes that LogRecorder inherits. Long masks pick a log category
 * and severity, int DBG_ flags pick debug detail, and the remaining longs are fixed codes. Each
 * constant also appears in __Fields.
 */
namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.BuildConstants"})]
	public interface LogConstants : BuildConstants
	{
		// Category bits sit in the top 16 bits: CONNECTION is 2^48, MSGS 2^49, SECURITY 2^50 and
		// CONFIG 2^54. LOGM_ALL is -2^48, which has every bit from 48 to 63 set, so it covers all
		// four categories.
		new const long LOGM_ALL = -281474976710656L;
		
		new const long LOGM_CONNECTION = 281474976710656L;
		
		new const long LOGM_MSGS = 562949953421312L;
		
		new const long LOGM_SECURITY = 1125899906842624L;
		
		new const long LOGM_CONFIG = 18014398509481984L;
		
		// Severity is a two-bit field at bits 45 and 46, not a set of separate flags. ERROR is
		// 2^45, WARNING is 2^46 and INFO is 3 times 2^45, which has both bits set. So testing mask
		// & LOGS_ERROR != 0 is also true for INFO, and only the masked field compared for equality
		// tells the three apart.
		new const long LOGS_ERROR = 35184372088832L;
		
		new const long LOGS_WARNING = 70368744177664L;
		
		new const long LOGS_INFO = 105553116266496L;
		
		// The DBG_ flags are single bits from 1 to 128 in an int, and DBG_ALL, which is -1, sets
		// all 32 bits.
		new const int DBG_ALL = -1;
		
		new const int DBG_CONSTRUCT = 1;
		
		new const int DBG_EXCEPTION = 2;
		
		new const int DBG_OBJ_IV = 4;
		
		new const int DBG_LOCAL = 8;
		
		new const int DBG_INFO = 16;
		
		new const int DBG_METHODENTRY = 32;
		
		new const int DBG_METHODEXIT = 64;
		
		new const int DBG_UINFO = 128;
		
		// These longs and the DEBUG_ longs below are fixed codes, not single-bit masks.
		new const long LOG_LOGGER_UNKSEV = -193920775103866L;
		
		new const long LOG_LOGGER_BADLR = -196670482640255L;
		
		new const long LOG_FATAL = -215071858178937L;
		
		new const long LOG_MIN_TMFAIL = 1198397518584002L;
		
		new const long DEBUG_CONSTRUCT = -157801339138874L;
		
		new const long DEBUG_EXCEPTION = -175584356845707L;
		
		new const long DEBUG_OBJ_IV = -158565089105755L;
		
		new const long DEBUG_LOCAL = -174425605715460L;
		
		new const long DEBUG_INFO = -153415734321212L;
		
		new const long DEBUG_METHODENTRY = -165922073994779L;
		
		new const long DEBUG_METHODEXIT = -142394261359015L;
		
		new const long DEBUG_UINFO = -172628506547309L;

		
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const long LOGM_ALL = -281474976710656L;

			public const long LOGM_CONNECTION = 281474976710656L;

			public const long LOGM_MSGS = 562949953421312L;

			public const long LOGM_SECURITY = 1125899906842624L;

			public const long LOGM_CONFIG = 18014398509481984L;

			public const long LOGS_ERROR = 35184372088832L;

			public const long LOGS_WARNING = 70368744177664L;

			public const long LOGS_INFO = 105553116266496L;

			public const int DBG_ALL = -1;

			public const int DBG_CONSTRUCT = 1;

			public const int DBG_EXCEPTION = 2;

			public const int DBG_OBJ_IV = 4;

			public const int DBG_LOCAL = 8;

			public const int DBG_INFO = 16;

			public const int DBG_METHODENTRY = 32;

			public const int DBG_METHODEXIT = 64;

			public const int DBG_UINFO = 128;

			public const long LOG_LOGGER_UNKSEV = -193920775103866L;

			public const long LOG_LOGGER_BADLR = -196670482640255L;

			public const long LOG_FATAL = -215071858178937L;

			public const long LOG_MIN_TMFAIL = 1198397518584002L;

			public const long DEBUG_CONSTRUCT = -157801339138874L;

			public const long DEBUG_EXCEPTION = -175584356845707L;

			public const long DEBUG_OBJ_IV = -158565089105755L;

			public const long DEBUG_LOCAL = -174425605715460L;

			public const long DEBUG_INFO = -153415734321212L;

			public const long DEBUG_METHODENTRY = -165922073994779L;

			public const long DEBUG_METHODEXIT = -142394261359015L;

			public const long DEBUG_UINFO = -172628506547309L;
		}
	}
}
