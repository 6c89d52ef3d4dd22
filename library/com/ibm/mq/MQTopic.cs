namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// A topic on a connected queue manager, named by a topic string and/or a topic object. Opened
	/// for publication it is an output destination (puts publish on the topic); opened for
	/// subscription it subscribes, and gets read the subscription's messages: from a queue the
	/// queue manager manages, or from the destination given. A subscription name makes a durable
	/// subscription (with the durable option).
	/// </summary>
	public class MQTopic : MQDestination
	{
		private const int MQOT_TOPIC = 8; // Value assigned here

		private const int MQTOPIC_OPEN_AS_SUBSCRIPTION = 1; // Value assigned here

		private const int MQSO_MANAGED = 0x20; // Value assigned here

		private MQSubscription subscription;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQTopic(MQQueueManager qMgr, string topicName, string topicObject, int openAs, int options)
			: this(qMgr, topicName, topicObject, openAs, options, null)
		{
		}

		/// <summary>
		/// Opens the topic for publication, or subscribes to it with a managed queue (openAs 1).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQTopic(MQQueueManager qMgr, string topicName, string topicObject, int openAs, int options, string altUserId)
			: base(MQOT_TOPIC, qMgr, topicObject, options, altUserId)
		{
			if (openAs == MQTOPIC_OPEN_AS_SUBSCRIPTION)
			{
				subscribe(qMgr, null, topicName, topicObject, options, altUserId, null);
			}
			else
			{
				openForPublication(qMgr, topicName);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQTopic(MQQueueManager qMgr, string topicName, string topicObject, int options, string altUserId, string subscriptionName)
			: this(qMgr, topicName, topicObject, options, altUserId, subscriptionName, null)
		{
		}

		/// <summary>
		/// Subscribes with a managed queue under the subscription name. No subscription
		/// parameters are applied from the table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQTopic(MQQueueManager qMgr, string topicName, string topicObject, int options, string altUserId, string subscriptionName, java.util.Hashtable parameters)
			: base(MQOT_TOPIC, qMgr, topicObject, options, altUserId)
		{
			subscribe(qMgr, null, topicName, topicObject, options, altUserId, subscriptionName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQTopic(MQQueueManager qMgr, MQDestination destination, string topicName, string topicObject, int options)
			: this(qMgr, destination, topicName, topicObject, options, null, null, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQTopic(MQQueueManager qMgr, MQDestination destination, string topicName, string topicObject, int options, string altUserId)
			: this(qMgr, destination, topicName, topicObject, options, altUserId, null, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQTopic(MQQueueManager qMgr, MQDestination destination, string topicName, string topicObject, int options, string altUserId, string subscriptionName)
			: this(qMgr, destination, topicName, topicObject, options, altUserId, subscriptionName, null)
		{
		}

		/// <summary>
		/// Subscribes with the publications sent to the destination given, which must be open.
		/// No subscription parameters are applied from the table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQTopic(MQQueueManager qMgr, MQDestination destination, string topicName, string topicObject, int options, string altUserId, string subscriptionName, java.util.Hashtable parameters)
			: base(MQOT_TOPIC, qMgr, topicObject, options, altUserId)
		{
			subscribe(qMgr, destination, topicName, topicObject, options, altUserId, subscriptionName);
		}

		private void openForPublication(MQQueueManager qMgr, string topicName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQTopic", "openForPublication(MQQueueManager,String)", new object[] { qMgr, topicName });
			}
			com.ibm.mq.jmqi.MQOD mqod = createMQOD();
			if (isValidStringParameter(topicName))
			{
				mqod.getObjectString().setVsString(topicName);
			}
			open(mqod);
			qMgr.registerTopic(this);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQTopic", "openForPublication(MQQueueManager,String)");
			}
		}

		private void subscribe(MQQueueManager qMgr, MQDestination destination, string topicName, string topicObject, int options, string altUserId, string subscriptionName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQTopic", "subscribe(MQQueueManager,MQDestination,String,String,int,String,String)", new object[] { qMgr, destination, topicName, topicObject, java.lang.Integer.valueOf(options), altUserId, subscriptionName });
			}
			com.ibm.mq.jmqi.MQSD mqsd = env.newMQSD();
			if (destination == null)
			{
				mqsd.setOptions(options | MQSO_MANAGED);
			}
			else
			{
				mqsd.setOptions(options & ~MQSO_MANAGED);
				// The subscription delivers to the destination's queue, and gets read from it.
				Hobj = destination.Hobj;
			}
			if (isValidStringParameter(topicObject))
			{
				mqsd.setObjectName(topicObject);
			}
			if (isValidStringParameter(topicName))
			{
				mqsd.getObjectString().setVsString(topicName);
			}
			if (isValidStringParameter(altUserId))
			{
				mqsd.setAlternateUserId(altUserId);
			}
			if (isValidStringParameter(subscriptionName))
			{
				mqsd.getSubName().setVsString(subscriptionName);
			}
			subscription = new MQSubscription(this, mqsd);
			// The managed queue's handle is this topic's to close; a given destination keeps its
			// own.
			resourceOpen = destination == null;
			setOpen(true);
			qMgr.registerTopic(this);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQTopic", "subscribe(MQQueueManager,MQDestination,String,String,int,String,String)");
			}
		}

		/// <summary>
		/// Ends the subscription (if any), closes the topic and takes it off its queue manager's
		/// list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override void close()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQTopic", "close()");
			}
			if (parentQmgr != null)
			{
				parentQmgr.unregisterTopic(this);
			}
			if (subscription != null)
			{
				subscription.close();
			}
			base.close();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQTopic", "close()");
			}
		}
	}
}
