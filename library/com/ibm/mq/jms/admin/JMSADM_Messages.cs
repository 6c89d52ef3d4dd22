/*
 * Collects the admin component's message identifiers as string constants in a class that cannot be
 * instantiated. Each identifier is "JMSADM" followed by four digits, and no value repeats. Most
 * fall in the 4000 to 4142 range, with a few in the 1000s and one in the 5000s. The only code that
 * runs is trace output in the two constructors.
 */
using java.lang;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Sealed, with a private constructor, so its members can only be reached statically.
	/// </summary>
	public sealed class JMSADM_Messages : Object
	{
		/// <summary>
		/// Internal and separate from the message identifiers; it is never emitted by the code
		/// here.
		/// </summary>
		internal const string sccsid = "@(#) com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/JMSADM_Messages.java, jmscc.admin, k000  1.5 07/07/02 20:40:06";
		/// <summary>
		/// Being C# const fields, these values are copied into the callers at compile time, so
		/// changing one requires recompiling any other assembly that reads it.
		/// </summary>
		public const string MQJMS_ADMIN_START = "JMSADM4000";
		public const string MQJMS_ADMIN_STOP = "JMSADM4001";
		public const string MQJMS_ADMIN_INIT = "JMSADM4002";
		public const string MQJMS_ADMIN_DONE = "JMSADM4003";
		public const string MQJMS_ADMIN_INITCTX = "JMSADM4007";
		public const string MQJMS_ADMIN_ERROR = "JMSADM4008";
		public const string MQJMS_ADMIN_CTX_NOT_EMPTY = "JMSADM4009";
		public const string MQJMS_ADMIN_TRANS_TYPE = "JMSADM4053";
		public const string MQJMS_ADMIN_WELCOME_CLI = "JMSADM4085";
		public const string MQJMS_ADMIN_ERROR_CMD = "JMSADM4086";
		public const string MQJMS_ADMIN_UNKNOWN_CMD = "JMSADM4087";
		public const string MQJMS_ADMIN_CONTENTS_OF = "JMSADM4089";
		public const string MQJMS_ADMIN_ICF_ID = "JMSADM4094";
		public const string MQJMS_ADMIN_PURL_ID = "JMSADM4095";
		public const string MQJMS_ADMIN_BND_NONADMIN = "JMSADM4096";
		public const string MQJMS_ADMIN_CTX_NOTFND = "JMSADM4097";
		public const string MQJMS_ADMIN_OBJ_S = "JMSADM4098";
		public const string MQJMS_ADMIN_CTX_S = "JMSADM4099";
		public const string MQJMS_ADMIN_BND_S = "JMSADM4100";
		public const string MQJMS_ADMIN_ADMINISTERED = "JMSADM4101";
		public const string MQJMS_ADMIN_OBJ_INACTIVE = "JMSADM4104";
		public const string MQJMS_ADMIN_CONF_MISSING = "JMSADM4105";
		public const string MQJMS_ADMIN_NON_MQJMS = "JMSADM4106";
		public const string MQJMS_ADMIN_JNDI_INITFAIL = "JMSADM4110";
		public const string MQJMS_ADMIN_NEW_CTX_FAIL = "JMSADM4111";
		public const string MQJMS_ADMIN_VAL_OBJ_FAIL = "JMSADM4112";
		public const string MQJMS_ADMIN_BIND_FAIL = "JMSADM4113";
		public const string MQJMS_ADMIN_INVALID_NAME = "JMSADM4115";
		public const string MQJMS_ADMIN_FOR_MORE_INFO = "JMSADM4116";
		/// <summary>
		/// The name lacks the ADMIN_ part its neighbours carry, but the value sits in the same 41xx
		/// sequence; code refers to it by this exact name.
		/// </summary>
		public const string MQJMS_NAME_NOT_RESOLVED = "JMSADM4117";
		public const string MQJMS_ADMIN_SYN_ERR = "JMSADM4120";
		public const string MQJMS_ADMIN_CNT_OPEN_CFG = "JMSADM4121";
		public const string MQJMS_ADMIN_MV_SEMIFAIL = "JMSADM4122";
		public const string MQJMS_ADMIN_LEXERR = "JMSADM4123";
		public const string MQJMS_ADMIN_PROPVAL_NULL = "JMSADM4124";
		public const string MQJMS_ADMIN_INV_PROP = "JMSADM4125";
		public const string MQJMS_ADMIN_INV_PROP_CTX = "JMSADM4127";
		public const string MQJMS_ADMIN_INV_PROP_VAL = "JMSADM4128";
		public const string MQJMS_ADMIN_PROP_UNK = "JMSADM4129";
		public const string MQJMS_ADMIN_CTX_NOTFNDU = "JMSADM4130";
		public const string MQJMS_ADMIN_OBJTYPE_MISMATCH = "JMSADM4131";
		public const string MQJMS_ADMIN_CLASH_CLIENT = "JMSADM4132";
		public const string MQJMS_ADMIN_CLASH_EXITINIT = "JMSADM4133";
		public const string MQJMS_ADMIN_USERDN = "JMSADM4134";
		public const string MQJMS_ADMIN_USERPW = "JMSADM4135";
		public const string MQJMS_ADMIN_WS_INST = "JMSADM4137";
		public const string MQJMS_ADMIN_INVALID_AUTH_TYPE = "JMSADM4139";
		public const string MQJMS_ADMIN_CONVERT_CIPHER = "JMSADM4140";
		public const string MQJMS_ADMIN_ICF_NOT_FOUND = "JMSADM4142";
		/// <summary>
		/// Identifiers from here down leave the 4xxx range and are not in numeric order: 1016,
		/// 1059, 1003, then 5003.
		/// </summary>
		public const string MQJMS_E_INTERNAL_ERROR = "JMSADM1016";
		public const string MQJMS_E_NO_UTF8 = "JMSADM1059";
		public const string MQJMS_PRODUCT_COPYRIGHT = "JMSADM1003";
		public const string MQJMS_UTIL_IGNOREUNK = "JMSADM5003";

		/// <summary>
		/// Only traces entry and exit, and nothing in this class calls it.
		/// </summary>
		private JMSADM_Messages()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.JMSADM_Messages", "<init>()");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.JMSADM_Messages", "<init>()");
		}

		/// <summary>
		/// Reading a const field does not trigger a static constructor in C#, so this trace record
		/// appears only if the type is initialised some other way, and only while tracing is on.
		/// </summary>
		static JMSADM_Messages()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.JMSADM_Messages", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/JMSADM_Messages.java");
		}
	}
}
