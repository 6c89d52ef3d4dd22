/*
 * Holds a queue manager's asynchronous put status and refreshes it on request. The constructor
 * gives every public field a neutral value (zero counts, an OK completion code, no reason and
 * empty names) and creates one reusable MQSTS structure and two Pint holders. updateAsyncStatus
 * checks the connection, then calls MQSTAT through the queue manager's session into that
 * structure. On success it copies the counts, codes and names into the public fields; on failure
 * it throws and leaves them as they were.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;

namespace com.ibm.mq
{
	public class MQAsyncStatus : JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQAsyncStatus.java";

		public int putSuccessCount;

		public int putWarningCount;

		public int putFailureCount;

		public int completionCode;

		public int reasonCode;

		public int objectType;

		public string objectName;

		public string objectQueueManagerName;

		public string resolvedObjectName;

		public string resolvedQueueManagerName;

		/// <summary>
		/// Reused by every updateAsyncStatus call: MQSTAT fills it, and the public fields are then
		/// copied from it.
		/// </summary>
		private MQSTS jmqiStructure;

		private Pint pCompCode;

		private Pint pReason;

		private MQQueueManager qmgr;

		protected internal MQAsyncStatus(MQQueueManager qmgr)
			: base(MQSESSION.getJmqiEnv())
		{
			putSuccessCount = 0;
			putWarningCount = 0;
			putFailureCount = 0;
			completionCode = MQException.MQCC_OK;
			reasonCode = MQException.MQRC_NONE;
			objectType = 0;
			objectName = "";
			objectQueueManagerName = "";
			resolvedObjectName = "";
			resolvedQueueManagerName = "";
			jmqiStructure = MQSESSION.getJmqiEnv().newMQSTS();
			pCompCode = new Pint();
			pReason = new Pint();
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQAsyncStatus", "<init>(MQQueueManager)", new object[1]
				{
					qmgr
				});
			}
			// updateAsyncStatus dereferences this field, so a null manager fails on the first
			// refresh rather than here.
			this.qmgr = qmgr;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQAsyncStatus", "<init>(MQQueueManager)");
			}
		}

		public virtual void updateAsyncStatus()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQAsyncStatus", "updateAsyncStatus()");
			}
			// A disconnected manager raises MQCC_FAILED with MQRC_HCONN_ERROR before any MQSTAT
			// call is made.
			if (!qmgr.isConnected())
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQAsyncStatus", "updateAsyncStatus()", ex, 1);
				}
				throw ex;
			}
			MQSESSION mQSESSION = qmgr.getSession();
			mQSESSION.MQSTAT(qmgr.Hconn.getHconn(), 0, jmqiStructure, pCompCode, pReason);
			// Any result other than OK, including a warning, throws with the returned code and
			// reason and with the session's last JMQI exception attached.
			if (pCompCode.x != MQException.MQCC_OK)
			{
				string text = null;
				int num = pCompCode.x;
				int num2 = pReason.x;
				JmqiException lastJmqiException = mQSESSION.getLastJmqiException();
				throw new MQException(num, num2, text, lastJmqiException);
			}
			// These copies run only after a successful call, so all fields come from the same
			// MQSTAT result.
			putSuccessCount = jmqiStructure.getPutSuccessCount();
			putWarningCount = jmqiStructure.getPutWarningCount();
			putFailureCount = jmqiStructure.getPutFailureCount();
			completionCode = jmqiStructure.getCompCode();
			reasonCode = jmqiStructure.getReason();
			objectType = jmqiStructure.getObjectType();
			objectName = jmqiStructure.getObjectName();
			objectQueueManagerName = jmqiStructure.getObjectQMgrName();
			resolvedObjectName = jmqiStructure.getResolvedObjectName();
			resolvedQueueManagerName = jmqiStructure.getResolvedQMgrName();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQAsyncStatus", "updateAsyncStatus()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static new void an()
		{
		}

		static MQAsyncStatus()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQAsyncStatus", "static", "SCCS id", sccsid);
			}
		}
	}
}
