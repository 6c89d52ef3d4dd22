/*
 * Holds the message identifiers for this component as string constants, most of them sharing the
 * NAMESPACE prefix, so callers can pass an identifier instead of literal text. LoggerImpl, for
 * example, passes MQJMS_REAL_TIME_LOG_MSG when it logs an error event. The static constructor
 * writes the SCCS id to trace only when tracing is on, and then sets WMQ_TRACE_INTEGRATION_ERROR.
 */
using System;

namespace com.ibm.msg.client.wmq.factories
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;


	/// <summary>
	/// Message identifiers used within this component.
	/// </summary>
	public class JMSFMQ_Messages : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Source identification string that the static constructor writes to trace.
		/// </summary>
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/factories/JMSFMQ_Messages.java";
		/// <summary>
		/// An identifier for a component, used in logging and tracing. </summary>
		public const string NAMESPACE = "JMSFMQ";

		public const string BAD_XA_CONNECTION_MODE = "JMSFMQ0001";

		public const string WRONG_QUEUEMANAGER_VERSION = "JMSFMQ0003";

		public const string INVALID_SHARING_CONVERSATIONS_SETTING = "JMSFMQ0004";

		public const string CLIENT_CONNECTION_MODE_NOT_SUPPORTED = "JMSFMQ0005";

		public const string INVALID_SYSTEM_PROPERTY_VALUE = "JMSFMQ0010";

		public const string MQJMS_EXCEPTION_BAD_VALUE = "JMSFMQ1006";

		public const string MQJMS_E_UNSUPPORTED_TYPE = "JMSFMQ1056";

		public const string MQJMS_E_MULTICAST_PORT_INVALID = "JMSF1105";

		public const string MQJMS_CLIENTID_NO_RESET = "JMSFMQ3032";

		public const string MQJMS_MSEL_AND_BVER_INCOMPATIBLE = "JMSFMQ3036";

		public const string MQJMS_PVER_AND_BVER_CONCURRENTLY_SET = "JMSFMQ3037";

		public const string MQJMS_DIR_JMS_TCFLERR = "JMSFMQ6115";

		public const string MQJMS_DIR_MIN_NOXASUP = "JMSFMQ6311";

		public const string MQJMS_JMQI_ERROR = "JMSFMQ6312";

		/// <summary>
		/// LoggerImpl.logInternal passes this identifier to Log.log for error-severity events, with
		/// the joined event arguments under the XMSC_REAL_TIME_LOG_MSG property.
		/// </summary>
		public const string MQJMS_REAL_TIME_LOG_MSG = "JMSFMQ1007";

		public const string UNKNOWN_CF_PROPERTY_SET = "JMSFMQ0007";

		public const string BROKER_PROVDER_VERSION_OVERRIDE = "JMSFMQ6315";

		public const string CONNECTION_TYPE_MADE = "JMSFMQ6313";

		public const string PROVDER_VERSION_OVERRIDE = "JMSFMQ6314";

		public const string QM_BROKERCONTROLQ_OPEN = "JMSFMQ6317";

		public const string QMGR_PS_MODE = "JMSFMQ6316";

		/// <summary>
		/// Unlike the identifiers above, this is a static field, not a const, so other assemblies
		/// read it at run time rather than inlining it. The static constructor assigns it, and the
		/// runtime runs that constructor before the field is first read, so readers do not see
		/// null.
		/// </summary>
		public static String WMQ_TRACE_INTEGRATION_ERROR;

        public JMSFMQ_Messages() {}

		static JMSFMQ_Messages()
		{
			// The guard means the SCCS id is written only if tracing is already on when the type
			// is initialised.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.factories.JMSFMQ_Messages", "static", "SCCS id", sccsid);
			}
			WMQ_TRACE_INTEGRATION_ERROR = "JMSFMQ6318";
		}
	}

}
