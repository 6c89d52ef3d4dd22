using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.common.@internal
{
	/// <summary>
	/// What the provider makes of an MQI completion/reason pair: the JMSException that reports it
	/// (the message of the catalogue with the reason and completion code as inserts, the queue
	/// manager's MQException linked), whether it means the connection is gone, and whether it is
	/// one that a correct call can never get (the caller then records an FFST).
	/// </summary>
	public class Reason : java.lang.Object
	{
		/// <summary>Reasons that leave the connection to the queue manager unusable.</summary>
		private static readonly int[] connectionBroken = new int[] {
			2009, // MQRC_CONNECTION_BROKEN
			2018, // MQRC_HCONN_ERROR
			com.ibm.mq.MQException.MQRC_Q_MGR_NOT_AVAILABLE,
			2161, // MQRC_Q_MGR_QUIESCING
			com.ibm.mq.constants.CMQC.MQRC_Q_MGR_STOPPING,
			2202, // MQRC_CONNECTION_QUIESCING
			com.ibm.mq.constants.CMQC.MQRC_CONNECTION_STOPPING,
			2548  // MQRC_RECONNECT_FAILED: Value assigned here
		};

		/// <summary>Reasons that only a malformed call (a structure or option the client built wrongly) can get.</summary>
		private static readonly int[] impossible = new int[] {
			2004, // MQRC_BUFFER_ERROR
			2005, // MQRC_BUFFER_LENGTH_ERROR
			2010, // MQRC_DATA_LENGTH_ERROR
			2019, // MQRC_HOBJ_ERROR
			2026, // MQRC_MD_ERROR
			2043, // MQRC_OBJECT_TYPE_ERROR: Value assigned here
			2044, // MQRC_OD_ERROR
			com.ibm.mq.constants.CMQC.MQRC_OPTIONS_ERROR,
			2139, // MQRC_CNO_ERROR
			2173, // MQRC_PMO_ERROR
			2186  // MQRC_GMO_ERROR
		};

		/// <summary>The exception for the message id, its inserts completed with the reason and completion code.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static javax.jms.JMSException createException(string messageId, java.util.HashMap inserts, int reason, int compCode, com.ibm.mq.jmqi.JmqiEnvironment env)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.common.internal.Reason", "createException(String,HashMap,int,int,JmqiEnvironment)", new object[] { messageId, inserts, java.lang.Integer.valueOf(reason), java.lang.Integer.valueOf(compCode), env });
			}
			java.util.HashMap map = (inserts == null) ? new java.util.HashMap() : new java.util.HashMap(inserts);
			map.put("XMSC_INSERT_COMP_CODE", java.lang.Integer.valueOf(compCode));
			map.put("XMSC_INSERT_REASON", java.lang.Integer.valueOf(reason));
			javax.jms.JMSException je = (javax.jms.JMSException)com.ibm.msg.client.commonservices.nls.NLSServices.createException(messageId, map);
			je.setLinkedException(new com.ibm.mq.MQException(compCode, reason, env));
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.common.internal.Reason", "createException(String,HashMap,int,int,JmqiEnvironment)", je);
			}
			return je;
		}

		/// <summary>The exception for a failed MQI call named by the caller (MQSTAT, MQCTL, ...).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static javax.jms.JMSException createException(string mqiCall, int reason, int compCode, com.ibm.mq.jmqi.JmqiEnvironment env)
		{
			java.util.HashMap inserts = new java.util.HashMap();
			inserts.put("XMSC_INSERT_METHOD", mqiCall);
			return createException("JMSWMQ2019", inserts, reason, compCode, env);
		}

		public static bool isConnectionBroken(int reason)
		{
			return Array.IndexOf(connectionBroken, reason) >= 0;
		}

		/// <summary>True when the pair can't come from a well-formed call; a warning (completion code 1) never counts.</summary>
		public static bool isImpossibleReason(int reason, int compCode)
		{
			return compCode == com.ibm.mq.constants.CMQC.MQCC_FAILED && Array.IndexOf(impossible, reason) >= 0;
		}
	}
}
