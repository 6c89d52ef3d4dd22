namespace com.ibm.msg.client.wmq.factories
{
	using com.ibm.msg.client.wmq.common.@internal;

	public partial class WMQConnectionFactory
	{
		/// <summary>
		/// The administered object type (XMSC_ADMIN_OBJECT_TYPE) of a connection factory: any value
		/// is accepted, under its bean-style name only.
		/// </summary>
		[System.Serializable]
		internal sealed class WMQAdminObjectPropertyValidator : WMQStandardValidators.WMQTrivialPropertyValidator
		{
			public WMQAdminObjectPropertyValidator(int validationContext) : base(validationContext)
			{
				this.domainNames.put(java.lang.Integer.valueOf(4), "XMSC_ADMIN_OBJECT_TYPE");
			}

			[IKVM.Attributes.HideFromJava]
			protected WMQAdminObjectPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>
		/// The queue of the non-durable subscriptions of the connections (XMSC_WMQ_BROKER_CC_SUBQ,
		/// BROKERCCSUBQ, CCSUB): a queue name.
		/// </summary>
		[System.Serializable]
		internal sealed class WMQBrokerCCSubQPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
		{
			public WMQBrokerCCSubQPropertyValidator(int validationContext) : base(validationContext)
			{
				this.domainNames.put(java.lang.Integer.valueOf(1), "BROKERCCSUBQ");
				this.domainNames.put(java.lang.Integer.valueOf(2), "CCSUB");
				this.domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_BROKER_CC_SUBQ");
				this.applicablePropertyName = (string)this.domainNames.get(java.lang.Integer.valueOf(validationContext));
			}

			[IKVM.Attributes.HideFromJava]
			protected WMQBrokerCCSubQPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		// Class set-up hook that the XA factory calls first; the static constructor does the work.
		public static void ClassInit()
		{
		}
	}
}
