/*
 * Collects the message-identifier strings for this component as public constants, with no instance
 * state. Every identifier except ENQUEUE_ERROR begins with the JMSCMQ prefix that NAMESPACE holds;
 * ENQUEUE_ERROR uses JMSWMQ instead. The numeric parts fall into two groups: 0001 to 0018, and
 * 1000 to 1066. The static constructor only records the source identifier in the trace when
 * tracing is on.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.wmq.common.@internal
{
	public class JMSCMQ_Messages : global::java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/JMSCMQ_Messages.java";
		public const string DELETE_NON_TEMP_DESTINATION = "JMSCMQ0006";
		public const string END_OF_STREAM = "JMSCMQ0017";
		/// <summary>
		/// This is the only constant here whose prefix differs from NAMESPACE, so code that matches
		/// identifiers on the JMSCMQ prefix will not match this one.
		/// </summary>
		public const string ENQUEUE_ERROR = "JMSWMQ0013";
		public const string INVALID_DEST_NAME = "JMSCMQ0005";
		public const string JMQICALL_FAILED = "JMSCMQ0002";
		public const string MQJMS_E_BAD_CCSID = "JMSCMQ1046";
		public const string MQJMS_E_BAD_ELEMENT_NAME = "JMSCMQ1066";
		public const string MQJMS_E_BAD_RFH2 = "JMSCMQ1050";
		public const string MQJMS_E_BAD_TYPE = "JMSCMQ1055";
		public const string MQJMS_E_INVALID_ESCAPE = "JMSCMQ1054";
		public const string MQJMS_E_INVALID_HEX_STRING = "JMSCMQ1044";
		public const string MQJMS_E_INVALID_MAP_MESSAGE = "JMSCMQ1047";
		public const string MQJMS_E_INVALID_STREAM_MESSAGE = "JMSCMQ1048";
		public const string MQJMS_E_INVALID_SURROGATE = "JMSCMQ1053";
		public const string MQJMS_E_UNSUPPORTED_TYPE = "JMSCMQ1056";
		public const string MQJMS_EXCEPTION_BAD_VALUE = "JMSCMQ1006";
		public const string MQJMS_EXCEPTION_INVALID_DESTINATION = "JMSCMQ0003";
		public const string MQJMS_EXCEPTION_MESSAGE_EOF = "JMSCMQ0009";
		public const string MQJMS_EXCEPTION_MESSAGE_FORMAT = "JMSCMQ0008";
		public const string MQJMS_EXCEPTION_MSG_CREATE_ERROR = "JMSCMQ1000";
		/// <summary>
		/// This is the bare prefix without a number, shared by every other constant except
		/// ENQUEUE_ERROR.
		/// </summary>
		public const string NAMESPACE = "JMSCMQ";
		public const string PROPERTY_VALIDATION = "JMSCMQ0004";
		public const string UNKNOWN_DEST_PROPERTY_SET = "JMSCMQ0007";
		public const string WMQ_JMQICALL_FAILED = "JMSCMQ0001";
		public const string WMQ_MESSAGE_PARSING_FAILED = "JMSCMQ0018";

		[IKVM.Attributes.LineNumberTable(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JMSCMQ_Messages()
			: base()
		{
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 103, 187 })]
		static JMSCMQ_Messages()
		{
			// Runs once, before the class is first used, and traces only if tracing is already on
			// at that point.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.JMSCMQ_Messages", "static", "SCCS id", sccsid);
		}
	}
}
