/*
 * Reports whether a queue's non-persistent message class is high by reading that integer
 * attribute, either through this handle or through a fresh one opened for the call. If that read
 * throws an MQException, the code falls back on the queue type. For an alias it reads the base
 * queue name and asks that queue. For a remote queue it reads the remote manager and queue names
 * and asks the queue opened through them. Types 1 and 2 and any other type give false. Each
 * recursive call opens and closes its own handle, and the finally closes a handle only when this
 * call opened it.
 */
namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	public partial class MQQueue : MQManagedObject
	{
		public virtual bool isNPMClassHigh()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()");
			}
			// queue holds whichever handle is being asked; it is declared outside the try because
			// both the fallback and the finally read it.
			MQQueue queue = null;
			// Records ownership: only a handle that accessQueue opened here is closed in the
			// finally, never this object itself.
			bool openedHere = false;
			try
			{
				try
				{
					// The current handle is reused only when it is open and its openOptions
					// include spiPUTOPT_ASYNC; in every other case a new handle is opened with
					// options 8224.
					if (isOpen() && (openOptions & spiPUTOPT_ASYNC) == spiPUTOPT_ASYNC)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Not reopening queue as already opened for inquire", null);
						}
						openedHere = false;
						queue = this;
					}
					else
					{
						queue = mgr.accessQueue(name, 8224);
						openedHere = true;
					}
				}
				catch (global::System.Exception thrown)
				{
					// When the .NET exception has no java.lang.Exception mapping it is rethrown
					// unchanged; otherwise the open failure is traced and queue becomes null.
					global::java.lang.Exception openFailure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(thrown, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (openFailure == null)
					{
						throw;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()", openFailure, 1);
					}
					queue = null;
				}
				// A null queue from a failed open short-circuits to false without any inquiry; an
				// MQException from getInt jumps to the type-based fallback.
				bool high = queue != null && queue.getInt(MQIA_NPM_CLASS) == MQNPM_CLASS_HIGH;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()", global::java.lang.Boolean.valueOf(high), 1);
				}
				return high;
			}
			catch (global::com.ibm.mq.MQException classInquireFailure)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()", classInquireFailure, 2);
				}
				try
				{
					// The queue type picks the fallback; types 1 and 2 end at once with false.
					int qType = queue.getInt(MQIA_Q_TYPE);
					if (qType == 1 || qType == 2)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "NPMCLASS(HIGH) unsupported, qType=" + qType, null);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()", global::java.lang.Boolean.valueOf(false), 2);
						}
						return false;
					}
					if (qType == 3)
					{
						// Asks for the single base-name attribute into a buffer of
						// MQ_Q_NAME_LENGTH bytes, decoded with the default encoding and passed to
						// accessQueue without trimming.
						int[] selectors = new int[1];
						byte[] buffer = new byte[MQ_Q_NAME_LENGTH];
						selectors[0] = MQCA_BASE_Q_NAME;
						queue.inquire(selectors, null, buffer);
						string baseQueueName = global::System.Text.Encoding.Default.GetString(buffer);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "alias, resolves to =" + baseQueueName, null);
						}
						// The base queue gets its own handle, which is closed after the recursive
						// answer, so an alias resolves one level per call.
						MQQueue baseQueue = mgr.accessQueue(baseQueueName, 8224);
						bool baseHigh = baseQueue.isNPMClassHigh();
						baseQueue.close();
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()", global::java.lang.Boolean.valueOf(baseHigh), 3);
						}
						return baseHigh;
					}
					if (qType == 6)
					{
						int[] selectors = new int[2];
						// The buffer receives both names back to back: characters 0 to 47 are
						// taken as the manager name, and the text from MQ_Q_NAME_LENGTH to the end
						// as the queue name.
						byte[] buffer = new byte[96];
						selectors[0] = MQCA_REMOTE_Q_MGR_NAME;
						selectors[1] = MQCA_REMOTE_Q_NAME;
						queue.inquire(selectors, null, buffer);
						string names = global::System.Text.Encoding.Default.GetString(buffer);
						string remoteQMgrName = names.Substring(0, 48);
						string remoteQName = names.Substring(MQ_Q_NAME_LENGTH);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "remote queue, resolves to=" + remoteQMgrName + "/" + remoteQName, null);
						}
						// Opens the remote queue name against the remote manager name, asks it
						// recursively, then closes that handle before returning its answer.
						MQQueue remoteQueue = mgr.accessQueue(remoteQName, 8224, remoteQMgrName, null, null);
						bool remoteHigh = remoteQueue.isNPMClassHigh();
						remoteQueue.close();
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()", global::java.lang.Boolean.valueOf(remoteHigh), 4);
						}
						return remoteHigh;
					}
					// Any type not handled above is traced and reported as false.
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "unexpected qType=" + qType, null);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()", global::java.lang.Boolean.valueOf(false), 5);
					}
					return false;
				}
				catch (global::com.ibm.mq.MQException inquireFailure)
				{
					// Any MQException raised during the fallback ends the call with false, whether
					// it comes from inquire, accessQueue or close.
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()", inquireFailure, 3);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "inquire failed with: " + inquireFailure, null);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()", global::java.lang.Boolean.valueOf(false), 6);
					}
					return false;
				}
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()");
				}
				try
				{
					// A failure while closing is traced and swallowed, so it cannot replace the
					// value already being returned.
					if (queue != null && openedHere)
					{
						queue.close();
					}
				}
				catch (global::com.ibm.mq.MQException closeFailure)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "isNPMClassHigh()", closeFailure, 4);
					}
				}
			}
		}
	}
}
