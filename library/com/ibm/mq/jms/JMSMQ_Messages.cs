/*
 * Collects symbolic names for message keys as public string constants and has no instance state or
 * behaviour of its own. Every key is the NAMESPACE text "JMSMQ" followed by four digits, and the
 * numbers fall into bands: 0000–0012, 1002–1123, a single 3043, and 5000–5115. These are C# const
 * fields, so their values are copied into any calling assembly at compile time, and changing one
 * needs those callers rebuilt to take effect. The static constructor only writes the class's SCCS
 * identifier to trace.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jms
{
	public class JMSMQ_Messages : java.lang.Object
	{
		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Prefix shared by every key below; the keys spell it out in full rather than being built
		/// from this constant.
		/// </summary>
		public const String NAMESPACE = "JMSMQ";

		/// <summary>
		/// Constants are not ordered by number; for example, this 1046 key is followed by 1003 and
		/// 1002, so search by value before adding a key to avoid reusing a number.
		/// </summary>
		public const String MQJMS_E_BAD_CCSID = "JMSMQ1046";

		public const String MQJMS_PRODUCT_COPYRIGHT = "JMSMQ1003";

		public const String MQJMS_PRODUCT_NAME = "JMSMQ1002";

		/// <summary>
		/// The only key in the 3000 band in this class.
		/// </summary>
		public const String MQJMS_E_CLEANUP_REP_BAD_LEVEL = "JMSMQ3043";

		/// <summary>
		/// The UTIL keys from here cover 5000–5038 with no gap but are listed out of order, with
		/// 5058, 5064–5068 and 5073–5077 mixed in among them.
		/// </summary>
		public const String MQJMS_UTIL_CONNCLOSE = "JMSMQ5032";

		public const String MQJMS_UTIL_CONNCREATE = "JMSMQ5010";

		public const String MQJMS_UTIL_EXCCAUGHT = "JMSMQ5034";

		public const String MQJMS_UTIL_EXCMSGFAIL = "JMSMQ5021";

		public const String MQJMS_UTIL_IGNOREICF = "JMSMQ5002";

		public const String MQJMS_UTIL_IGNOREUNK = "JMSMQ5003";

		public const String MQJMS_UTIL_IGNOREURL = "JMSMQ5001";

		public const String MQJMS_UTIL_INITCTXFAIL = "JMSMQ5006";

		public const String MQJMS_UTIL_IVTFINISH = "JMSMQ5035";

		public const String MQJMS_UTIL_IVTNAME = "JMSMQ5000";

		public const String MQJMS_UTIL_IVTOK = "JMSMQ5033";

		public const String MQJMS_UTIL_MSGCREATE = "JMSMQ5017";

		public const String MQJMS_UTIL_MSGDIFF = "JMSMQ5024";

		public const String MQJMS_UTIL_MSGEQUALS = "JMSMQ5023";

		public const String MQJMS_UTIL_MSGFAIL = "JMSMQ5020";

		public const String MQJMS_UTIL_MSGGET = "JMSMQ5019";

		public const String MQJMS_UTIL_MSGGOT = "JMSMQ5022";

		public const String MQJMS_UTIL_MSGNOTTEXT = "JMSMQ5027";

		public const String MQJMS_UTIL_MSGORIG = "JMSMQ5025";

		public const String MQJMS_UTIL_MSGREPLY = "JMSMQ5026";

		public const String MQJMS_UTIL_MSGSEND = "JMSMQ5018";

		public const String MQJMS_UTIL_MSGTYPE = "JMSMQ5028";

		public const String MQJMS_UTIL_NO_CLASS = "JMSMQ5037";

		public const String MQJMS_UTIL_NO_JNDI_PROV = "JMSMQ5038";

		public const String MQJMS_UTIL_NO_PARAM_VALUE = "JMSMQ5036";

		/// <summary>
		/// 5064 sits between the 5063 and 5065 keys defined further down, so the 5000 band has no
		/// gap from 5000 to 5086.
		/// </summary>
		public const String MQJMS_UTIL_PORT_NOT_NUMBER = "JMSMQ5064";

		public const String MQJMS_UTIL_PS_LINKED_E = "JMSMQ5058";

		public const String MQJMS_UTIL_QCFCREATE = "JMSMQ5007";

		public const String MQJMS_UTIL_QCFFAIL = "JMSMQ5009";

		public const String MQJMS_UTIL_QCFGET = "JMSMQ5008";

		public const String MQJMS_UTIL_QCREATE = "JMSMQ5012";

		public const String MQJMS_UTIL_QFAIL = "JMSMQ5014";

		public const String MQJMS_UTIL_QGET = "JMSMQ5013";

		public const String MQJMS_UTIL_QRCLOSE = "JMSMQ5029";

		public const String MQJMS_UTIL_QRCREATE = "JMSMQ5016";

		public const String MQJMS_UTIL_QSCLOSE = "JMSMQ5030";

		public const String MQJMS_UTIL_QSCREATE = "JMSMQ5015";

		public const String MQJMS_UTIL_SESSCLOSE = "JMSMQ5031";

		public const String MQJMS_UTIL_SESSCREATE = "JMSMQ5011";

		/// <summary>
		/// 5073–5077 come after the usage-line keys 5065–5068 and the PS usage keys 5069–5072 in
		/// numbering, though they are declared earlier.
		/// </summary>
		public const String MQJMS_UTIL_SYNC_SESSCREATE = "JMSMQ5073";

		public const String MQJMS_UTIL_ASYNC_SESSCREATE = "JMSMQ5074";

		public const String MQJMS_UTIL_START_CONN = "JMSMQ5075";

		public const String MQJMS_UTIL_ONMESSAGE = "JMSMQ5076";

		public const String MQJMS_UTIL_MSGLISETNER_SET = "JMSMQ5077";

		public const String MQJMS_UTIL_SPECIFYURL = "JMSMQ5004";

		public const String MQJMS_UTIL_USAGE_INTRO = "JMSMQ5065";

		public const String MQJMS_UTIL_USAGE_LINE1 = "JMSMQ5066";

		public const String MQJMS_UTIL_USAGE_LINE2 = "JMSMQ5067";

		public const String MQJMS_UTIL_USAGE_LINE3 = "JMSMQ5068";

		public const String MQJMS_UTIL_USINGADMINOBJ = "JMSMQ5005";

		public const String MQJMS_UTIL_PS_NAME = "JMSMQ5039";

		/// <summary>
		/// The MQJMS_EX keys take 5100–5113 in order, and the two after them end the band at 5115;
		/// no constant here uses 5087–5089 or 5095–5099.
		/// </summary>
		public const String MQJMS_EX_MESSAGE = "JMSMQ5100";

		public const String MQJMS_EX_CLASS = "JMSMQ5101";

		public const String MQJMS_EX_STACK = "JMSMQ5102";

		public const String MQJMS_EX_LINKED = "JMSMQ5103";

		public const String MQJMS_EX_ERROR_CODE = "JMSMQ5104";

		public const String MQJMS_EX_EXPLANATION = "JMSMQ5105";

		public const String MQJMS_EX_USER_ACTION = "JMSMQ5106";

		public const String MQJMS_EX_COMPLETION_CODE = "JMSMQ5107";

		public const String MQJMS_EX_REASON_CODE = "JMSMQ5108";

		public const String MQJMS_EX_LOG_MESSAGE = "JMSMQ5109";

		public const String MQJMS_EX_LOG_EXPLANATION = "JMSMQ5110";

		public const String MQJMS_EX_LOG_SEVERITY = "JMSMQ5111";

		public const String MQJMS_EX_LOG_SUMMARY = "JMSMQ5112";

		public const String MQJMS_EX_USER_RESPONCE = "JMSMQ5113";

		public const String MQJMS_CLASS_RUNNING_FROM = "JMSMQ5114";

		public const String MQJMS_CANT_SET_QCF_PROPS = "JMSMQ5115";

		/// <summary>
		/// PS keys run 5040–5057 and 5059–5063 in order, with 5058 defined earlier as
		/// MQJMS_UTIL_PS_LINKED_E and 5039 as MQJMS_UTIL_PS_NAME.
		/// </summary>
		public const String MQJMS_UTIL_PS_RETREIVE_TCF = "JMSMQ5040";

		public const String MQJMS_UTIL_PS_NO_TCF = "JMSMQ5041";

		public const String MQJMS_UTIL_PS_RETRIEVE_TOPIC = "JMSMQ5042";

		public const String MQJMS_UTIL_PS_NO_TOPIC = "JMSMQ5043";

		public const String MQJMS_UTIL_PS_CREATE_TCF = "JMSMQ5044";

		public const String MQJMS_UTIL_PS_CREATE_TCF_FAILED = "JMSMQ5045";

		public const String MQJMS_UTIL_PS_CREATE_TOPIC = "JMSMQ5046";

		public const String MQJMS_UTIL_PS_CREATE_TOPIC_FAILED = "JMSMQ5047";

		public const String MQJMS_UTIL_PS_CREATE_PUB = "JMSMQ5048";

		public const String MQJMS_UTIL_PS_CREATE_SUB = "JMSMQ5049";

		public const String MQJMS_UTIL_PS_ADD_TXT = "JMSMQ5050";

		public const String MQJMS_UTIL_PS_PUB_MSG = "JMSMQ5051";

		public const String MQJMS_UTIL_PS_WAITING = "JMSMQ5052";

		public const String MQJMS_UTIL_PS_NO_BROKER = "JMSMQ5053";

		public const String MQJMS_UTIL_PS_NO_MSG = "JMSMQ5054";

		public const String MQJMS_UTIL_PS_FAILED = "JMSMQ5055";

		public const String MQJMS_UTIL_PS_CLOSE_SUB = "JMSMQ5056";

		public const String MQJMS_UTIL_PS_CLOSE_PUB = "JMSMQ5057";

		public const String MQJMS_UTIL_PS_FINISHED = "JMSMQ5059";

		public const String MQJMS_UTIL_PS_NO_QM = "JMSMQ5060";

		public const String MQJMS_UTIL_PS_NO_BRK_Q = "JMSMQ5061";

		public const String MQJMS_UTIL_PS_INSTALL_BRK = "JMSMQ5062";

		public const String MQJMS_UTIL_PS_BIR_EXCPTN = "JMSMQ5063";

		public const String MQJMS_UTIL_PS_USAGE_INTRO = "JMSMQ5069";

		public const String MQJMS_UTIL_PS_USAGE_LINE1 = "JMSMQ5070";

		public const String MQJMS_UTIL_PS_USAGE_LINE2 = "JMSMQ5071";

		public const String MQJMS_UTIL_PS_USAGE_LINE3 = "JMSMQ5072";

		/// <summary>
		/// CLEANUP keys take 5078–5086 in order and then jump to 5090 and 5091; the three general
		/// keys after them continue at 5092–5094.
		/// </summary>
		public const String MQJMS_UTIL_CLEANUP_CLIENT_NOT_SET = "JMSMQ5078";

		public const String MQJMS_UTIL_CLEANUP_NAME = "JMSMQ5079";

		public const String MQJMS_UTIL_CLEANUP_USAGE_INTRO = "JMSMQ5080";

		public const String MQJMS_UTIL_CLEANUP_USAGE_LINE1 = "JMSMQ5081";

		public const String MQJMS_UTIL_CLEANUP_USAGE_LINE2 = "JMSMQ5082";

		public const String MQJMS_UTIL_CLEANUP_USAGE_LINE3 = "JMSMQ5083";

		public const String MQJMS_UTIL_CLEANUP_COMPLETE = "JMSMQ5084";

		public const String MQJMS_UTIL_CLEANUP_EXCEPTION = "JMSMQ5085";

		public const String MQJMS_UTIL_CLEANUP_LINKED = "JMSMQ5086";

		public const String MQJMS_UTIL_CLEANUP_NO_LEVEL = "JMSMQ5090";

		public const String MQJMS_UTIL_CLEANUP_NO_HOSTNAME = "JMSMQ5091";

		public const String MQJMS_UTIL_NON_NUMERIC = "JMSMQ5092";

		public const String MQJMS_UTIL_UNREC_PARAM = "JMSMQ5093";

		public const String MQJMS_UTIL_NO_ARGUMENT = "JMSMQ5094";

		/// <summary>
		/// From here to the end the keys go back to the 0000 and 1000 bands, and each number is
		/// used once in this class.
		/// </summary>
		public const String MQJMS_EXCEPTION_BAD_VALUE = "JMSMQ1006";

		public const String MQJMS_E_INVALID_MESSAGE_REFERENCE = "JMSMQ1096";

		public const String MQJMS_INVALID_DOMAIN_SPECIFIC = "JMSMQ1112";

		public const String MQJMS_DESTINATION_NAME_UNSET = "JMSMQ1113";

		/// <summary>
		/// This key, MQJMS_CANNOT_SET_VERSION and MQJMS_EXCEPTION_ILLEGAL_STATE are the only keys
		/// below 1000; they keep leading zeros, so every key is five letters plus four digits.
		/// </summary>
		public const String MQJMS_INVALID_DESTINATION = "JMSMQ0003";

		public const String MQJMS_INTERNAL_METHOD = "JMSMQ1114";

		public const String MQJMS_CANNOT_SET_VERSION = "JMSMQ0012";

		public const String MQJMS_EXCEPTION_ILLEGAL_STATE = "JMSMQ0000";

		public const String MQJMS_NO_COMPONENTS_FOUND = "JMSMQ1115";

		public const String MQJMS_BAD_CLEANUP_PROVIDER_VERSION = "JMSMQ1120";

		public const String MQJMS_META_DATA_WRONGLY_CREATED = "JMSMQ1121";

		public const String MQJMS_ASSUME_CLIENT_INSTALLATION = "JMSMQ1123";


		/// <summary>
		/// Public parameterless constructor with nothing to set up, because the class holds only
		/// constants.
		/// </summary>
		[LineNumberTable(32)]
		public JMSMQ_Messages()
		{
		}


		/// <summary>
		/// Runs once per type before its first use; reading a const field does not trigger it,
		/// because const values are compiled into the caller.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 176, 103, 155
		})]
		static JMSMQ_Messages()
		{
			// The SCCS identifier is written inline in this call, and this trace record is the
			// class's only runtime behaviour.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.JMSMQ_Messages", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/JMSMQ_Messages.java");
			}
		}
	}
}
