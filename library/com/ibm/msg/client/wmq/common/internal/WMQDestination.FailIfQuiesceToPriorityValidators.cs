/*
 * Validators nested in WMQDestination check values for several destination properties. Each
 * `validate` call first normalizes its input. Values other than Integer or Long pass through
 * `convertToString`. A string is then either looked up in a name-to-number table (when
 * `mapperDomain` is 1 or 2, in the validators that have one) or parsed as a decimal integer. The
 * resulting number is checked against a fixed set: an allowed value returns true, and a disallowed
 * one throws a JMSException built from message key JMSCMQ0004, with the property name and value as
 * inserts. Input that never becomes a number returns false. Constructors fill `domainNames` under
 * domain keys 1, 2 and 4 and select `applicablePropertyName` for the domain they were given; the
 * multicast validator also checks its value against the connection mode.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.common.@internal
{
	public partial class WMQDestination : WMQPropertyContext, ProviderDestination, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		internal sealed partial class WMQFailIfQuiescePropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			[LineNumberTable(new byte[]
			{
				162, 2, 103, 222, 118, 169, 107, 114, 119, 105,
				105, 130, 103, 215, 130, 165, byte.MaxValue, 0, 79, 226,
				51, 97, 103, 241, 69, 103, 215, 226, 71, 147,
				104, 108, 130, 204, 178, 103, 215, 194, 103, 115,
				115, 147, 103, 210, 200, 103, 215
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object data, object context)
			{
				// Every trace call is guarded by `Trace.isOn`, so with tracing off these blocks do
				// no work, and the return values and exceptions are the same either way.
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQFailIfQuiescePropertyValidator", "validate(Object,Object)", new object[]
					{
						data,
						context
					});
				}
				// Integer and Long skip conversion so they reach the range check unchanged.
				// Anything else, for example a Boolean, is first turned into a string. If
				// `convertToString` yields a non-string, the code falls through to the final
				// `return false`.
				if (!(data is Integer) && !(data is Long))
				{
					data = convertToString(data);
				}
				if (data is string)
				{
					// In domains 1 and 2 a string is treated as a symbolic name, not a number. For
					// those domains only the table stored under key 1 is consulted, even when
					// `mapperDomain` is 2.
					if (mapperDomain == 1 || mapperDomain == 2)
					{
						HashMap mappings = (HashMap)valueToCanMappings.get(Integer.valueOf(1));
						// An unknown name is a soft failure: it returns false rather than
						// throwing. Only a recognized but out-of-range number throws.
						if (!mappings.containsKey(data))
						{
							if (Trace.isOn)
							{
								// The last trace argument numbers the exit point, so each return
								// path in a method logs a distinct value.
								Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQFailIfQuiescePropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 1);
							}
							return false;
						}
						// The mapped value replaces `data`, so the number check below sees the
						// table's result. If the table held a non-number, the method would fall
						// through and return false.
						data = mappings.get(data);
					}
					else
					{
						// In other domains the string must be a decimal integer. For example, "1"
						// becomes Integer 1 and is accepted, while "yes" raises
						// NumberFormatException and returns false.
						try
						{
							data = Integer.valueOf((string)data);
						}
						catch (NumberFormatException ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQFailIfQuiescePropertyValidator", "validate(Object,Object)", ex);
							}
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQFailIfQuiescePropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 2);
							}
							return false;
						}
					}
				}
				if (data is Integer || data is Long)
				{
					int num2;
					// A Long is narrowed with `intValue`, which keeps only its low 32 bits. For
					// example, a Long of 4294967296 becomes 0 and is then accepted.
					if (data is Long)
					{
						num2 = ((Long)data).intValue();
					}
					else
					{
						num2 = ((Integer)data).intValue();
					}
					// Only 0 and 1 are valid here. For example, Integer 2 reaches the exception
					// below with insert value "2".
					if (num2 == 0 || num2 == 1)
					{
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQFailIfQuiescePropertyValidator", "validate(Object,Object)", Boolean.valueOf(true), 3);
						}
						return true;
					}
					// The insert map supplies the property name and the offending value to the NLS
					// message. `applicablePropertyName` is the name chosen for this validator's
					// domain.
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
					hashMap.put("XMSC_INSERT_VALUE", String.valueOf(num2));
					JMSException exception = (JMSException)NLSServices.createException("JMSCMQ0004", hashMap);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQFailIfQuiescePropertyValidator", "validate(Object,Object)", exception);
					}
					throw exception;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQFailIfQuiescePropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 4);
				}
				return false;
			}

			/// <summary>
			/// Deserialization constructor: rebuilding the instance is left entirely to the base
			/// class, and this class adds no state of its own.
			/// </summary>
			[HideFromJava]
			protected WMQFailIfQuiescePropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		[System.Serializable]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQMessageBodyStylePropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Serialization version identifier for this validator class; changing it changes the
			/// identity that serialized instances are matched against.
			/// </summary>
			private const long serialVersionUID = 1053052193028384899L;

			/// <summary>
			/// Registers this property's name for domains 1, 2 and 4, then records the name for the
			/// domain it was built with. A domain with no entry leaves `applicablePropertyName`
			/// null, so error messages would carry a null name.
			/// </summary>
			[LineNumberTable(new byte[] { 162, 252, 105, 119, 119, 119, 188, 102, 114, 114, 146, 115, 179, 104 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQMessageBodyStylePropertyValidator(int domain) : base(domain)
			{
				domainNames.put(Integer.valueOf(1), "MSGBODY");
				domainNames.put(Integer.valueOf(2), "MBODY");
				domainNames.put(Integer.valueOf(4), "messageBody");
				applicablePropertyName = (string)domainNames.get(Integer.valueOf(domain));
				// One name table maps JMS to 0, MQ to 1 and UNSPECIFIED to 2. The same instance is
				// stored under both keys 1 and 2, so both domains resolve names the same way.
				var caseInsentiveHashmap = new WMQStandardValidators.CaseInsentiveHashmap();
				caseInsentiveHashmap.put("JMS", Integer.valueOf(0));
				caseInsentiveHashmap.put("MQ", Integer.valueOf(1));
				caseInsentiveHashmap.put("UNSPECIFIED", Integer.valueOf(2));
				valueToCanMappings.put(Integer.valueOf(1), caseInsentiveHashmap);
				valueToCanMappings.put(Integer.valueOf(2), caseInsentiveHashmap);
				// Called only after both table entries are stored, so it sees the complete name
				// mappings.
				reverseValueMappings();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				163, 16, 103, 222, 118, 169, 107, 114, 119, 105,
				110, 130, 103, 215, 130, 165, byte.MaxValue, 0, 79, 226,
				51, 97, 103, 241, 69, 103, 215, 226, 70, 147,
				104, 108, 130, 172, 212, 103, 215, 194, 103, 115,
				115, 115, 103, 210, 200, 103, 215
			})]
			[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object data, object context)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageBodyStylePropertyValidator", "validate(Object,Object)", new object[]
					{
						data,
						context
					});
				}
				if (!(data is Integer) && !(data is Long))
				{
					data = convertToString(data);
				}
				if (data is string)
				{
					// Same flow as the fail-if-quiesce validator. For example, "MQ" in domain 1 is
					// looked up under key 1 and becomes Integer 1, which is accepted below.
					if (mapperDomain == 1 || mapperDomain == 2)
					{
						HashMap mappings = (HashMap)valueToCanMappings.get(Integer.valueOf(1));
						if (!mappings.containsKey(data))
						{
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageBodyStylePropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 1);
							}
							return false;
						}
						// The cast is satisfied by the Integers this class's constructor puts into
						// the table.
						data = (Integer)mappings.get(data);
					}
					else
					{
						try
						{
							data = Integer.valueOf((string)data);
						}
						catch (NumberFormatException ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageBodyStylePropertyValidator", "validate(Object,Object)", ex);
							}
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageBodyStylePropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 2);
							}
							return false;
						}
					}
				}
				if (data is Integer || data is Long)
				{
					int num2;
					if (data is Long)
					{
						num2 = ((Long)data).intValue();
					}
					else
					{
						num2 = ((Integer)data).intValue();
					}
					// Values 0, 1 and 2 are accepted; these are exactly the numbers the name table
					// can produce. Any other number, for example 3, throws.
					switch (num2)
					{
						case 0:
						case 1:
						case 2:
							{
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageBodyStylePropertyValidator", "validate(Object,Object)", Boolean.valueOf(true), 3);
								}
								return true;
							}
						default:
							{
								HashMap hashMap = new HashMap();
								hashMap.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
								hashMap.put("XMSC_INSERT_VALUE", String.valueOf(num2));
								JMSException exception = (JMSException)NLSServices.createException("JMSCMQ0004", hashMap);
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageBodyStylePropertyValidator", "validate(Object,Object)", exception);
								}
								throw exception;
							}
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageBodyStylePropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 4);
				}
				return false;
			}

			[HideFromJava]
			protected WMQMessageBodyStylePropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		[System.Serializable]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQMessageContextPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 8485830106901109460L;

			/// <summary>
			/// Registers the message-context property name for domains 1, 2 and 4. Unlike the
			/// body-style validator, it builds no name table, so strings are always parsed as
			/// numbers.
			/// </summary>
			[LineNumberTable(new byte[] { 162, 104, 105, 119, 119, 119, 124 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQMessageContextPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(Integer.valueOf(1), "MDMSGCTX");
				domainNames.put(Integer.valueOf(2), "MDCTX");
				domainNames.put(Integer.valueOf(4), "mdMessageContext");
				applicablePropertyName = (string)domainNames.get(Integer.valueOf(domain));
			}

			[LineNumberTable(new byte[]
			{
				162, 112, 103, 222, 118, 169, 139, byte.MaxValue, 0, 79,
				226, 51, 97, 103, 241, 69, 103, 215, 226, 69,
				147, 104, 108, 130, 172, 212, 103, 215, 194, 102,
				114, 114, 114, 103, 210, 200, 103, 215
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object data, object context)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageContextPropertyValidator", "validate(Object,Object)", new object[]
					{
						data,
						context
					});
				}
				if (!(data is Integer) && !(data is Long))
				{
					data = convertToString(data);
				}
				// Strings are parsed whatever the domain. A non-numeric string returns false, for
				// example "abc", while "2" becomes Integer 2 and passes.
				if (data is string)
				{
					try
					{
						data = Integer.valueOf((string)data);
					}
					catch (NumberFormatException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageContextPropertyValidator", "validate(Object,Object)", ex);
						}
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageContextPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 1);
						}
						return false;
					}
				}
				if (data is Integer || data is Long)
				{
					int num2;
					if (data is Long)
					{
						num2 = ((Long)data).intValue();
					}
					else
					{
						num2 = ((Integer)data).intValue();
					}
					// The accepted range is 0 through 2. For example, a Long of 5 narrows to 5 and
					// throws with insert value "5".
					switch (num2)
					{
						case 0:
						case 1:
						case 2:
							{
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageContextPropertyValidator", "validate(Object,Object)", Boolean.valueOf(true), 2);
								}
								return true;
							}
						default:
							{
								HashMap hashMap = new HashMap();
								hashMap.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
								hashMap.put("XMSC_INSERT_VALUE", String.valueOf(num2));
								JMSException exception = (JMSException)NLSServices.createException("JMSCMQ0004", hashMap);
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageContextPropertyValidator", "validate(Object,Object)", exception);
								}
								throw exception;
							}
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMessageContextPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 3);
				}
				return false;
			}

			[HideFromJava]
			protected WMQMessageContextPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		[System.Serializable]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQMulticastPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 5675026711601977145L;

			[LineNumberTable(new byte[] { 169, 63, 105, 119, 119, 119, 124 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQMulticastPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(Integer.valueOf(1), "MULTICAST");
				domainNames.put(Integer.valueOf(2), "MCAST");
				domainNames.put(Integer.valueOf(4), "multicast");
				applicablePropertyName = (string)domainNames.get(Integer.valueOf(domain));
			}

			[LineNumberTable(new byte[]
			{
				169, 71, 103, 190, 104, 169, 104, 173, 107, 108,
				191, 0, 102, 113, 114, 145, 103, 209, 135, 103,
				183, 162, 103, 183
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object data, object context)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQMulticastPropertyValidator", "validate(Object,Object)", new object[]
					{
						data,
						context
					});
				}
				// Only Integer skips conversion here, so a Long goes through `convertToString` and
				// is then parsed from its string form.
				if (!(data is Integer))
				{
					data = convertToString(data);
				}
				if (data is string)
				{
					// This parse has no try block. A non-numeric string lets NumberFormatException
					// propagate to the caller, where the other validators in this file return
					// false.
					data = Integer.valueOf((string)data);
				}
				if (data is Integer)
				{
					int num = ((Integer)data).intValue();
					// Exactly five values are accepted: 0, -1, 3, 5 and 7. For example, 1 throws.
					if (num == 0 || num == -1 || num == 3 || num == 5 || num == 7)
					{
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMulticastPropertyValidator", "validate(Object,Object)", Boolean.valueOf(true), 1);
						}
						return true;
					}
					HashMap hashMap = new HashMap();
					// The insert uses the literal name "multicast" rather than
					// `applicablePropertyName`, so the message names the property the same way in
					// every domain.
					hashMap.put("XMSC_INSERT_PROPERTY", "multicast");
					hashMap.put("XMSC_INSERT_VALUE", String.valueOf(num));
					JMSException exception = (JMSException)NLSServices.createException("JMSCMQ0004", hashMap);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQMulticastPropertyValidator", "validate(Object,Object)", exception);
					}
					throw exception;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMulticastPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 2);
				}
				return false;
			}

			/// <summary>
			/// Runs on the whole property set rather than a single value; the argument must be a
			/// JmsPropertyContext or the cast fails.
			/// </summary>
			[LineNumberTable(new byte[] { 169, 116, 103, 218, 114, 115, 103, 215, 162, 103, 183 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool crossPropertyValidate(object _mp)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQMulticastPropertyValidator", "crossPropertyValidate(Object)", new object[] { _mp });
				}
				// Fails only when multicast is non-zero and the connection mode is not 2. For
				// example, multicast 3 with mode 1 returns false, multicast 3 with mode 2 returns
				// true, and multicast 0 returns true whatever the mode.
				if (((JmsPropertyContext)_mp).getIntProperty("multicast") != 0 && ((JmsPropertyContext)_mp).getIntProperty("XMSC_WMQ_CONNECTION_MODE") != 2)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMulticastPropertyValidator", "crossPropertyValidate(Object)", Boolean.valueOf(false), 1);
					}
					return false;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQMulticastPropertyValidator", "crossPropertyValidate(Object)", Boolean.valueOf(true), 2);
				}
				return true;
			}

			[HideFromJava]
			protected WMQMulticastPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}
		[System.Serializable]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQObjectIdentityPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			internal const long serialVersionUID = -8471859292465301393L;

			/// <summary>
			/// Only domain 4 gets a name, so a validator built for domain 1 or 2 has a null
			/// `applicablePropertyName`.
			/// </summary>
			[LineNumberTable(new byte[] { 167, 20, 105, 119, 124 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQObjectIdentityPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(Integer.valueOf(4), "XMSC_OBJECT_IDENTITY");
				applicablePropertyName = (string)domainNames.get(Integer.valueOf(domain));
			}

			[LineNumberTable(new byte[] { 167, 26, 103, 254, 69, 112, 103, 215, 162, 103, 215 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object data, object context)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQObjectIdentityPropertyValidator", "validate(Object,Object)", new object[]
					{
						data,
						context
					});
				}
				// Accepts any Integer or Long with no range check. Unlike the other validators it
				// converts nothing, so even a numeric string such as "5" returns false.
				if (data is Integer || data is Long)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQObjectIdentityPropertyValidator", "validate(Object,Object)", Boolean.valueOf(true), 1);
					}
					return true;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQObjectIdentityPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 2);
				}
				return false;
			}

			[HideFromJava]
			protected WMQObjectIdentityPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}
		[System.Serializable]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed partial class WMQPriorityPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Only the serialization identifier of the priority validator is declared here; its
			/// members are declared in another part of the partial class.
			/// </summary>
			private const long serialVersionUID = 3172310166239305786L;
		}
	}
}
