/*
 * Validators for connection-factory properties, each nested in WMQConnectionFactory. Each
 * constructor registers one property's names under domain keys 1, 2 and 4 in the inherited
 * domainNames map, and some also register YES/NO value mappings. The validate overrides turn the
 * input into an Integer, either directly or through convertToString and Integer.valueOf, and then
 * check a range. An out-of-range value throws a JMSFMQ1006 exception whose inserts carry the value
 * and the property name. The crossPropertyValidate overrides read other properties from the
 * JmsPropertyContext passed as context. The toCanonical overrides wrap toCanonicalNoTrim in trace
 * entry and exit calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.ibm.msg.client.wmq.factories
{
	public partial class WMQConnectionFactory : global::com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, global::com.ibm.msg.client.provider.ProviderConnectionFactory, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, global::com.ibm.mq.jmqi.system.JmqiComponent
	{
		internal sealed partial class WMQSSLPeerNamePropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Returns the result of the inherited toCanonicalNoTrim unchanged instead of running
			/// the base toCanonical.
			/// </summary>
			public override global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(string name, object value)
			{
				// Checking Trace.isOn first means the argument array is only allocated when
				// tracing is enabled; the same guard surrounds every entry and exit call below.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "toCanonical(String,Object)", new object[] { name, value });
				}
				global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype canonical = toCanonicalNoTrim(name, value);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "toCanonical(String,Object)", canonical);
				}
				return canonical;
			}

			/// <summary>
			/// Deserialization constructor: it only passes info and context to the base and adds no
			/// state of its own.
			/// </summary>
			[HideFromJava]
			protected WMQSSLPeerNamePropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>
		/// Validates the reset-count property as a whole number from 0 to 999999999 inclusive, and
		/// requires a cipher suite whenever the count is non-zero.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		internal sealed class WMQSSLResetCountPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Fixed serialization version for this class; serialized instances are matched against
			/// this value when they are read back.
			/// </summary>
			private const long serialVersionUID = -6355667917902267498L;

			public WMQSSLResetCountPropertyValidator(int domain) : base(domain)
			{
				// The same property is known by a different name under each domain key 1, 2 and 4;
				// the key-4 name is also the one crossPropertyValidate reads back from the
				// context.
				domainNames.put(global::java.lang.Integer.valueOf(1), "SSLRESETCOUNT");
				domainNames.put(global::java.lang.Integer.valueOf(2), "SRC");
				domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_SSL_KEY_RESETCOUNT");
			}

			[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object value, object context)
			{
				// An Integer passes through untouched; every other value, including strings, goes
				// through convertToString first.
				object candidate = value;
				if (!(candidate is global::java.lang.Integer))
				{
					candidate = convertToString(candidate);
				}
				if (candidate is string)
				{
					try
					{
						// Parses a decimal string, e.g. "100" becomes 100; text such as "abc"
						// throws NumberFormatException and the method returns false rather than
						// throwing.
						candidate = global::java.lang.Integer.valueOf((string)candidate);
					}
					catch (global::java.lang.NumberFormatException)
					{
						return false;
					}
				}
				if (candidate is global::java.lang.Integer)
				{
					int resetCount = ((global::java.lang.Integer)candidate).intValue();
					// Values outside the range throw instead of returning false. For example, -1
					// or 1000000000 throws JMSFMQ1006 with the value and "sslResetCount" as
					// inserts, while 0 and 999999999 are accepted.
					if (resetCount < 0 || resetCount > 999999999)
					{
						global::java.util.HashMap inserts = new global::java.util.HashMap();
						inserts.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(resetCount));
						inserts.put("XMSC_INSERT_NAME", "sslResetCount");
						throw (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", inserts);
					}
					return true;
				}
				// A candidate that ends up as neither string nor Integer is accepted only when it
				// is null; any other type is rejected.
				return candidate == null;
			}

			[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool crossPropertyValidate(object context)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSSLResetCountPropertyValidator", "crossPropertyValidate(Object)", new object[] { context });
				}
				global::com.ibm.msg.client.jms.JmsPropertyContext properties = (global::com.ibm.msg.client.jms.JmsPropertyContext)context;
				// A non-zero reset count is only consistent when a cipher suite is set. A count of
				// 0 passes whatever the cipher suite is, and a count of 5 with no cipher suite
				// returns false.
				if (properties.getIntProperty("XMSC_WMQ_SSL_KEY_RESETCOUNT") != 0 && properties.getObjectProperty("XMSC_WMQ_SSL_CIPHER_SUITE") == null)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						// The trailing 1 and 2 in the exit calls tell the false and true return
						// points apart in the trace.
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLResetCountPropertyValidator", "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(false), 1);
					}
					return false;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLResetCountPropertyValidator", "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(true), 2);
				}
				return true;
			}

			[HideFromJava]
			protected WMQSSLResetCountPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>
		/// Trivial validator for the socket-factory property. Only a domain-4 name is registered,
		/// so the property has no names under keys 1 or 2.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		internal sealed class WMQSSLSocketFactoryPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQTrivialPropertyValidator
		{
			private const long serialVersionUID = 1770397102389658575L;

			public WMQSSLSocketFactoryPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_SSL_SOCKET_FACTORY");
			}

			[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool crossPropertyValidate(object context)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSSLSocketFactoryPropertyValidator", "crossPropertyValidate(Object)", new object[] { context });
				}
				global::com.ibm.msg.client.jms.JmsPropertyContext properties = (global::com.ibm.msg.client.jms.JmsPropertyContext)context;
				// Setting a socket factory without a cipher suite returns false. Leaving the
				// socket factory null passes whatever the cipher suite is.
				if (properties.getObjectProperty("XMSC_WMQ_SSL_SOCKET_FACTORY") != null && properties.getObjectProperty("XMSC_WMQ_SSL_CIPHER_SUITE") == null)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLSocketFactoryPropertyValidator", "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(false), 1);
					}
					return false;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLSocketFactoryPropertyValidator", "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(true), 2);
				}
				return true;
			}

			[HideFromJava]
			protected WMQSSLSocketFactoryPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>
		/// String validator for the security-exit init data. Its toCanonical takes the same
		/// toCanonicalNoTrim route as the peer-name validator.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		internal sealed class WMQSecurityExitInitPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQStringPropertyValidator
		{
			private const long serialVersionUID = 5282141183069892571L;

			public WMQSecurityExitInitPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(global::java.lang.Integer.valueOf(1), "SECEXITINIT");
				domainNames.put(global::java.lang.Integer.valueOf(2), "SCXI");
				domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_SECURITY_EXIT_INIT");
			}

			public override global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(string name, object value)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSecurityExitInitPropertyValidator", "toCanonical(String,Object)", new object[] { name, value });
				}
				// The value is returned as toCanonicalNoTrim gives it, the same as for the
				// peer-name and send-exit-init validators.
				global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype canonical = toCanonicalNoTrim(name, value);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSecurityExitInitPropertyValidator", "toCanonical(String,Object)", canonical);
				}
				return canonical;
			}

			[HideFromJava]
			protected WMQSecurityExitInitPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>
		/// String validator for the security-exit property. It only registers names and keeps the
		/// inherited validation and canonical form.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		internal sealed class WMQSecurityExitPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQStringPropertyValidator
		{
			private const long serialVersionUID = 2590959585421048601L;

			public WMQSecurityExitPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(global::java.lang.Integer.valueOf(1), "SECEXIT");
				domainNames.put(global::java.lang.Integer.valueOf(2), "SCX");
				domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_SECURITY_EXIT");
			}

			[HideFromJava]
			protected WMQSecurityExitPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>
		/// Validates the send-check count as a non-negative integer with no upper bound.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		internal sealed class WMQSendCheckCountPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 1458473553538049949L;

			public WMQSendCheckCountPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(global::java.lang.Integer.valueOf(1), "SENDCHECKCOUNT");
				domainNames.put(global::java.lang.Integer.valueOf(2), "SCC");
				domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_SEND_CHECK_COUNT");
			}

			[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object value, object context)
			{
				object candidate = value;
				if (!(candidate is global::java.lang.Integer))
				{
					// Same conversion as the reset-count validator: non-Integer values go through
					// convertToString, then Integer.valueOf.
					candidate = convertToString(candidate);
				}
				if (candidate is string)
				{
					try
					{
						candidate = global::java.lang.Integer.valueOf((string)candidate);
					}
					catch (global::java.lang.NumberFormatException)
					{
						return false;
					}
				}
				if (candidate is global::java.lang.Integer)
				{
					int checkCount = ((global::java.lang.Integer)candidate).intValue();
					// Only the lower bound is checked, so any value up to Integer.MAX_VALUE
					// passes. A value of -3 throws JMSFMQ1006 with "sendCheckCount" as the name
					// insert.
					if (checkCount < 0)
					{
						global::java.util.HashMap inserts = new global::java.util.HashMap();
						inserts.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(checkCount));
						inserts.put("XMSC_INSERT_NAME", "sendCheckCount");
						throw (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", inserts);
					}
					return true;
				}
				// Unlike the reset-count validator, a candidate that is neither string nor
				// Integer, null included, returns false here.
				return false;
			}

			[HideFromJava]
			protected WMQSendCheckCountPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>
		/// String validator for send-exit init data. It bypasses the base toCanonical in favour of
		/// toCanonicalNoTrim.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		internal sealed class WMQSendExitInitPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQStringPropertyValidator
		{
			private const long serialVersionUID = 5905014472636439912L;

			public WMQSendExitInitPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(global::java.lang.Integer.valueOf(1), "SENDEXITINIT");
				domainNames.put(global::java.lang.Integer.valueOf(2), "SDXI");
				domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_SEND_EXIT_INIT");
			}

			public override global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(string name, object value)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSendExitInitPropertyValidator", "toCanonical(String,Object)", new object[] { name, value });
				}
				global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype canonical = toCanonicalNoTrim(name, value);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSendExitInitPropertyValidator", "toCanonical(String,Object)", canonical);
				}
				return canonical;
			}

			[HideFromJava]
			protected WMQSendExitInitPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>
		/// String validator for the send-exit property. It only registers names and keeps the
		/// inherited behaviour.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		internal sealed class WMQSendExitPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQStringPropertyValidator
		{
			private const long serialVersionUID = 1886796269033400462L;

			public WMQSendExitPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(global::java.lang.Integer.valueOf(1), "SENDEXIT");
				domainNames.put(global::java.lang.Integer.valueOf(2), "SDX");
				domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_SEND_EXIT");
			}

			[HideFromJava]
			protected WMQSendExitPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		/// <summary>
		/// Validates the share-conversations-allowed flag, which is held as 0 or 1. Under domain
		/// keys 1 and 2 it can also be written as "YES" or "NO".
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		internal sealed class WMQShareConvAllowedPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -2057880582374102891L;

			public WMQShareConvAllowedPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(global::java.lang.Integer.valueOf(1), "SHARECONVALLOWED");
				domainNames.put(global::java.lang.Integer.valueOf(2), "SCALD");
				domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_SHARE_CONV_ALLOWED");
				// One map object is shared by domains 1 and 2, so both accept exactly the same
				// words. "YES" maps to 1 and "NO" maps to 0.
				global::java.util.HashMap yesNoValues = new global::java.util.HashMap();
				yesNoValues.put("YES", global::java.lang.Integer.valueOf(1));
				yesNoValues.put("NO", global::java.lang.Integer.valueOf(0));
				valueToCanMappings.put(global::java.lang.Integer.valueOf(1), yesNoValues);
				valueToCanMappings.put(global::java.lang.Integer.valueOf(2), yesNoValues);
				// reverseValueMappings is called last, once valueToCanMappings holds both entries.
				reverseValueMappings();
			}

			[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object value, object context)
			{
				object candidate = value;
				if (!(candidate is global::java.lang.Integer))
				{
					candidate = convertToString(candidate);
				}
				if (candidate is string)
				{
					// For domains 1 and 2 the string must be a key of the YES/NO map. The HashMap
					// lookup is exact and case-sensitive, so "yes" returns false. Other domains
					// parse the string as a number instead.
					if (mapperDomain == 1 || mapperDomain == 2)
					{
						// Reading key 1 is enough for domain 2 as well, because both keys point to
						// the same map object.
						global::java.util.HashMap yesNoValues = (global::java.util.HashMap)valueToCanMappings.get(global::java.lang.Integer.valueOf(1));
						if (!yesNoValues.containsKey(candidate))
						{
							return false;
						}
						candidate = yesNoValues.get(candidate);
					}
					else
					{
						try
						{
							candidate = global::java.lang.Integer.valueOf((string)candidate);
						}
						catch (global::java.lang.NumberFormatException)
						{
							return false;
						}
					}
				}
				if (candidate is global::java.lang.Integer)
				{
					int allowed = ((global::java.lang.Integer)candidate).intValue();
					// Only 0 and 1 pass. In a numeric domain, "2" parses to 2 and throws
					// JMSFMQ1006 with "shareConvAllowed" as the name insert; a YES/NO lookup
					// always yields 0 or 1.
					if (allowed < 0 || allowed > 1)
					{
						global::java.util.HashMap inserts = new global::java.util.HashMap();
						inserts.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(allowed));
						inserts.put("XMSC_INSERT_NAME", "shareConvAllowed");
						throw (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", inserts);
					}
					return true;
				}
				// A value that is neither string nor Integer after conversion, null included, is
				// rejected.
				return false;
			}

			[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool crossPropertyValidate(object context)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQShareConvAllowedPropertyValidator", "crossPropertyValidate(Object)", new object[] { context });
				}
				global::com.ibm.msg.client.jms.JmsPropertyContext properties = (global::com.ibm.msg.client.jms.JmsPropertyContext)context;
				// Passes when either property equals 1. For example, allowed 0 with connection
				// mode 1 returns true, while allowed 0 with connection mode 0 returns false.
				if (properties.getIntProperty("XMSC_WMQ_SHARE_CONV_ALLOWED") != 1 && properties.getIntProperty("XMSC_WMQ_CONNECTION_MODE") != 1)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQShareConvAllowedPropertyValidator", "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(false), 1);
					}
					return false;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQShareConvAllowedPropertyValidator", "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(true), 2);
				}
				return true;
			}

			[HideFromJava]
			protected WMQShareConvAllowedPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		[global::System.Serializable]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
		internal sealed partial class WMQSparseSubscriptionsPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Unique serialization version for the sparse-subscriptions validator, as with the
			/// other nested classes.
			/// </summary>
			private const long serialVersionUID = 2863993679302251180L;

			/// <summary>
			/// Registers the sparse-subscriptions names under domains 1, 2 and 4 and a YES/NO word
			/// mapping for domains 1 and 2.
			/// </summary>
			public WMQSparseSubscriptionsPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(global::java.lang.Integer.valueOf(1), "SPARSESUBS");
				domainNames.put(global::java.lang.Integer.valueOf(2), "SSUBS");
				domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_SPARSE_SUBSCRIPTIONS");
				global::java.util.HashMap yesNoValues = new global::java.util.HashMap();
				// Unlike the share-conversations validator, the words map to Boolean TRUE and
				// FALSE, not to Integer 1 and 0.
				yesNoValues.put("YES", global::java.lang.Boolean.TRUE);
				yesNoValues.put("NO", global::java.lang.Boolean.FALSE);
				// The same map instance is stored under both keys, so any change to one domain's
				// words applies to the other as well.
				valueToCanMappings.put(global::java.lang.Integer.valueOf(1), yesNoValues);
				valueToCanMappings.put(global::java.lang.Integer.valueOf(2), yesNoValues);
				// Called after both mappings are stored, matching the order used in the
				// share-conversations constructor.
				reverseValueMappings();
			}
		}
	}
}
