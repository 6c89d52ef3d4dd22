namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// A failed or warned queue manager call: its completion code, reason code and the object that
	/// raised it, with an optional message id and insert, or the JMQI exception behind it. Each new
	/// exception is written to log (standard error unless set to null) unless its reason code has
	/// been excluded with logExclude.
	/// </summary>
	public class MQException : java.lang.Exception
	{
		// The constants callers name through this class: those CMQC holds by its names, the
		// rest by value.
		public const int MQCC_OK = com.ibm.mq.constants.CMQC.MQCC_OK;
		public const int MQCC_FAILED = com.ibm.mq.constants.CMQC.MQCC_FAILED;
		public const int MQRC_NONE = com.ibm.mq.constants.CMQC.MQRC_NONE;
		// 2005: RemoteCompressor.cs defines MQRC_BUFFER_LENGTH_ERROR = 2005.
		public const int MQRC_BUFFER_LENGTH_ERROR = 2005;
		public const int MQRC_CONNECTION_BROKEN = com.ibm.mq.constants.CMQC.MQRC_CONNECTION_BROKEN;
		public const int MQRC_HOBJ_ERROR = com.ibm.mq.constants.CMQC.MQRC_HOBJ_ERROR;
		public const int MQRC_MD_ERROR = com.ibm.mq.constants.CMQC.MQRC_MD_ERROR;
		public const int MQRC_NO_MSG_AVAILABLE = com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE;
		// 2042: MQQueueManagerFactory.remove throws its inUseException (a handle in use by another thread) with reason 2042.
		public const int MQRC_OBJECT_IN_USE = 2042;
		// The receive-exit failures that disconnect (RemoteSession.processReceivedTsh: these two and MQRC_SECURITY_ERROR, 2063)
		// are those the send-exit path disconnects on (RemoteConnection.endTSHSegment: 2538, 2059, 2063); 2059 is the reason
		// RemoteConnection gives with AMQ9503 "Channel not activated", so it goes to the channel and 2538 to the queue manager.
		public const int MQRC_Q_MGR_NOT_AVAILABLE = 2538;
		public const int MQRC_CHANNEL_NOT_AVAILABLE = 2059;
		public const int MQRC_SECURITY_ERROR = com.ibm.mq.constants.CMQC.MQRC_SECURITY_ERROR;
		// 2173: JmqiPutInterceptorImpl.cs defines MQRC_PMO_ERROR = 2173.
		public const int MQRC_PMO_ERROR = 2173;
		public const int MQRC_GMO_ERROR = com.ibm.mq.constants.CMQC.MQRC_GMO_ERROR;
		// 2190: EseMQServiceImpl.cs has "case 2190: // MQRC_CONVERTED_STRING_TOO_BIG".
		public const int MQRC_CONVERTED_STRING_TOO_BIG = 2190;
		public const int MQRC_UNEXPECTED_ERROR = com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR;
		public const int MQRC_CONNECTION_QUIESCING = com.ibm.mq.constants.CMQC.MQRC_CONNECTION_QUIESCING;
		// Value assigned here, not evidenced by the code: a reason code below CMQC's assigned ones (2989-2999), distinct from every reason code the code names or compares.
		public const int MQRC_INTERNAL_ERROR = 2988;
		public const int MQPMO_SYNCPOINT = com.ibm.mq.constants.CMQC.MQPMO_SYNCPOINT;
		// 4: MQSESSION.MQPUT adds bit 4 when no sync-point option is set, tracing "implicit MQPMO_NO_SYNCPOINT".
		public const int MQPMO_NO_SYNCPOINT = 4;
		// Value assigned here, not evidenced by the code: the lowest character selectors (the code's start at 2001) that no selector the code names uses.
		public const int MQCA_CREATION_DATE = 2004;
		public const int MQCA_CREATION_TIME = 2005;

		/// <summary>
		/// Where each new exception is written; null writes nothing.
		/// </summary>
		public static java.io.PrintStream log = java.lang.System.err;

		private static java.util.Vector excludedReasons = new java.util.Vector();

		public int completionCode;

		public int reasonCode;

		public object exceptionSource;

		private string msgId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQException(int completionCode, int reasonCode, object source)
			: this(completionCode, reasonCode, source, null, null, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQException(int completionCode, int reasonCode, object source, string msgId)
			: this(completionCode, reasonCode, source, msgId, null, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQException(int completionCode, int reasonCode, object source, string msgId, string insert)
			: this(completionCode, reasonCode, source, msgId, insert, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQException(int completionCode, int reasonCode, object source, com.ibm.mq.jmqi.JmqiException jmqiException)
			: this(completionCode, reasonCode, source, null, null, jmqiException)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MQException(int completionCode, int reasonCode, object source, string msgId, string insert, com.ibm.mq.jmqi.JmqiException jmqiException)
			: base(buildMessage(completionCode, reasonCode, msgId, insert), jmqiException)
		{
			this.completionCode = completionCode;
			this.reasonCode = reasonCode;
			this.exceptionSource = source;
			this.msgId = msgId;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQException", "<init>", "completionCode = " + completionCode + ", reasonCode = " + reasonCode, source);
			}
			java.io.PrintStream printStream = log;
			if (printStream != null && !excludedReasons.contains(java.lang.Integer.valueOf(reasonCode)))
			{
				printStream.println(getMessage());
			}
		}

		private static string buildMessage(int completionCode, int reasonCode, string msgId, string insert)
		{
			string text = "Completion code " + completionCode + ", reason " + reasonCode;
			if (msgId != null)
			{
				text = text + ": " + getNLSMsg(msgId, insert);
			}
			return text;
		}

		/// <summary>
		/// The text of a message id with its insert. No message catalogue is shipped, so the text
		/// is the id followed by the insert.
		/// </summary>
		public static string getNLSMsg(string msgId)
		{
			return getNLSMsg(msgId, null);
		}

		public static string getNLSMsg(string msgId, string insert)
		{
			if (insert == null)
			{
				return msgId;
			}
			return msgId + " " + insert;
		}

		/// <summary>
		/// Stops exceptions with this reason code from being written to log.
		/// </summary>
		public static void logExclude(java.lang.Integer reason)
		{
			lock (excludedReasons)
			{
				if (!excludedReasons.contains(reason))
				{
					excludedReasons.addElement(reason);
				}
			}
		}

		public virtual int getCompCode()
		{
			return completionCode;
		}

		public virtual int getReason()
		{
			return reasonCode;
		}

		/// <summary>
		/// The completion code as text.
		/// </summary>
		public virtual string getErrorCode()
		{
			return java.lang.Integer.toString(completionCode);
		}
	}
}
