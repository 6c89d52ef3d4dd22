using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using MQManagedObject = com.ibm.msg.client.wmq.v6.@base.@internal.MQManagedObject;
	using MQQueueManager = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager;
	using MQQueue = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue;
	using MQMessage = com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage;
	using MQGetMessageOptions = com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions;
	using MQPutMessageOptions = com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions;
	using MQC = com.ibm.msg.client.wmq.v6.@base.@internal.MQC;

	/// <summary>
	/// Helpers of the v6 JMS classes: ids as hex text, fixed-length fields of the MQ headers,
	/// the MQ header date and time, attribute inquiries, and the queue names matching a pattern.
	/// </summary>
	public sealed class Utils : java.lang.Object
	{
		private const string CLASS = "com.ibm.msg.client.wmq.v6.jms.internal.Utils";
		// Object names (queues, queue managers) are 48 characters.
		private const int MQ_Q_NAME_LENGTH = 48;

		private Utils()
		{
		}

		public static string bytesToHex(byte[] bytes)
		{
			return bytes == null ? null : com.ibm.msg.client.commonservices.Utils.bytesToHex(bytes).toString();
		}

		public static byte[] hexToBytes(string hex)
		{
			return com.ibm.msg.client.commonservices.Utils.hexToBytes(hex);
		}

		/// <summary>The text cut or padded with blanks to length characters (a null text is all blanks).</summary>
		public static string padString(string s, int length)
		{
			if (s == null)
			{
				s = "";
			}
			return s.Length >= length ? s.Substring(0, length) : s.PadRight(length, ' ');
		}

		/// <summary>The date as the MQ headers carry it: yyyyMMdd.</summary>
		public static string getDate(java.util.Calendar cal)
		{
			return digits(cal.get(java.util.Calendar.YEAR), 4) + digits(cal.get(java.util.Calendar.MONTH) + 1, 2) + digits(cal.get(java.util.Calendar.DAY_OF_MONTH), 2);
		}

		/// <summary>The time as the MQ headers carry it: HHmmss and hundredths.</summary>
		public static string getTime(java.util.Calendar cal)
		{
			return digits(cal.get(java.util.Calendar.HOUR_OF_DAY), 2) + digits(cal.get(java.util.Calendar.MINUTE), 2) + digits(cal.get(java.util.Calendar.SECOND), 2) + digits(cal.get(java.util.Calendar.MILLISECOND) / 10, 2);
		}

		private static string digits(int value, int length)
		{
			string s = java.lang.Integer.toString(value);
			return s.Length >= length ? s.Substring(s.Length - length) : s.PadLeft(length, '0');
		}

		public static int inquireInt(MQManagedObject obj, int selector)
		{
			int result = obj.getInt(selector);
			if (Trace.isOn)
			{
				Trace.data(CLASS, "inquireInt(MQManagedObject,int)", "selector " + selector, java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>A name attribute of a queue or queue manager, without its trailing blanks.</summary>
		public static string inquireString(MQManagedObject obj, int selector)
		{
			string result = obj.getString(selector, MQ_Q_NAME_LENGTH);
			if (result != null)
			{
				result = result.Trim();
			}
			if (Trace.isOn)
			{
				Trace.data(CLASS, "inquireString(MQManagedObject,int)", "selector " + selector, result);
			}
			return result;
		}

		/// <summary>
		/// No RRS (z/OS resource recovery) coordinator is present on this platform, so no RRS
		/// transaction is ever in progress.
		/// </summary>
		public static bool isRRSTransactionInProgress()
		{
			return false;
		}

		/// <summary>
		/// The names of the queues matching pattern, asked of the queue manager's command server
		/// (a PCF inquire of queue names, reply to replyQueue); null when that fails.
		/// </summary>
		public static string[] listMatchingQueues(MQQueueManager qMgr, MQQueue replyQueue, string pattern)
		{
			if (Trace.isOn)
			{
				Trace.entry(CLASS, "listMatchingQueues(MQQueueManager,MQQueue,String)", new object[] { qMgr, replyQueue, pattern });
			}
			string[] result = null;
			MQQueue commandQueue = null;
			try
			{
				PCF request = new PCF(PCF.MQCMD_INQUIRE_Q_NAMES);
				request.addParameter(PCF.MQCA_Q_NAME, pattern);
				MQMessage message = new MQMessage();
				message.replyToQueueName = replyQueue.name;
				request.write(message);
				commandQueue = qMgr.accessQueue(qMgr.getCommandInputQueueName().Trim(), MQC.MQOO_OUTPUT | MQC.MQOO_FAIL_IF_QUIESCING);
				commandQueue.put(message, new MQPutMessageOptions());
				MQMessage reply = new MQMessage();
				reply.correlationId = message.messageId;
				MQGetMessageOptions gmo = new MQGetMessageOptions();
				gmo.options = MQC.MQGMO_WAIT | MQC.MQGMO_FAIL_IF_QUIESCING;
				gmo.waitInterval = MQSubscriptionEngine.DEFAULT_BROKER_TIMEOUT;
				replyQueue.get(reply, gmo);
				PCF response = new PCF(reply);
				if (response.getCompCode() == MQC.MQCC_OK)
				{
					for (int i = 0; i < response.getParameterCount(); i++)
					{
						if (response.getParameterType(i) == PCF.MQCFT_STRING_LIST)
						{
							string[] names = ((PCF.MQCFSL)response.getParameterAt(i)).getStrings();
							result = new string[names.Length];
							for (int j = 0; j < names.Length; j++)
							{
								result[j] = names[j].Trim();
							}
						}
					}
				}
			}
			catch (System.Exception e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(CLASS, "listMatchingQueues(MQQueueManager,MQQueue,String)", e);
				}
				result = null;
			}
			finally
			{
				if (commandQueue != null)
				{
					try
					{
						commandQueue.close();
					}
					catch (com.ibm.mq.MQException e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(CLASS, "listMatchingQueues(MQQueueManager,MQQueue,String)", e);
						}
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(CLASS, "listMatchingQueues(MQQueueManager,MQQueue,String)", result);
			}
			return result;
		}
	}
}
