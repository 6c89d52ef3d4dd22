using System.Diagnostics;
using System.Runtime.CompilerServices;

using com.ibm.msg.client.commonservices.trace;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

using com.ibm.mq.jmqi;
using com.ibm.mq.constants;

namespace com.ibm.mq
{
	/// <summary>
	/// Holds the identifying attributes of a tracked MQ message.
	/// </summary>
	public abstract class MQMessageTracker : JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQMessageTracker.java";

		/// <summary>
		/// The message ID of the tracked message.
		/// </summary>
		public byte[] messageId = null;

		/// <summary>
		/// The correlation ID of the tracked message.
		/// </summary>
		public byte[] correlationId = null;

		/// <summary>
		/// The group ID of the tracked message.
		/// </summary>
		public byte[] groupId = null;

		/// <summary>
		/// The feedback value in the tracked message.
		/// </summary>
		public int feedback = MQConstants.MQFB_NONE;

		/// <summary>
		/// The accounting token of the tracked message.
		/// </summary>
		public byte[] accountingToken = null;

		/// <summary>
		/// Creates a new <code>MQMessageTracker</code> object.
		/// Because <code>MQMessageTracker</code> is an abstract class,
		/// this constructor is not accessible except through subclasses.
		/// </summary>
		public MQMessageTracker() : base(MQSESSION.getJmqiEnv())
		{
			// Fresh arrays are allocated per instance, so no two trackers share identifier
			// buffers; a freshly created tracker therefore carries all-zero identifiers of the
			// standard lengths rather than null.
			messageId = new byte[MQConstants.MQ_MSG_ID_LENGTH];
			correlationId = new byte[MQConstants.MQ_CORREL_ID_LENGTH];
			groupId = new byte[MQConstants.MQ_GROUP_ID_LENGTH];
			// Repeats the field initializer; feedback starts as MQFB_NONE either way.
			feedback = MQConstants.MQFB_NONE;
			accountingToken = new byte[MQConstants.MQ_ACCOUNTING_TOKEN_LENGTH];

			// Entry and exit are traced after the fields are set, so nothing here is skipped when
			// tracing is off.
			if (Trace.isOn) Trace.entry(this, "com.ibm.mq.MQMessageTracker", "<init>()");

			if (Trace.isOn) Trace.exit(this, "com.ibm.mq.MQMessageTracker", "<init>()");
		}

		/// <summary>
		/// Runs once per type, before first use, recording the source identifier only when tracing
		/// is on.
		/// </summary>
		static MQMessageTracker()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQMessageTracker", "static", "SCCS id", sccsid);
			}
		}
	}
}
