namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// A queue opened on a connected queue manager: built with the open options, the queue
	/// manager that owns the queue, a dynamic queue name (for a model queue) and an alternate user
	/// id; puts and gets come from MQDestination. The setters change the queue's attributes on the
	/// queue manager, which needs the queue opened for set.
	/// </summary>
	public class MQQueue : MQDestination
	{
		private const int MQOT_Q = 1;

		private const int MQIA_INHIBIT_PUT = 10; // Value assigned here

		private const int MQIA_TRIGGER_CONTROL = 24; // Value assigned here

		private const int MQIA_TRIGGER_MSG_PRIORITY = 26; // Value assigned here

		private const int MQIA_TRIGGER_TYPE = 28; // Value assigned here

		private const int MQIA_TRIGGER_DEPTH = 29; // Value assigned here

		private const int MQCA_TRIGGER_DATA = 2023; // Value assigned here

		private const int MQ_TRIGGER_DATA_LENGTH = 64; // Value assigned here

		/// <summary>
		/// Opens the queue and registers it with its queue manager, which closes it on disconnect.
		/// Empty names and user id leave the descriptor's defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQQueue(MQQueueManager qMgr, string queueName, int openOptions, string queueManagerName, string dynamicQueueName, string alternateUserId)
			: base(MQOT_Q, qMgr, queueName, openOptions, alternateUserId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueue", "<init>(MQQueueManager,String,int,String,String,String)", new object[] { qMgr, queueName, java.lang.Integer.valueOf(openOptions), queueManagerName, dynamicQueueName, alternateUserId });
			}
			com.ibm.mq.jmqi.MQOD mqod = createMQOD();
			if (isValidStringParameter(queueManagerName))
			{
				mqod.setObjectQMgrName(queueManagerName);
			}
			if (isValidStringParameter(dynamicQueueName))
			{
				mqod.setDynamicQName(dynamicQueueName);
			}
			open(mqod);
			qMgr.registerQueue(this);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueue", "<init>(MQQueueManager,String,int,String,String,String)");
			}
		}

		/// <summary>
		/// Closes the queue and takes it off its queue manager's list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override void close()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueue", "close()");
			}
			if (parentQmgr != null)
			{
				parentQmgr.unregisterQueue(this);
			}
			base.close();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueue", "close()");
			}
		}

		public virtual void setInhibitPut(int inhibit)
		{
			setInt(MQIA_INHIBIT_PUT, inhibit);
		}

		public virtual void setTriggerControl(int trigger)
		{
			setInt(MQIA_TRIGGER_CONTROL, trigger);
		}

		public virtual void setTriggerData(string data)
		{
			setString(MQCA_TRIGGER_DATA, data, MQ_TRIGGER_DATA_LENGTH);
		}

		public virtual void setTriggerDepth(int depth)
		{
			setInt(MQIA_TRIGGER_DEPTH, depth);
		}

		public virtual void setTriggerMessagePriority(int priority)
		{
			setInt(MQIA_TRIGGER_MSG_PRIORITY, priority);
		}

		public virtual void setTriggerType(int type)
		{
			setInt(MQIA_TRIGGER_TYPE, type);
		}
	}
}
