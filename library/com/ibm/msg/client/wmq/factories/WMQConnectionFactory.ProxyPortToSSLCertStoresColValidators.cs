#if !NO_IMPORTS
using com.ibm.msg.client.commonservices.trace;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.util;
#endif
namespace com.ibm.msg.client.wmq.factories
{
	public partial class WMQConnectionFactory : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, com.ibm.msg.client.provider.ProviderConnectionFactory, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, java.util.Map, com.ibm.mq.jmqi.system.JmqiComponent
	{
		internal sealed partial class WMQProxyPortPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[] { "javax.jms.JMSException" })]
			[LineNumberTable(new byte[]
				{
					171, 108, 98, 104, 102, 113, 119, 113, 135, 104,
					200, 136, 247, 69, 226, 61, 129, 162, 104, 172,
					132, 103, 115, 114, 147, 136, 130
				})]
			public override bool validate(object param, object context)
			{
				object local = param;
				if (context is com.ibm.mq.jms.MQQueueConnectionFactory)
				{
					HashMap v = new HashMap();
					v.put("XMSC_INSERT_METHOD", "setProxyPort()");
					v.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(context).getName());
					javax.jms.JMSException e = (javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1112", v);

					throw e;
				}

				if (!(local is java.lang.Integer))
				{
					local = convertToString(local);
				}

				if (local is string)
				{
					try
					{
						local = java.lang.Integer.valueOf((string) local);
					}
					catch (java.lang.NumberFormatException)
					{
						return false;
					}
				}

				if (local is java.lang.Integer)
				{
					int num = (local as java.lang.Integer).intValue();
					if (num < 0)
					{
						HashMap v2 = new HashMap();
						v2.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
						v2.put("XMSC_INSERT_NAME", "proxyPort");
						javax.jms.JMSException e2 = (javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", v2);

						throw e2;
					}

					return true;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[] { "javax.jms.JMSException" })]
			[LineNumberTable(new byte[] { 171, 150, 103, 186, 119, 114, 103, 183, 162, 103, 183 })]
			public override bool crossPropertyValidate(object param)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQProxyPortPropertyValidator", "crossPropertyValidate(Object)", new object[] { param });
				}

				if (((com.ibm.msg.client.jms.JmsPropertyContext)param).getIntProperty("XMSC_RTT_PROXY_PORT") != 443 && ((com.ibm.msg.client.jms.JmsPropertyContext)param).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 0)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQProxyPortPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
					}

					return false;
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQProxyPortPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
				}

				return true;
			}

			[HideFromJava]
			protected WMQProxyPortPropertyValidator(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
		}

		[System.Serializable()]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQPubAckIntervalPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -7759281454969029483L;
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 172, 29, 105, 119, 119, 119 })]
			public WMQPubAckIntervalPropertyValidator(int toolkitPropertyScope) : 
					base(toolkitPropertyScope)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "PUBACKINT");
				domainNames.put(java.lang.Integer.valueOf(2), "PAI");
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_PUB_ACK_INTERVAL");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[] { "javax.jms.JMSException" })]
			[LineNumberTable(new byte[]
				{
					172, 39, 98, 104, 102, 113, 119, 113, 135, 104,
					200, 136, 247, 69, 226, 61, 129, 162, 107, 108,
					136, 103, 115, 114, 147, 168, 130
				})]
			public override bool validate(object param, object context)
			{
				object local = param;
				if (context is com.ibm.mq.jms.MQQueueConnectionFactory)
				{
					HashMap v = new HashMap();
					v.put("XMSC_INSERT_METHOD", "setPubAckInterval()");
					v.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(context).getName());
					javax.jms.JMSException e = (javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1112", v);

					throw e;
				}

				if (!(local is java.lang.Integer))
				{
					local = convertToString(local);
				}

				if (local is string)
				{
					try
					{
						local = java.lang.Integer.valueOf((string) local);
					}
					catch (java.lang.NumberFormatException)
					{
						return false;
					}
				}

				if (local is java.lang.Integer)
				{
					int num = (local as java.lang.Integer).intValue();
					if (num != -1 && num < 0)
					{
						HashMap v2 = new HashMap();
						v2.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
						v2.put("XMSC_INSERT_NAME", "PubAckInterval");
						javax.jms.JMSException e2 = (javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", v2);
						throw e2;
					}

					return true;
				}
				return false;
			}

			[HideFromJava]
			protected WMQPubAckIntervalPropertyValidator(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
		}

		[System.Serializable()]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQQMgrCCSIDPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -4143839812665823110L;
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 161, 181, 105, 119, 119, 119 })]
			public WMQQMgrCCSIDPropertyValidator(int toolkitPropertyScope) : 
					base(toolkitPropertyScope)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "CCSID");
				domainNames.put(java.lang.Integer.valueOf(2), "CCS");
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_QMGR_CCSID");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[] { "javax.jms.JMSException" })]
			[LineNumberTable(new byte[] { 161, 190, 130, 136, 247, 69, 226, 61, 129, 162, 107, 236, 69, 100, 102, 114, 113, 145, 135, 156, 98, 168 })]
			public override bool validate(object param, object context)
			{
				object local = param;
				if (local is string)
				{
					try
					{
						local = java.lang.Integer.valueOf((string) local);
					}
					catch (java.lang.NumberFormatException)
					{
						return false;
					}
				}

				if (local is java.lang.Integer)
				{
					int num = (local as java.lang.Integer).intValue();
					try
					{
						if (num < 0)
						{
							HashMap v = new HashMap();
							v.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
							v.put("XMSC_INSERT_NAME", "CCSID");
							javax.jms.JMSException e = (javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", v);

							throw e;
						}

						return true;
					}
					catch (javax.jms.JMSException)
					{
						throw;
					}
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[] { "javax.jms.JMSException" })]
			[LineNumberTable(new byte[] { 161, 226, 103, 186, 119, 114, 103, 183, 162, 103, 183 })]
			public override bool crossPropertyValidate(object param)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQQMgrCCSIDPropertyValidator", "crossPropertyValidate(Object)", new object[] { param });
				}

				if (((com.ibm.msg.client.jms.JmsPropertyContext)param).getIntProperty("XMSC_WMQ_QMGR_CCSID") != 819 && ((com.ibm.msg.client.jms.JmsPropertyContext)param).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 0)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQQMgrCCSIDPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
					}

					return false;
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQQMgrCCSIDPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
				}

				return true;
			}

			[HideFromJava]
			protected WMQQMgrCCSIDPropertyValidator(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
		}

		[System.Serializable()]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQQueueManagerPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQQueueNamePropertyValidator
		{
			private const long serialVersionUID = 6046121161697048153L;
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 172, 91, 105, 119, 119, 119 })]
			public WMQQueueManagerPropertyValidator(int toolkitPropertyScope) : 
					base(toolkitPropertyScope)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "QMANAGER");
				domainNames.put(java.lang.Integer.valueOf(2), "QMGR");
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_QUEUE_MANAGER");
			}

			[HideFromJava]
			protected WMQQueueManagerPropertyValidator(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
		}

		[System.Serializable()]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQRcvIsolPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -5326028447026745256L;
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
				{
					172, 163, 105, 119, 119, 183, 102, 114, 114, 146,
					115, 179, 136
				})]
			public WMQRcvIsolPropertyValidator(int toolkitPropertyScope) : 
					base(toolkitPropertyScope)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "RECEIVEISOLATION");
				domainNames.put(java.lang.Integer.valueOf(2), "RCVISOL");
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_RECEIVE_ISOLATION");
				HashMap val = new HashMap();
				val.put("COMMITTED", java.lang.Integer.valueOf(0));
				val.put("UNCOMMITTED", java.lang.Integer.valueOf(1));
				val.put("DEFAULT", java.lang.Integer.valueOf(0));
				valueToCanMappings.put(java.lang.Integer.valueOf(1), val);
				valueToCanMappings.put(java.lang.Integer.valueOf(2), val);
				reverseValueMappings();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[] { "javax.jms.JMSException" })]
			[LineNumberTable(new byte[]
				{
					172, 184, 98, 104, 200, 107, 146, 119, 105, 104,
					130, 162, 194, 247, 69, 226, 61, 129, 194, 107,
					108, 178, 194, 103, 172, 102, 114, 113, 146, 200
				})]
			public override bool validate(object param, object context)
			{
				object local = param;
				if (!(local is java.lang.Integer))
				{
					local = convertToString(local);
				}

				if (local is string)
				{
					if (mapperDomain == 1 || mapperDomain == 2)
					{
						HashMap v = (HashMap) valueToCanMappings.@get(java.lang.Integer.valueOf(1));
						if (v.containsKey(local))
						{
							local = v.@get(local);
						}
						else
						{
							return false;
						}
					}
					else
					{
						try
						{
							local = java.lang.Integer.valueOf((string) local);
						}
						catch (java.lang.NumberFormatException)
						{
							return false;
						}
					}
				}

				if (local is java.lang.Integer)
				{
					int local2 = ((local as java.lang.Integer).intValue());
					if (local2 == 0 || local2 == 1)
					{
						return true;
					}

					if (Trace.isOn)
					{
						Trace.traceData(this, "invalid parameter specified. Not setting", null);
					}

					HashMap v2 = new HashMap();
					v2.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(local2));
					v2.put("XMSC_INSERT_NAME", "receiveIsolation");
					javax.jms.JMSException e = (javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", v2);
					throw e;
				}

				return false;
			}

			[HideFromJava]
			protected WMQRcvIsolPropertyValidator(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
		}

		[System.Serializable()]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQReceiveExitInitPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQStringPropertyValidator
		{
			private const long serialVersionUID = 523959514006874514L;
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 172, 129, 105, 119, 119, 119 })]
			public WMQReceiveExitInitPropertyValidator(int toolkitPropertyScope) : 
					base(toolkitPropertyScope)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "RECEXITINIT");
				domainNames.put(java.lang.Integer.valueOf(2), "RCXI");
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_RECEIVE_EXIT_INIT");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 172, 138, 103, 190, 105, 103, 177 })]
			public override com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(string propName, object value)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQReceiveExitInitPropertyValidator", "toCanonical(String,Object)", new object[]
						{
							propName,
							value
						});
				}

				com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype val = toCanonicalNoTrim(propName, value);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQReceiveExitInitPropertyValidator", "toCanonical(String,Object)", val);
				}

				return val;
			}

			[HideFromJava]
			protected WMQReceiveExitInitPropertyValidator(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
		}

		[System.Serializable()]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQReceiveExitPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQStringPropertyValidator
		{
			private const long serialVersionUID = -4603255629202181269L;
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 172, 110, 105, 119, 119, 119 })]
			public WMQReceiveExitPropertyValidator(int toolkitPropertyScope) : 
					base(toolkitPropertyScope)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "RECEXIT");
				domainNames.put(java.lang.Integer.valueOf(2), "RCX");
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_RECEIVE_EXIT");
			}

			[HideFromJava]
			protected WMQReceiveExitPropertyValidator(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
		}

		[System.Serializable()]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQRescanIntervalPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQQueueNamePropertyValidator
		{
			private const long serialVersionUID = 6182528870830046926L;
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 172, 251, 105, 119, 119, 119 })]
			public WMQRescanIntervalPropertyValidator(int toolkitPropertyScope) : 
					base(toolkitPropertyScope)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "RESCANINT");
				domainNames.put(java.lang.Integer.valueOf(2), "RINT");
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_RESCAN_INTERVAL");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[] { "javax.jms.JMSException" })]
			[LineNumberTable(new byte[]
				{
					173, 4, 98, 104, 200, 136, 247, 69, 226, 61,
					129, 162, 104, 108, 132, 102, 114, 113, 145, 135,
					130
				})]
			public override bool validate(object param, object context)
			{
				object local = param;
				if (!(local is java.lang.Integer))
				{
					local = convertToString(local);
				}

				if (local is string)
				{
					try
					{
						local = java.lang.Integer.valueOf((string) local);
					}
					catch (java.lang.NumberFormatException)
					{
						return false;
					}
				}

				if (local is java.lang.Integer)
				{
					int num = (local as java.lang.Integer).intValue();
					if (num < 0)
					{
						HashMap v = new HashMap();
						v.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
						v.put("XMSC_INSERT_NAME", "rescanInterval");
						javax.jms.JMSException e = (javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", v);

						throw e;
					}

					return true;
				}
				return false;
			}

			[HideFromJava]
			protected WMQRescanIntervalPropertyValidator(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
		}

		[System.Serializable()]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed partial class WMQSSLCertStoresColPropertyValidator : com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -8934571746754688885L;
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 174, 116, 105, 119 })]
			public WMQSSLCertStoresColPropertyValidator(int toolkitPropertyScope) : 
					base(toolkitPropertyScope)
			{
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_SSL_CERT_STORES_COL");
			}

			[Throws(new string[] { "javax.jms.JMSException" })]
			[LineNumberTable(new byte[] { 174, 122, 104, 130, 131, 130 })]
			public override bool validate(object param, object context)
			{
				if (param is Collection)
				{
					return true;
				}

				if (param == null)
				{
					return true;
				}

				return false;
			}
		}
	}
}
