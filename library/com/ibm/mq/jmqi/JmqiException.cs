/*
 * Carries the failure of an MQI call as an exception. The constructor builds the message text once
 * from the AMQ number, the inserts, the completion code and the reason; the getters return those
 * stored values unchanged. getMessage(bool) appends an explanation only when one is found.
 * getWmqMsgExplanation returns null here, so the plain message comes back unless a subclass
 * overrides it. Severity is derived from the completion code alone.
 */
using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// The failure of an MQI call: completion code, reason code, and the AMQnnnn message (0 when
	/// none) with its inserts.
	/// </summary>
	public class JmqiException : java.lang.Exception
	{
		public const int NO_AMQ_MESSAGE = 0;
		public const int AMQ6047 = 6047;
		public const int AMQ6051 = 6051;
		public const int AMQ6052 = 6052;
		public const int AMQ6271 = 6271;
		public const int AMQ8562 = 8562;
		public const int AMQ8568 = 8568;
		public const int AMQ8598 = 8598;
		public const int AMQ9208 = 9208;
		public const int AMQ9213 = 9213;
		public const int AMQ9487 = 9487;
		public const int AMQ9496 = 9496;
		public const int AMQ9503 = 9503;
		public const int AMQ9520 = 9520;
		public const int AMQ9523 = 9523;
		public const int AMQ9524 = 9524;
		public const int AMQ9525 = 9525;
		public const int AMQ9528 = 9528;
		public const int AMQ9535 = 9535;
		public const int AMQ9546 = 9546;
		public const int AMQ9547 = 9547;
		public const int AMQ9558 = 9558;
		public const int AMQ9641 = 9641;
		public const int AMQ9643 = 9643;
		public const int AMQ9714 = 9714;
		public const int AMQ9915 = 9915;
		public const int AMQ9999 = 9999;

		private readonly int amqXXXX;
		private readonly string[] inserts;
		private readonly int compCode;
		private readonly int reason;

		public JmqiException(JmqiEnvironment env, int amqXXXX, string[] inserts, int compCode, int reason, Exception cause)
			: base(buildMessage(amqXXXX, inserts, compCode, reason), cause)
		{
			this.amqXXXX = amqXXXX;
			this.inserts = inserts;
			this.compCode = compCode;
			this.reason = reason;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.JmqiException", "<init>(JmqiEnvironment,int,String [ ],int,int,Throwable)", "reason", java.lang.Integer.valueOf(reason));
			}
		}

		/// <summary>
		/// Serialization constructor. The four readonly fields keep their defaults, so a
		/// deserialized instance reports 0 for the AMQ number, completion code and reason, and null
		/// inserts.
		/// </summary>
		protected JmqiException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>The message; with explanation, the explanation of the AMQ message follows it when one is known.</summary>
		public virtual string getMessage(bool withExplanation)
		{
			// With withExplanation false, the explanation lookup is skipped entirely and the plain
			// message is returned.
			string explanation = withExplanation ? getWmqMsgExplanation() : null;
			return explanation == null ? getMessage() : getMessage() + " " + explanation;
		}

		/// <summary>
		/// Example: AMQ number 9208, inserts {"host", null, "1414"}, completion code 2 and reason
		/// 2538 give "CC=2;RC=2538;AMQ9208: host, 1414". A null insert is skipped and leaves no
		/// stray separator. With NO_AMQ_MESSAGE the inserts are dropped and only "CC=2;RC=2538"
		/// remains.
		/// </summary>
		private static string buildMessage(int amqXXXX, string[] inserts, int compCode, int reason)
		{
			java.lang.StringBuilder sb = new java.lang.StringBuilder();
			sb.append("CC=").append(compCode).append(";RC=").append(reason);
			if (amqXXXX != NO_AMQ_MESSAGE)
			{
				sb.append(";AMQ").append(amqXXXX);
				if (inserts != null)
				{
					sb.append(":");
					// The first insert follows the colon after a space; later inserts follow a
					// comma and a space.
					string sep = " ";
					foreach (string insert in inserts)
					{
						if (insert != null)
						{
							sb.append(sep).append(insert);
							sep = ", ";
						}
					}
				}
			}
			return sb.toString();
		}

		public virtual int getCompCode()
		{
			return compCode;
		}

		public virtual int getReason()
		{
			return reason;
		}

		public virtual int getAMQXXXX()
		{
			return amqXXXX;
		}

		public virtual string[] getInserts()
		{
			return inserts;
		}

		public virtual string getWmqMsgSummary()
		{
			// The summary is the whole built message, not a separate text, and null when there is
			// no AMQ number.
			return amqXXXX == NO_AMQ_MESSAGE ? null : getMessage();
		}

		public virtual string getWmqMsgExplanation()
		{
			return null;
		}

		public virtual string getWmqMsgUserResponse()
		{
			return null;
		}

		public virtual int getWmqMsgSeverity()
		{
			// Gives 30 for a failed completion code, 10 for a warning, and 0 for any other value,
			// including OK.
			return compCode == com.ibm.mq.constants.CMQC.MQCC_FAILED ? 30 : (compCode == com.ibm.mq.constants.CMQC.MQCC_WARNING ? 10 : 0);
		}

		public virtual string getWmqLogMessage()
		{
			return amqXXXX == NO_AMQ_MESSAGE ? null : "AMQ" + amqXXXX;
		}
	}
}
