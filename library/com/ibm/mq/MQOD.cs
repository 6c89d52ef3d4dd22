namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Object descriptor: names the object to open (type, name, queue manager, dynamic queue name,
	/// alternate user id), or the queues of a distribution list. getJMQIStructure copies the
	/// fields into the JMQI structure before a call, updateFromJMQIStructure copies the results
	/// back after it.
	/// </summary>
	public class MQOD : com.ibm.mq.jmqi.JmqiObject
	{
		private com.ibm.mq.jmqi.MQOD jmqiStructure;

		private MQDistributionListItem[] items;

		private com.ibm.mq.jmqi.MQRR[] responseRecords;

		public int ObjectType;

		public string ObjectName;

		public string ObjectQMgrName;

		public string DynamicQName;

		public string AlternateUserId;

		/// <summary>
		/// A queue (object type 1) with no name yet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQOD()
			: base(MQSESSION.getJmqiEnv())
		{
			jmqiStructure = MQSESSION.getJmqiEnv().newMQOD();
			items = null;
			responseRecords = null;
			ObjectType = 1;
			ObjectName = "";
			ObjectQMgrName = "";
			DynamicQName = MQSESSION.getProductPrefix() + ".*";
			AlternateUserId = "";
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQOD", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQOD", "<init>()");
			}
		}

		/// <summary>
		/// A distribution list: a version 2 descriptor with one object record (queue and queue
		/// manager name) and one response record for each item. The items receive the completion
		/// and reason code of their queue after the open.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQOD(MQDistributionListItem[] items)
			: this()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQOD", "<init>(MQDistributionListItem [ ])", new object[] { items });
			}
			this.items = items;
			jmqiStructure.setVersion(2);
			com.ibm.mq.jmqi.ObjectRecord[] objectRecords = new com.ibm.mq.jmqi.ObjectRecord[items.Length];
			responseRecords = new com.ibm.mq.jmqi.MQRR[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				objectRecords[i] = MQSESSION.getJmqiEnv().newMQOR();
				objectRecords[i].setObjectName(items[i].queueName);
				objectRecords[i].setObjectQMgrName(items[i].queueManagerName);
				responseRecords[i] = MQSESSION.getJmqiEnv().newMQRR();
			}
			jmqiStructure.setRecsPresent(items.Length);
			jmqiStructure.setObjectRecords(objectRecords);
			jmqiStructure.setResponseRecords(responseRecords);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQOD", "<init>(MQDistributionListItem [ ])");
			}
		}

		protected internal virtual com.ibm.mq.jmqi.MQOD getJMQIStructure()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQOD", "getJMQIStructure()");
			}
			jmqiStructure.setObjectType(ObjectType);
			jmqiStructure.setObjectName(ObjectName);
			jmqiStructure.setObjectQMgrName(ObjectQMgrName);
			jmqiStructure.setDynamicQName(DynamicQName);
			jmqiStructure.setAlternateUserId(AlternateUserId);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQOD", "getJMQIStructure()", jmqiStructure);
			}
			return jmqiStructure;
		}

		protected internal virtual void updateFromJMQIStructure()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQOD", "updateFromJMQIStructure()");
			}
			ObjectType = jmqiStructure.getObjectType();
			ObjectName = jmqiStructure.getObjectName();
			ObjectQMgrName = jmqiStructure.getObjectQMgrName();
			DynamicQName = jmqiStructure.getDynamicQName();
			AlternateUserId = jmqiStructure.getAlternateUserId();
			if (items != null)
			{
				com.ibm.mq.jmqi.MQRR[] records = jmqiStructure.getResponseRecords();
				for (int i = 0; i < items.Length && records != null && i < records.Length; i++)
				{
					items[i].completionCode = records[i].getCompCode();
					items[i].reasonCode = records[i].getReason();
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQOD", "updateFromJMQIStructure()");
			}
		}

		protected internal virtual int getKnownDestCount()
		{
			return jmqiStructure.getKnownDestCount();
		}

		protected internal virtual int getUnknownDestCount()
		{
			return jmqiStructure.getUnknownDestCount();
		}

		protected internal virtual int getInvalidDestCount()
		{
			return jmqiStructure.getInvalidDestCount();
		}
	}
}
