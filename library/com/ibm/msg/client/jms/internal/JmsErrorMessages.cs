/*
 * Holds the message keys for this client's error and informational texts, each a string constant
 * made of the prefix JMSCC and four digits, and turns a key plus insert values into text by
 * passing both to NLSServices.getMessage. Beyond that lookup, the class only traces. getMessage
 * wraps the call in trace entry and exit records, and the static constructor writes the sccsid
 * value to trace once, when the class is first initialized. The class registers no catalogue
 * itself; the static constructor of JmsErrorUtils adds the catalogue for the JMSCC prefix, and
 * nothing here triggers that constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.jms.@internal
{
	/// <summary>
	/// Only the static members carry behaviour; the public constructor is empty, so instances hold
	/// no state.
	/// </summary>
	public class JmsErrorMessages : java.lang.Object
	{
		/// <summary>
		/// No member of this class reads this constant.
		/// </summary>
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Read only by the static constructor, which writes it to trace.
		/// </summary>
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsErrorMessages.java";

		/// <summary>
		/// Equals the prefix of every key in this class and the catalogue prefix that JmsErrorUtils
		/// registers; nothing in this class reads this field.
		/// </summary>
		public const string NAMESPACE = "JMSCC";

		/// <summary>
		/// Keys are public const strings, so callers in other assemblies compile the literal into
		/// their own code; changing a value here reaches them only after they are rebuilt. Each key
		/// in this class is distinct, and the numbers are not contiguous: gaps such as 0006 and
		/// 0009 have no constant.
		/// </summary>
		public const string INITIALIZATION_ERROR = "JMSCC0001";

		public const string INVALID_CLIENTID = "JMSCC0002";

		public const string INVALID_DESTINATION_VALUE = "JMSCC0003";

		public const string RECEIVE_ON_A_STOPPED_CONNECTION = "JMSCC0004";

		public const string INVALID_VALUE = "JMSCC0005";

		public const string EXCEPTION_RECEIVED = "JMSCC0007";

		public const string CONNECTION_CLOSED = "JMSCC0008";

		public const string MGD_ENV = "JMSCC0011";

		public const string INVALID_OP_FOR_NONTRANS_SESSION = "JMSCC0014";

		public const string SESSION_CLOSED = "JMSCC0020";

		public const string INVALID_OP_FOR_TRANS_SESSION = "JMSCC0021";

		public const string PRODUCER_CLOSED = "JMSCC0026";

		public const string NO_DEST_SPECIFIED_ON_SEND = "JMSCC0029";

		public const string DEST_SPECIFIED_ON_SEND = "JMSCC0030";

		public const string CONSUMER_CLOSED = "JMSCC0032";

		public const string ASYNC_IN_PROGRESS = "JMSCC0033";

		public const string ASYNC_ASF_INCONSISTENT_STATE = "JMSCC0034";

		public const string ML_THREW_EXCPTN = "JMSCC0037";

		public const string INVALID_OBJECT_TYPE = "JMSCC0039";

		public const string INBOUND_MSG_ERROR = "JMSCC0040";

		public const string INVALID_TYPE_CONVERSION = "JMSCC0041";

		public const string FIELD_NOT_SET = "JMSCC0042";

		public const string INVALID_FIELD_NAME = "JMSCC0043";

		public const string READ_ONLY_MESSAGE_BODY = "JMSCC0044";

		public const string READ_ONLY_MESSAGE_PROPERTY = "JMSCC0045";

		public const string WRITE_ONLY_MESSAGE_BODY = "JMSCC0046";

		public const string MSG_CREATE_FAILED = "JMSCC0048";

		public const string INVALID_PROPNAME = "JMSCC0049";

		public const string RESERVED_PROPNAME = "JMSCC0050";

		public const string JMS_IBM_INVALID_TYPE = "JMSCC0051";

		public const string SERIALIZATION_EXCEPTION = "JMSCC0052";

		public const string DESERIALIZATION_EXCEPTION = "JMSCC0053";

		public const string NO_MESSAGE_AVAILABLE = "JMSCC0054";

		public const string BROWSER_CLOSED = "JMSCC0055";

		public const string NULL_BUFFER = "JMSCC0059";

		public const string END_STREAM = "JMSCC0060";

		public const string INCOMPLETE_BYTE_ARRAY = "JMSCC0061";

		public const string NULL_CHAR = "JMSCC0062";

		public const string BAD_ENCODING = "JMSCC0063";

		public const string DATA_STREAM_PROBLEM = "JMSCC0064";

		public const string END_BYTESMESSAGE = "JMSCC0065";

		public const string UTF8_CONV = "JMSCC0066";

		public const string WRITE_PROBLEM = "JMSCC0067";

		public const string INVALID_TYPE_CONVERSION_ON_SET = "JMSCC0068";

		public const string INVALID_VALUE_CONVERSION_ON_SET = "JMSCC0069";

		public const string MESSAGE_PROPERTY_SET_FAIL = "JMSCC0070";

		public const string BAD_OBJECT = "JMSCC0083";

		public const string PROPERTY_NOT_SET = "JMSCC0084";

		public const string DESTINATION_NOT_SPECIFIED = "JMSCC0085";

		public const string INVALID_BATCH_SIZE = "JMSCC0086";

		public const string SESSIONPOOL_NOT_SPECIFIED = "JMSCC0087";

		public const string NO_SESSION_AVAILABLE = "JMSCC0088";

		public const string INVALID_SESSION = "JMSCC0089";

		public const string UNABLE_TO_LOAD_PROVIDER_FACTORY = "JMSCC0091";

		public const string INVALID_CONNECTION_TYPE = "JMSCC0092";

		public const string INVALID_DEST_FOR_DURABLE = "JMSCC0093";

		public const string CONN_BROWSER_CLOSED = "JMSCC0094";

		public const string INVALID_DEST_NAME = "JMSCC0095";

		public const string BAD_ACKMODE = "JMSCC0097";

		public const string NULL_MESSAGE = "JMSCC0098";

		public const string BAD_DESTINATION = "JMSCC0099";

		public const string NULL_SUBSCRIPTION_NAME = "JMSCC0100";

		public const string NULL_CLIENTID = "JMSCC0101";

		public const string INVALID_MESSAGE_PROPNAME = "JMSCC0102";

		public const string NULL_OBJECT = "JMSCC0103";

		public const string INVALID_MESSAGE_TYPE_CONVERSION = "JMSCC0105";

		public const string NO_XA_RESOURCE = "JMSCC0106";

		public const string BAD_TIMEOUT = "JMSCC0107";

		public const string NO_ASF_MESSAGE = "JMSCC0108";

		public const string MDB_THREW_EXCEPTION = "JMSCC0109";

		public const string EXCEPTION_DELIVERING_TO_MDB = "JMSCC0110";

		/// <summary>
		/// From here on the keys fall in the 1000, 3000 and 4000 ranges instead of the 0000 range
		/// above.
		/// </summary>
		public const string EXCEPTION_LISTENER_EXCEPTION_THROWN = "JMSCC1026";

		public const string EXCEPTION_LISTENER_FAILED = "JMSCC1027";

		public const string MQJMS_E_NOT_ALLOWED_WITH_XA = "JMSCC1069";

		public const string BATCH_SIZE = "JMSCC1083";

		public const string NULL_POOL = "JMSCC1084";

		public const string NULL_PARAMETER = "JMSCC1093";

		public const string INVALID_QUANTITY_HINT = "JMSCC1094";

		public const string INVALID_MESSAGE_REFERENCE = "JMSCC1096";

		public const string INVALID_DOMAIN_SPECIFIC_OPERATION = "JMSCC1112";

		public const string TEMP_QUEUE_DEST_INUSE = "JMSCC3002";

		public const string INVALID_USE_OF_TEMP_DEST = "JMSCC3003";

		public const string TEMP_DEST_DELETED = "JMSCC3019";

		public const string TEMP_TOPIC_DEST_INUSE = "JMSCC3025";

		public const string CLIENTID_FIXED = "JMSCC3031";

		public const string CLIENTID_NO_RESET = "JMSCC3032";

		public const string CLOSE_IN_MSG_LISTENER = "JMSCC3033";

		public const string IGNORE_EX_NO_EXPT_LSTNR = "JMSCC3034";

		public const string EX_TYPE_NOT_REQUIRED_FOR_EXPT_LSTNR = "JMSCC3035";

		public const string EXPT_LSTNR_FIRED = "JMSCC3036";

		public const string MQJMS_PS_NULL_NAME = "JMSCC3039";

		public const string MQJMS_METADATA_READ_ONLY = "JMSCC3040";

		public const string MQJMS_BATCH_PROPERTY_VALIDATION_FAIL = "JMSCC3041";

		/// <summary>
		/// Declared ahead of MQJMS_VERSION although its number is higher, so declaration order is
		/// not numeric order.
		/// </summary>
		public const string MQJMS_XA_CAPABILITY_NOT_SUPPORTED = "JMSCC4001";

		public const string MQJMS_VERSION = "JMSCC3042";

		/// <summary>
		/// Returns whatever NLSServices.getMessage yields for key and inserts, unchanged, and adds
		/// no checks, so a null key or inserts array is passed straight through. For example,
		/// getMessage(INVALID_CLIENTID, new object[] { "x" }) looks up JMSCC0002 with the single
		/// insert "x". NoInlining keeps the method out of JIT inlining, so it remains its own
		/// frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getMessage(string key, object[] inserts)
		{
			// Trace.isOn is tested before the argument array is built, so nothing is allocated for
			// tracing when tracing is off.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.JmsErrorMessages", "getMessage(String,Object [ ])", new object[]
				{
					key,
					inserts
				});
			}
			string result = com.ibm.msg.client.commonservices.nls.NLSServices.getMessage(key, inserts);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The exit record carries the resulting text and uses the same class and signature
				// strings as the entry record, so the two records pair up.
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.JmsErrorMessages", "getMessage(String,Object [ ])", result);
			}
			return result;
		}

		/// <summary>
		/// Runs once, before the first use of the class. It only traces the sccsid, so if tracing
		/// is off at that moment nothing is recorded, and the record is not written later.
		/// </summary>
		static JmsErrorMessages()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsErrorMessages", "static", "SCCS id", JmsErrorMessages.sccsid);
			}
		}

		/// <summary>
		/// Empty; the class keeps no instance state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JmsErrorMessages()
		{
		}
	}
}
