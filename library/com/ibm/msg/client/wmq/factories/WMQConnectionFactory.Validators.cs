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
				nameProperty(this, validationContext, "BROKERCCSUBQ", "CCSUB", "XMSC_WMQ_BROKER_CC_SUBQ");
			}

			[IKVM.Attributes.HideFromJava]
			protected WMQBrokerCCSubQPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>The application name the connection presents to the queue manager (XMSC_WMQ_APPNAME, APPLICATIONNAME, APPNAME).</summary>
		[System.Serializable]
		internal sealed class WMQAppNamePropertyValidator : WMQStandardValidators.WMQApplicationNamePropertyValidator
		{
			public WMQAppNamePropertyValidator(int validationContext) : base(validationContext)
			{
				nameProperty(this, validationContext, "APPLICATIONNAME", "APPNAME", "XMSC_WMQ_APPNAME");
			}

			[IKVM.Attributes.HideFromJava]
			protected WMQAppNamePropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>Which asynchronous exceptions reach the exception listener: all (-1) or only a broken connection (1) (XMSC_ASYNC_EXCEPTIONS, ASYNCEXCEPTION, AEX): one of -1, 1.</summary>
		[System.Serializable]
		internal sealed class WMQAsyncExceptionsPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			public WMQAsyncExceptionsPropertyValidator(int validationContext) : base(validationContext)
			{
				nameProperty(this, validationContext, "ASYNCEXCEPTION", "AEX", "XMSC_ASYNC_EXCEPTIONS");
			}

			[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object value, object context)
			{
				return validateIntChoice(value, this.applicablePropertyName, new int[] { -1, 1 });
			}

			[IKVM.Attributes.HideFromJava]
			protected WMQAsyncExceptionsPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>The broker control queue (XMSC_WMQ_BROKER_CONTROLQ, BROKERCONQ, BCON).</summary>
		[System.Serializable]
		internal sealed class WMQBrokerControlQPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
		{
			public WMQBrokerControlQPropertyValidator(int validationContext) : base(validationContext)
			{
				nameProperty(this, validationContext, "BROKERCONQ", "BCON", "XMSC_WMQ_BROKER_CONTROLQ");
			}

			[IKVM.Attributes.HideFromJava]
			protected WMQBrokerControlQPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>The broker publication queue (XMSC_WMQ_BROKER_PUBQ, BROKERPUBQ, BPUB).</summary>
		[System.Serializable]
		internal sealed class WMQBrokerPubQPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
		{
			public WMQBrokerPubQPropertyValidator(int validationContext) : base(validationContext)
			{
				nameProperty(this, validationContext, "BROKERPUBQ", "BPUB", "XMSC_WMQ_BROKER_PUBQ");
			}

			[IKVM.Attributes.HideFromJava]
			protected WMQBrokerPubQPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>The queue manager the broker runs on (XMSC_WMQ_BROKER_QMGR, BROKERQMGR, BQM).</summary>
		[System.Serializable]
		internal sealed class WMQBrokerQMgrPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
		{
			public WMQBrokerQMgrPropertyValidator(int validationContext) : base(validationContext)
			{
				nameProperty(this, validationContext, "BROKERQMGR", "BQM", "XMSC_WMQ_BROKER_QMGR");
			}

			[IKVM.Attributes.HideFromJava]
			protected WMQBrokerQMgrPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>The broker subscription queue (XMSC_WMQ_BROKER_SUBQ, BROKERSUBQ, BSUB).</summary>
		[System.Serializable]
		internal sealed class WMQBrokerSubQPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
		{
			public WMQBrokerSubQPropertyValidator(int validationContext) : base(validationContext)
			{
				nameProperty(this, validationContext, "BROKERSUBQ", "BSUB", "XMSC_WMQ_BROKER_SUBQ");
			}

			[IKVM.Attributes.HideFromJava]
			protected WMQBrokerSubQPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>The broker version: unspecified (-1), version 1 (0) or version 2 (1) (brokerVersion, BROKERVER, BVER): one of -1, 0, 1.</summary>
		[System.Serializable]
		internal sealed class WMQBrokerVersionPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			public WMQBrokerVersionPropertyValidator(int validationContext) : base(validationContext)
			{
				nameProperty(this, validationContext, "BROKERVER", "BVER", "brokerVersion");
			}

			[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object value, object context)
			{
				return validateIntChoice(value, this.applicablePropertyName, new int[] { -1, 0, 1 });
			}

			[IKVM.Attributes.HideFromJava]
			protected WMQBrokerVersionPropertyValidator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>
		/// Names a validator's property in each domain (1 the admin tool's long name, 2 its short
		/// name, 4 the property's own name) and takes the one of its validation context.
		/// </summary>
		private static void nameProperty(WMQStandardValidators.WMQPropertyValidator validator, int validationContext, string longName, string shortName, string propertyName)
		{
			validator.domainNames.put(java.lang.Integer.valueOf(1), longName);
			validator.domainNames.put(java.lang.Integer.valueOf(2), shortName);
			validator.domainNames.put(java.lang.Integer.valueOf(4), propertyName);
			validator.applicablePropertyName = (string)validator.domainNames.get(java.lang.Integer.valueOf(validationContext));
		}

		/// <summary>
		/// An integer setting (an Integer, or text holding one) that must be one of the allowed
		/// values; anything else is JMSCMQ0004 naming the property and the value.
		/// </summary>
		private static bool validateIntChoice(object value, string propertyName, int[] allowed)
		{
			int number;
			if (value is java.lang.Integer)
			{
				number = ((java.lang.Integer)value).intValue();
			}
			else
			{
				try
				{
					number = java.lang.Integer.parseInt(java.lang.String.valueOf(value).Trim());
				}
				catch (java.lang.NumberFormatException)
				{
					throw badValue(propertyName, java.lang.String.valueOf(value));
				}
			}
			if (System.Array.IndexOf(allowed, number) < 0)
			{
				throw badValue(propertyName, java.lang.String.valueOf(number));
			}
			return true;
		}

		private static javax.jms.JMSException badValue(string propertyName, string value)
		{
			java.util.HashMap inserts = new java.util.HashMap();
			inserts.put("XMSC_INSERT_PROPERTY", propertyName);
			inserts.put("XMSC_INSERT_VALUE", value);
			return (javax.jms.JMSException)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0004", inserts);
		}

		// Class set-up hook that the XA factory calls first; the static constructor does the work.
		public static void ClassInit()
		{
		}
	}
}
