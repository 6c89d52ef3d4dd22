/*
 * Validates and normalises connection factory properties for client reconnect options, reconnect
 * timeout, clone support, connection tag and connection mode. Each validator's constructor
 * registers the property's name for domain keys 1, 2 and 4 in domainNames. Where text values are
 * allowed, it also stores a word-to-integer table in valueToCanMappings and calls
 * reverseValueMappings. Most validate methods turn the input into an Integer first: an Integer
 * passes through, anything else goes through convertToString and is then looked up by word
 * (mapperDomain 1 or 2) or parsed as decimal (other domains). Unknown words or unparsable text
 * return false, while a recognised integer outside the allowed set throws a JMSException built by
 * NLSServices.
 */
using System;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;

namespace com.ibm.msg.client.wmq.factories
{
	public partial class WMQConnectionFactory : WMQPropertyContext, ProviderConnectionFactory, JmsPropertyContext, JmsReadablePropertyContext, global::java.io.Serializable.__Interface, Map, JmqiComponent
	{
		internal sealed partial class WMQClientReconnectionOptionsPropertyValidator : WMQStandardValidators.WMQIntPropertyValidator
		{
			/// <summary>
			/// Accepts exactly four integers, so combined options are rejected: 16777216 plus
			/// 33554432 gives 50331648, which matches none of them and throws JMSFMQ1006 rather
			/// than returning false.
			/// </summary>
			public override bool validate(object value, object context)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionOptionsPropertyValidator", "validate(Object,Object)", new object[] { value, context });
				}
				// text starts as the raw value and is replaced step by step, first by a string and
				// then by an Integer, so the final Integer check sees whichever form was reached.
				object text = value;
				if (!(text is Integer))
				{
					text = convertToString(text);
				}
				if (text is string)
				{
					string text2 = (string)text;
					// Domains 1 and 2 both read the table stored under key 1, so a word is
					// resolved the same way in either domain.
					if (mapperDomain == 1 || mapperDomain == 2)
					{
						global::java.util.HashMap hashMap = (global::java.util.HashMap)valueToCanMappings.get(Integer.valueOf(1));
						if (!hashMap.containsKey(text2))
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionOptionsPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 1);
							}
							// A word missing from the table is reported as invalid by returning
							// false, not by throwing.
							return false;
						}
						// Replaces the word with its mapped value so the range check below runs on
						// it.
						text = hashMap.get(text2);
					}
					else
					{
						try
						{
							// In other domains the text must be a decimal integer; input such as
							// "abc" throws NumberFormatException, which is caught and turned into
							// a false result.
							text = Integer.valueOf(text2);
						}
						catch (NumberFormatException ex)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionOptionsPropertyValidator", "validate(Object,Object)", ex);
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionOptionsPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 2);
							}
							return false;
						}
					}
				}
				if (text is Integer)
				{
					int i = ((Integer)text).intValue();
					// Uses exact equality, so zero and the three single-bit values 2^24, 2^25 and
					// 2^26 are the only accepted values.
					if (i == 0 || i == 16777216 || i == 33554432 || i == 67108864)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionOptionsPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(true), 3);
						}
						return true;
					}
					// The inserts give the rejected value and the property's domain-4 name, used
					// to fill in message JMSFMQ1006.
					global::java.util.HashMap hashMap2 = new global::java.util.HashMap();
					hashMap2.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(i));
					hashMap2.put("XMSC_INSERT_NAME", "XMSC_WMQ_CLIENT_RECONNECT_OPTIONS");
					javax.jms.JMSException ex2 = (javax.jms.JMSException)(object)NLSServices.createException("JMSFMQ1006", hashMap2);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionOptionsPropertyValidator", "validate(Object,Object)", ex2);
					}
					throw ex2;
				}
				// Reached only when the normalised value is neither an Integer nor a string.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionOptionsPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 4);
				}
				return false;
			}

			/// <summary>
			/// Serialization constructor; it only passes the stream data to the base validator.
			/// </summary>
			[HideFromJava]
			protected WMQClientReconnectionOptionsPropertyValidator(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext streamingContext)
				: base(info, streamingContext)
			{
			}
		}

		/// <summary>
		/// Validates the reconnect timeout by adding a lower bound on top of the base integer
		/// check.
		/// </summary>
		[Serializable]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed class WMQClientReconnectionTimeoutPropertyValidator : WMQStandardValidators.WMQIntPropertyValidator
		{
			private const long serialVersionUID = -542695826704636159L;

			/// <summary>
			/// Registers only the domain-4 name; no word mappings exist, so values must already be
			/// numeric.
			/// </summary>
			public WMQClientReconnectionTimeoutPropertyValidator(int domain)
				: base(domain)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionTimeoutPropertyValidator", "<init>(int)", new object[] { Integer.valueOf(domain) });
				}
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_CLIENT_RECONNECT_TIMEOUT");
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionTimeoutPropertyValidator", "<init>(int)");
				}
			}

			public override bool validate(object value, object context)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionTimeoutPropertyValidator", "validate(Object,Object)", new object[] { value, context });
				}
				// The base integer check runs first, and its rejection returns false before the
				// sign test below.
				if (!base.validate(value, context))
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionTimeoutPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 1);
					}
					return false;
				}
				// Reads the original value rather than a converted one. Negative timeouts such as
				// -1 return false, while zero and positive values are accepted.
				if (((Integer)value).intValue() < 0)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionTimeoutPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 2);
					}
					return false;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQClientReconnectionTimeoutPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(true), 3);
				}
				return true;
			}

			[HideFromJava]
			protected WMQClientReconnectionTimeoutPropertyValidator(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext streamingContext)
				: base(info, streamingContext)
			{
			}
		}

		/// <summary>
		/// Validates clone support, which accepts the words DISABLED or ENABLED, or the integers 0
		/// or 1.
		/// </summary>
		[Serializable]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed class WMQCloneSupportPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -5026438323249820121L;

			/// <summary>
			/// The same word table is stored for domains 1 and 2, and reverseValueMappings builds
			/// the reverse direction from it.
			/// </summary>
			public WMQCloneSupportPropertyValidator(int domain)
				: base(domain)
			{
				domainNames.put(Integer.valueOf(1), "CLONESUPP");
				domainNames.put(Integer.valueOf(2), "CLS");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_CLONE_SUPPORT");
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("DISABLED", Integer.valueOf(0));
				hashMap.put("ENABLED", Integer.valueOf(1));
				valueToCanMappings.put(Integer.valueOf(1), hashMap);
				valueToCanMappings.put(Integer.valueOf(2), hashMap);
				reverseValueMappings();
			}

			/// <summary>
			/// Unlike the reconnect validators, this one writes no trace entries.
			/// </summary>
			public override bool validate(object value, object context)
			{
				object obj = value;
				// A queue connection factory context throws JMSMQ1112 before the value is
				// examined. The inserts name the setter and the context's runtime class.
				if (context is com.ibm.mq.jms.MQQueueConnectionFactory)
				{
					global::java.util.HashMap hashMap = new global::java.util.HashMap();
					hashMap.put("XMSC_INSERT_METHOD", "setCloneSupport()");
					hashMap.put("XMSC_INSERT_TYPE", global::java.lang.Object.instancehelper_getClass(context).getName());
					javax.jms.JMSException ex = (javax.jms.JMSException)(object)NLSServices.createException("JMSMQ1112", hashMap);
					throw ex;
				}
				if (!(obj is Integer))
				{
					obj = convertToString(obj);
				}
				if (obj is string)
				{
					string text = (string)obj;
					if (mapperDomain == 1 || mapperDomain == 2)
					{
						// Words are resolved through the table under key 1; a word not in it
						// returns false.
						global::java.util.HashMap hashMap = (global::java.util.HashMap)valueToCanMappings.get(Integer.valueOf(1));
						if (!hashMap.containsKey(text))
						{
							return false;
						}
						obj = hashMap.get(text);
					}
					else
					{
						try
						{
							obj = Integer.valueOf(text);
						}
						catch (NumberFormatException)
						{
							return false;
						}
					}
				}
				if (obj is Integer)
				{
					int i = ((Integer)obj).intValue();
					// Only 0 and 1 are accepted; any other integer, for example 2, throws
					// JMSFMQ1006 naming cloneSupport.
					if (i == 0 || i == 1)
					{
						return true;
					}
					global::java.util.HashMap hashMap = new global::java.util.HashMap();
					hashMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(i));
					hashMap.put("XMSC_INSERT_NAME", "cloneSupport");
					javax.jms.JMSException ex = (javax.jms.JMSException)(object)NLSServices.createException("JMSFMQ1006", hashMap);
					throw ex;
				}
				return false;
			}

			[HideFromJava]
			protected WMQCloneSupportPropertyValidator(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext streamingContext)
				: base(info, streamingContext)
			{
			}
		}

		/// <summary>
		/// Validates the connection tag, which must be supplied as a byte array and is normalised
		/// to a fixed length.
		/// </summary>
		[Serializable]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed class WMQConnTagPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -593486815816249250L;

			public WMQConnTagPropertyValidator(int domain)
				: base(domain)
			{
				domainNames.put(Integer.valueOf(1), "CONNTAG");
				domainNames.put(Integer.valueOf(2), "CNTAG");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_CONNECTION_TAG");
			}

			/// <summary>
			/// Any non-byte-array value, including a string, returns false. No length limit is
			/// checked here because toCanonical adjusts the length.
			/// </summary>
			public override bool validate(object value, object context)
			{
				if (value is byte[])
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Always returns the property under its domain-4 name, whatever name is passed in. The
			/// cast to byte[] depends on validate having accepted the value.
			/// </summary>
			public override WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(string name, object value)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnTagPropertyValidator", "toCanonical(String,Object)", new object[] { name, value });
				}
				string text = (string)domainNames.get(Integer.valueOf(4));
				byte[] array = (byte[])value;
				int num = array.Length;
				byte[] array3;
				// The result is always 128 bytes long; an input of exactly 128 bytes is reused as
				// the same array rather than copied.
				if (num == 128)
				{
					array3 = (byte[])value;
				}
				else if (num < 128)
				{
					// For a shorter tag of, say, 100 bytes, those 100 bytes are copied and the
					// remaining 28 positions are filled from the start of CMQC.MQCT_NONE.
					array3 = new byte[128];
					ByteCodeHelper.arraycopy_primitive_1(array, 0, array3, 0, num);
					ByteCodeHelper.arraycopy_primitive_1(CMQC.MQCT_NONE, 0, array3, num, 128 - num);
				}
				else
				{
					// Longer input is cut down to its first 128 bytes, and the rest is dropped
					// without an error.
					array3 = new byte[128];
					ByteCodeHelper.arraycopy_primitive_1(array, 0, array3, 0, 128);
				}
				WMQValidationInterface.WMQPropertyValidatorDatatype wmqpropertyValidatorDatatype = new WMQValidationInterface.WMQPropertyValidatorDatatype(text, array3);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnTagPropertyValidator", "toCanonical(String,Object)", wmqpropertyValidatorDatatype);
				}
				return wmqpropertyValidatorDatatype;
			}

			[HideFromJava]
			protected WMQConnTagPropertyValidator(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext streamingContext)
				: base(info, streamingContext)
			{
			}
		}

		/// <summary>
		/// Validates the connection mode, accepting either an integer code or one of the registered
		/// words.
		/// </summary>
		[Serializable]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed class WMQConnectionModePropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 6461105230365657215L;

			public WMQConnectionModePropertyValidator(int domain)
				: base(domain)
			{
				domainNames.put(Integer.valueOf(1), "TRANSPORT");
				domainNames.put(Integer.valueOf(2), "TRAN");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_CONNECTION_MODE");
				// Word table: BIND is 0, CLIENT 1, DIRECT 2, DIRECTHTTP 4 and BINDINGS_THEN_CLIENT
				// 8. Domains 1 and 2 share it.
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("CLIENT", Integer.valueOf(1));
				hashMap.put("BIND", Integer.valueOf(0));
				hashMap.put("DIRECT", Integer.valueOf(2));
				hashMap.put("DIRECTHTTP", Integer.valueOf(4));
				hashMap.put("BINDINGS_THEN_CLIENT", Integer.valueOf(8));
				valueToCanMappings.put(Integer.valueOf(1), hashMap);
				valueToCanMappings.put(Integer.valueOf(2), hashMap);
				reverseValueMappings();
			}

			public override bool validate(object value, object context)
			{
				object obj = value;
				// The context is cast up front because client mode reads another property from it.
				JmsPropertyContext propertyContext = (JmsPropertyContext)context;
				if (!(obj is Integer))
				{
					obj = convertToString(obj);
				}
				if (obj is Integer || obj is string)
				{
					int num;
					if (obj is Integer)
					{
						num = ((Integer)obj).intValue();
					}
					else if (mapperDomain == 1 || mapperDomain == 2)
					{
						global::java.util.HashMap hashMap = (global::java.util.HashMap)valueToCanMappings.get(Integer.valueOf(1));
						// The string itself is the lookup key, and an unknown word returns false.
						if (!hashMap.containsKey(obj))
						{
							return false;
						}
						num = ((Integer)hashMap.get(obj)).intValue();
					}
					else
					{
						try
						{
							// In non-mapped domains, text that does not parse as an integer
							// returns false.
							num = Integer.parseInt((string)obj);
						}
						catch (NumberFormatException)
						{
							return false;
						}
					}
					switch (num)
					{
					// Mode 8 is accepted without any platform or context check.
					case 8:
						return true;
					case 0:
					case 1:
					{
						// Mode 0 is refused on the OS_NSS platform, throwing JMSMQ1006.
						if (num == 0 && CSSystem.currentPlatform().equals(CSSystem.Platform.OS_NSS))
						{
							global::java.util.HashMap hashMap3 = new global::java.util.HashMap();
							hashMap3.put("XMSC_INSERT_VALUE", "WMQConstants.WMQ_CM_BINDINGS");
							hashMap3.put("XMSC_INSERT_PROPERTY", "XMSC_WMQ_CONNECTION_MODE");
							javax.jms.JMSException ex3 = (javax.jms.JMSException)(object)NLSServices.createException("JMSMQ1006", hashMap3);
							throw ex3;
						}
						if (num == 1)
						{
							// Client mode reads the current XMSC_WMQ_CONNECT_OPTIONS, so that
							// property must already be readable from the context. Options of 24
							// set both tested bits and throw, while options of 4 set neither and
							// pass.
							int intProperty = propertyContext.getIntProperty("XMSC_WMQ_CONNECT_OPTIONS");
							if ((intProperty & 8) != 0 || (intProperty & 16) != 0)
							{
								global::java.util.HashMap hashMap2 = new global::java.util.HashMap();
								hashMap2.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(intProperty));
								hashMap2.put("XMSC_INSERT_NAME", "Invalid connection options when in client mode");
								javax.jms.JMSException ex = (javax.jms.JMSException)(object)NLSServices.createException("JMSFMQ1006", hashMap2);
								throw ex;
							}
						}
						return true;
					}
					case 2:
					case 4:
					{
						// Modes 2 and 4 are refused outright on OS_NSS.
						if (CSSystem.currentPlatform().equals(CSSystem.Platform.OS_NSS))
						{
							global::java.util.HashMap hashMap4 = new global::java.util.HashMap();
							hashMap4.put("XMSC_INSERT_VALUE", "WMQConstants.RTT_CM_TCP");
							hashMap4.put("XMSC_INSERT_PROPERTY", "XMSC_WMQ_CONNECTION_MODE");
							javax.jms.JMSException ex4 = (javax.jms.JMSException)(object)NLSServices.createException("JMSMQ1006", hashMap4);
							throw ex4;
						}
						Class @class = global::java.lang.Object.instancehelper_getClass(context);
						// Compares exact runtime classes, so only these four classes are rejected
						// and a subclass of any of them would still be accepted.
						if (global::java.lang.Object.instancehelper_equals(@class, ikvm.@internal.ClassLiteral<com.ibm.mq.jms.MQQueueConnectionFactory>.Value) || global::java.lang.Object.instancehelper_equals(@class, ikvm.@internal.ClassLiteral<com.ibm.mq.jms.MQXAConnectionFactory>.Value) || global::java.lang.Object.instancehelper_equals(@class, ikvm.@internal.ClassLiteral<com.ibm.mq.jms.MQXAQueueConnectionFactory>.Value) || global::java.lang.Object.instancehelper_equals(@class, ikvm.@internal.ClassLiteral<com.ibm.mq.jms.MQXATopicConnectionFactory>.Value))
						{
							global::java.util.HashMap hashMap5 = new global::java.util.HashMap();
							hashMap5.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(num));
							hashMap5.put("XMSC_INSERT_NAME", "transportType");
							javax.jms.JMSException ex5 = (javax.jms.JMSException)(object)NLSServices.createException("JMSFMQ1006", hashMap5);
							throw ex5;
						}
						return true;
					}
					// Any other code, for example 3, throws JMSFMQ1006 naming transportType.
					default:
					{
						global::java.util.HashMap hashMap = new global::java.util.HashMap();
						hashMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(num));
						hashMap.put("XMSC_INSERT_NAME", "transportType");
						javax.jms.JMSException ex2 = (javax.jms.JMSException)(object)NLSServices.createException("JMSFMQ1006", hashMap);
						throw ex2;
					}
					}
				}
				// Reached when convertToString yields neither a string nor an Integer.
				return false;
			}

			[HideFromJava]
			protected WMQConnectionModePropertyValidator(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext streamingContext)
				: base(info, streamingContext)
			{
			}
		}

		[Serializable]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed partial class WMQConnectionNameListPropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
		{
			/// <summary>
			/// Serialization version identifier for this validator class.
			/// </summary>
			private const long serialVersionUID = -542695826704636159L;
		}
	}
}
