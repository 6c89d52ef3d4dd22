/*
 * Holds the catalogue ids of AMS messages as string constants and routes log requests to the
 * common services log. Every log call ends in the four-argument log, the only member that reaches
 * Log.log; the three-argument form supplies an empty insert map, and logException turns an
 * exception into a single insert under nl. There is no state, and the private constructor means
 * the class is used only through its static members.
 */
using System;

namespace com.ibm.mq.ese.nls
{
	/// <summary>
	/// The message ids of the AMS messages, and writing them to the log. An id names its message
	/// in the NLS services; with no catalogue holding the id, a message reads as the id followed
	/// by its inserts.
	/// </summary>
	public class AmsErrorMessages : java.lang.Object
	{
		/// <summary>
		/// In this group each value is the same text as the constant's name.
		/// </summary>
		public const string AMS_CANT_LOAD_CERTIFICATE = "AMS_CANT_LOAD_CERTIFICATE";
		public const string AMS_CANT_LOAD_PRIVATE_KEY = "AMS_CANT_LOAD_PRIVATE_KEY";
		public const string AMS_DECIPHER_KEY_FAILED = "AMS_DECIPHER_KEY_FAILED";
		public const string AMS_ENCRYPTION_RECIPIENT_CERT_MISSING = "AMS_ENCRYPTION_RECIPIENT_CERT_MISSING";
		public const string AMS_E_CANT_DETERMINE_DLQ = "AMS_E_CANT_DETERMINE_DLQ";
		public const string AMS_E_DMQPQI_FAILED = "AMS_E_DMQPQI_FAILED";
		public const string AMS_E_INT_RESOLVED_SELF = "AMS_E_INT_RESOLVED_SELF";
		public const string AMS_E_MQ_CALL_FAILED_SP1 = "AMS_E_MQ_CALL_FAILED_SP1";
		public const string AMS_E_MQ_OPEN_FAILED = "AMS_E_MQ_OPEN_FAILED";
		public const string AMS_E_UNSUPPORTED_ENCODING = "AMS_E_UNSUPPORTED_ENCODING";
		public const string AMS_INVALID_RECIPIENT_CERTIFICATE = "AMS_INVALID_RECIPIENT_CERTIFICATE";
		public const string AMS_INVALID_SENDER_CERTIFICATE = "AMS_INVALID_SENDER_CERTIFICATE";
		public const string AMS_I_COULD_NOT_PUT_Q = "AMS_I_COULD_NOT_PUT_Q";
		public const string AMS_I_SUCC_PUT_Q = "AMS_I_SUCC_PUT_Q";
		public const string AMS_MESSAGE_PROTECTION_FAILED = "AMS_MESSAGE_PROTECTION_FAILED";
		public const string AMS_MESSAGE_UNPROTECTION_FAILED = "AMS_MESSAGE_UNPROTECTION_FAILED";
		public const string AMS_SIGNATURE_ALG_MISMATCH = "AMS_SIGNATURE_ALG_MISMATCH";
		public const string AMS_SIGN_FAILED = "AMS_SIGN_FAILED";
		public const string AMS_UNSUPPORTED_ENCRYPTION_ALG = "AMS_UNSUPPORTED_ENCRYPTION_ALG";
		public const string AMS_UNSUPPORTED_ENCRYPTION_STRENGTH = "AMS_UNSUPPORTED_ENCRYPTION_STRENGTH";
		public const string AMS_UNSUPPORTED_SIGNATURE_ALG = "AMS_UNSUPPORTED_SIGNATURE_ALG";
		public const string AMS_VERIFY_SIGNATURE_FAILED = "AMS_VERIFY_SIGNATURE_FAILED";
		public const string AMS_W_COULD_NOT_CLOSE_Q = "AMS_W_COULD_NOT_CLOSE_Q";
		public const string CANNOT_FIND_TRUST_CERT = "CANNOT_FIND_TRUST_CERT";
		public const string CANNOT_LOAD_CRL = "CANNOT_LOAD_CRL";
		public const string INCOMPATIBLE_SUBJECT_NAME_FORMAT = "INCOMPATIBLE_SUBJECT_NAME_FORMAT";
		public const string INVALID_PROTECTION_PUT = "INVALID_PROTECTION_PUT";
		public const string PKI_LDAP_CONNECTION_FAILED = "PKI_LDAP_CONNECTION_FAILED";
		public const string POST_MORTEM_NO_Q_INFO = "POST_MORTEM_NO_Q_INFO";
		public const string QMGR_NOT_FOUND = "QMGR_NOT_FOUND";
		public const string UNRECOGNISED_OBJ_HANDLE = "UNRECOGNISED_OBJ_HANDLE";
		public const string UNSUPPORTED_CHARSET_EXCEPTION = "UNSUPPORTED_CHARSET_EXCEPTION";
		/// <summary>
		/// From here the values are short AMS_ keys; several constants with spelled-out names also
		/// take such a key, so the value, not the name, is what the catalogue is looked up by.
		/// </summary>
		public const string nl = "AMS_nl";
		public const string nm = "AMS_nm";
		public const string nn = "AMS_nn";
		public const string no = "AMS_no";
		/// <summary>
		/// For example MESSAGE_CCSID_ZERO logs under AMS_np, not under its own name.
		/// </summary>
		public const string MESSAGE_CCSID_ZERO = "AMS_np";
		public const string KEYSTORE_PROTECTOR_USAGE = "AMS_nq";
		public const string nt = "AMS_nt";
		public const string nu = "AMS_nu";
		public const string nx = "AMS_nx";
		public const string nz = "AMS_nz";
		public const string oa = "AMS_oa";
		public const string ob = "AMS_ob";
		public const string oc = "AMS_oc";
		public const string KEYSTORE_LOAD_FAILED = "AMS_of";
		public const string og = "AMS_og";
		public const string oh = "AMS_oh";
		public const string RECIPIENT_CERTIFICATES_MISSING = "AMS_oi";
		public const string oj = "AMS_oj";
		public const string ok = "AMS_ok";
		public const string ol = "AMS_ol";
		public const string oo = "AMS_oo";
		public const string oq = "AMS_oq";
		public const string ot = "AMS_ot";
		public const string NON_ASCII_PASSWORD = "AMS_ou";
		public const string DUPLICATE_CONFIG_KEY = "AMS_oy";
		public const string pa = "AMS_pa";
		public const string pl = "AMS_pl";
		public const string SENDER_DN_MISSING = "AMS_pn";
		public const string qo = "AMS_qo";
		public const string qq = "AMS_qq";
		public const string qy = "AMS_qy";
		public const string ra = "AMS_ra";
		public const string rb = "AMS_rb";
		public const string rf = "AMS_rf";
		public const string rh = "AMS_rh";
		public const string ri = "AMS_ri";
		public const string rj = "AMS_rj";
		public const string rk = "AMS_rk";
		public const string rl = "AMS_rl";
		public const string rn = "AMS_rn";
		public const string ro = "AMS_ro";
		/// <summary>
		/// A literal copy of a constant's name would look up a different id for constants like this
		/// one.
		/// </summary>
		public const string CONVERTED_MSG_TOO_BIG = "AMS_rp";

		/// <summary>
		/// Private: no instances; all members are static.
		/// </summary>
		private AmsErrorMessages()
		{
		}

		/// <summary>Writes the message to the log, as logged by the class and method named.</summary>
		public static void log(string className, string methodSignature, string messageId)
		{
			// Passes an empty insert map, so one code path serves messages with and without
			// inserts.
			log(className, methodSignature, messageId, new java.util.HashMap());
		}

		public static void log(string className, string methodSignature, string messageId, java.util.HashMap inserts)
		{
			// Class and method names go through unchanged, so the log shows the caller named here,
			// not this class.
			com.ibm.msg.client.commonservices.Log.Log.log(className, methodSignature, messageId, inserts);
		}

		/// <summary>Writes an exception to the log: its message under the id for exceptions (nl).</summary>
		public static void logException(string className, string methodSignature, Exception exception)
		{
			java.util.HashMap inserts = new java.util.HashMap();
			// Throwable's toString gives the class name and, when set, the message; a null
			// exception gives a null insert instead of failing.
			inserts.put("AMS_INSERT_ERROR_MESSAGE", (exception == null) ? null : java.lang.Throwable.instancehelper_toString(exception));
			// Logged under nl whatever the exception's type, so all exceptions share one message
			// id.
			log(className, methodSignature, nl, inserts);
		}
	}
}
