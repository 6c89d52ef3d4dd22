/*
 * Defines the string keys that name this layer's error and diagnostic messages, each as a public
 * constant whose value is the six-letter NAMESPACE prefix followed by four digits. Every key value
 * is distinct, so one key maps to exactly one message. The type also has a static constructor that
 * writes the source identifier to trace when tracing is on. C# const values are embedded at each
 * place they are used, so reading a key alone never runs that constructor.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.wmq.@internal
{
	/// <summary>
	/// The class has no instance state and its public constructor does nothing, so it serves only
	/// as a holder for the key constants.
	/// </summary>
	public class JMSWMQ_Messages : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// This source identification string is the only value the static constructor writes to
		/// trace.
		/// </summary>
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/JMSWMQ_Messages.java";
		/// <summary>
		/// The keys are listed mostly by name, not by number, so check the whole list before adding
		/// a key to be sure its number is not already taken.
		/// </summary>
		public const string ASF_EXCEPTION = "JMSWMQ0036";
		public const string ASYNC_PUT_ERROR = "JMSWMQ0028";
		public const string BAD_ENCODING = "JMSWMQ0027";
		public const string CANT_CONVERT_BORQ = "JMSWMQ0033";
		public const string CANT_CONVERT_DLQ = "JMSWMQ0034";
		public const string COMMAND_LEVEL_ERROR = "JMSWMQ0010";
		public const string CONNECT_FAILED = "JMSWMQ0018";
		/// <summary>
		/// The connect and authentication failures each have a separate _CCDT key, for example 0018
		/// and 2020, so callers choose which message to raise by picking the key.
		/// </summary>
		public const string CONNECT_FAILED_CCDT = "JMSWMQ2020";
		public const string DEREGISTER_CALLBACK_FAILED = "JMSWMQ0021";
		public const string DEREGISTER_EXCEPTION_LISTENER_FAILED = "JMSWMQ2017";
		public const string DISCONNECT_FAILED = "JMSWMQ0019";
		public const string END_OF_STREAM = "JMSWMQ0017";
		public const string EXCEPTION_LISTENER = "JMSWMQ1107";
		public const string GET_MSG_FAILED = "JMSWMQ2002";
		public const string IGNORE_EX_NO_EXPT_LSTNR = "JMSWMQ2018";
		public const string INVALID_DEST_FOR_NPMHIGH = "JMSWMQ2010";
		public const string JMQI_INIT_ERROR = "JMSWMQ0011";
		public const string METHOD_FAILED_FOR_DEST = "JMSWMQ0030";
		public const string METHOD_FAILED_FOR_QM = "JMSWMQ0031";
		public const string MQ_ASYNC_Q_CLOSE_FAILED = "JMSWMQ2001";
		public const string MQ_AUTHENITCATION_FAILED = "JMSWMQ2013";
		public const string MQ_AUTHENITCATION_FAILED_CCDT = "JMSWMQ2021";
		public const string MQ_NONLOCAL_Q_OPEN_FAILED = "JMSWMQ1017";
		public const string MQ_Q_CLOSE_FAILED = "JMSWMQ2000";
		public const string MQ_Q_OPEN_FAILED = "JMSWMQ2008";
		public const string MQ_MODEL_Q_OPEN_FAILED = "JMSWMQ2022";
		public const string MQ_TMP_Q_INUSE = "JMSWMQ2009";
		public const string MQ_TOPIC_CLOSE_FAILED = "JMSWMQ2003";
		public const string MQ_TOPIC_OPEN_FAILED = "JMSWMQ2006";
		public const string MQ_UNEXPECTED_FAILURE = "JMSWMQ2019";
		public const string MQASYNC_EVENT = "JMSWMQ2014";
		public const string MQCTL_RESUME_FAILED = "JMSWMQ0024";
		public const string MQCTL_START_FAILED = "JMSWMQ0022";
		public const string MQCTL_SUSPEND_FAILED = "JMSWMQ0023";
		public const string MQJMS_E_BAD_CCSID = "JMSWMQ1046";
		public const string MQJMS_E_BAD_TIMEOUT = "JMSWMQ1067";
		public const string MQJMS_E_BAD_TYPE = "JMSWMQ1055";
		public const string MQJMS_E_DLQ_FAILED = "JMSWMQ1079";
		public const string MQJMS_E_DLQ_FAILED_EX = "JMSWMQ0035";
		public const string MQJMS_E_INVALID_HEX_STRING = "JMSWMQ1044";
		public const string MQJMS_E_INVALID_MESSAGE_REFERENCE = "JMSWMQ1096";
		public const string MQJMS_E_NO_BORQ = "JMSWMQ1080";
		public const string MQJMS_E_NO_UTF8 = "JMSWMQ1059";
		public const string MQJMS_E_NO_XARESOURCE = "JMSWMQ1068";
		public const string MQJMS_EXCEPTION_BAD_VALUE = "JMSWMQ1006";
		public const string MQJMS_EXCEPTION_MESSAGE_FORMAT = "JMSWMQ0006";
		public const string MQJMS_EXCEPTION_MESSAGE_NOT_READABLE = "JMSWMQ0007";
		public const string MQJMS_EXCEPTION_MESSAGE_NOT_WRITABLE = "JMSWMQ0008";
		public const string MQJMS_EXCEPTION_NULL_PROPERTY_NAME = "JMSWMQ1000";
		public const string MQJMS_EXCEPTION_RESOURCE_ALLOCATION = "JMSWMQ0009";
		public const string MQJMS_EXCEPTION_XACLOSE_FAILED = "JMSWMQ2012";
		public const string MQJMS_MSG_CLASS = "JMSWMQ1051";
		public const string MQSTAT_INFO = "JMSWMQ0002";
		/// <summary>
		/// This value is the shared prefix of every other key. Changing it without changing them
		/// breaks that match.
		/// </summary>
		public const string NAMESPACE = "JMSWMQ";
		public const string NO_DLQ = "JMSWMQ0032";
		public const string NULL_NUMBER = "JMSWMQ0014";
		public const string NULL_VALUE = "JMSWMQ0015";
		public const string POISON_EXCEPTION = "JMSWMQ0037";
		public const string PUT_MSG_FAILED = "JMSWMQ2007";
		public const string REGISTER_CALLBACK_FAILED = "JMSWMQ0020";
		public const string REGISTER_EXCEPTION_LISTENER_FAILED = "JMSWMQ2016";
		public const string SEND_REPORT_FAILED = "JMSWMQ0029";
		public const string SERIALIZATION_FAILED = "JMSWMQ0016";
		public const string SUBSCRIBE_FAILED = "JMSWMQ0026";
		public const string SUBSCRIPTION_NAME_USED_LOCALLY = "JMSWMQ2011";
		public const string UNSUBSCRIBE_FAILED = "JMSWMQ0025";
		public const string WRONG_QUEUEMANAGER_VERSION = "JMSWMQ0003";
		/// <summary>
		/// These five keys, 1116 to 1120, are appended after the name-ordered list and form the
		/// only run of consecutive numbers here.
		/// </summary>
		public const string MESSAGE_MOVED_TO_DLQ = "JMSWMQ1116";
		public const string MESSAGE_DISCARDED = "JMSWMQ1117";
		public const string CONSUMER_NOW_GET_ENABLED = "JMSWMQ1118";
		public const string CONSUMER_NOW_GET_INHIBITED = "JMSWMQ1119";
		public const string MOVED_TO_BACKOUT_FAILED = "JMSWMQ1120";
		
		/// <summary>
		/// The static constructor runs once, when the type is first initialized, and its only work
		/// is the trace call below.
		/// </summary>
		static JMSWMQ_Messages()
		{
			// Checking the flag first skips building and sending the trace record when tracing is
			// off.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The arguments are the class name in text form, "static" as the method label,
				// then a data label and the sccsid value.
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.internal.JMSWMQ_Messages", "static", "SCCS id", sccsid);
			}
		}
		
		[LineNumberTable(35)]
		public JMSWMQ_Messages() { }
	}
}
