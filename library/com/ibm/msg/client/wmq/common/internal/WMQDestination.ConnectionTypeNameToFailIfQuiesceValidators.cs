/*
 * Nested in WMQDestination, these validators check destination property values. Each validator is
 * built with a domain number, and that number picks the property name (applicablePropertyName)
 * from domainNames. Some validators also register symbol-to-integer tables under domains 1 and 2
 * in valueToCanMappings. validate(value, destination) turns anything that is not an Integer or
 * Long into a string. In domains 1 and 2 it maps that string through the symbol table; in other
 * domains it parses it as decimal. Unknown or unparsable text returns false, while a numeric value
 * outside the allowed set throws JMSException JMSCMQ0004. The destination-name validator checks
 * patterns and length instead of numbers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.common.@internal
{
	public partial class WMQDestination : WMQPropertyContext, ProviderDestination
	{
		internal sealed partial class WMQConnectionTypeNamePropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
		{
			/// <summary>
			/// Registers a property name only for domain 4, so for domains 1 and 2 domainNames has
			/// no entry from this constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 160, 174, 105, 119 })]
			public WMQConnectionTypeNamePropertyValidator(int param2)
				: base(param2)
			{
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_CONNECTION_TYPE_NAME");
			}

			/// <summary>
			/// Deserialization constructor that passes the stored state straight to the base
			/// validator; it adds no entries of its own.
			/// </summary>
			[HideFromJava]
			protected WMQConnectionTypeNamePropertyValidator(SerializationInfo param1, StreamingContext param2)
				: base(param1, param2)
			{
			}
		}

		/// <summary>
		/// Integer-valued validator that, like the connection type name validator, registers a name
		/// only for domain 4.
		/// </summary>
		[Serializable]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed class WMQConnectionTypePropertyValidator : WMQStandardValidators.WMQIntPropertyValidator
		{
			private const long serialVersionUID = -4767085469361870248L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 160, 188, 105, 119 })]
			public WMQConnectionTypePropertyValidator(int param2)
				: base(param2)
			{
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_CONNECTION_TYPE");
			}

			/// <summary>
			/// Deserialization constructor that passes the state to the base validator.
			/// </summary>
			[HideFromJava]
			protected WMQConnectionTypePropertyValidator(SerializationInfo param1, StreamingContext param2)
				: base(param1, param2)
			{
			}
		}

		/// <summary>
		/// Validates delivery mode from a symbolic name or an integer; only -2, -1, 1, 2 and 3 are
		/// accepted.
		/// </summary>
		[Serializable]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed class WMQDeliveryModePropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 916546588885471908L;

			/// <summary>
			/// Builds one symbol table and shares that same instance between domains 1 and 2.
			/// reverseValueMappings is called last so that it sees every mapping already put.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 163, 116, 105, 119, 119, 119, 119, 188, 102, 115, 114, 114, 114, 146, 115, 179, 104 })]
			public WMQDeliveryModePropertyValidator(int param2)
				: base(param2)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "PERSISTENCE");
				domainNames.put(java.lang.Integer.valueOf(2), "PER");
				domainNames.put(java.lang.Integer.valueOf(3), "persistence");
				domainNames.put(java.lang.Integer.valueOf(4), "deliveryMode");
				// Looks up the name for this instance's domain; a domain other than 1 to 4 gets
				// null from the map.
				applicablePropertyName = (string)domainNames.get(java.lang.Integer.valueOf(param2));
				WMQStandardValidators.CaseInsentiveHashmap caseInsentiveHashmap = new WMQStandardValidators.CaseInsentiveHashmap();
				caseInsentiveHashmap.put("APP", java.lang.Integer.valueOf(-2));
				caseInsentiveHashmap.put("QDEF", java.lang.Integer.valueOf(-1));
				caseInsentiveHashmap.put("PERS", java.lang.Integer.valueOf(2));
				caseInsentiveHashmap.put("NON", java.lang.Integer.valueOf(1));
				caseInsentiveHashmap.put("HIGH", java.lang.Integer.valueOf(3));
				valueToCanMappings.put(java.lang.Integer.valueOf(1), caseInsentiveHashmap);
				valueToCanMappings.put(java.lang.Integer.valueOf(2), caseInsentiveHashmap);
				reverseValueMappings();
			}

			/// <summary>
			/// Returns true for an allowed number and false for text it cannot resolve or a value
			/// of another type. It throws for a number outside the allowed set, so callers must
			/// handle both a false result and an exception.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				163, 139, 103, 222, 118, 169, 107, 114, 119, 105,
				110, 130, 103, 215, 130, 165, 255, 0, 79, 226,
				51, 97, 103, 241, 69, 103, 215, 226, 71, 147,
				104, 108, 130, 140, 255, 4, 70, 103, 215, 194,
				103, 115, 115, 147, 103, 210, 232, 69, 103, 215
			})]
			[Throws(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object param1, object param2)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDeliveryModePropertyValidator", "validate(Object,Object)", new object[2] { param1, param2 });
				}
				// Only Integer and Long skip conversion; other number types such as Short also go
				// through convertToString and are then handled as text.
				if (!(param1 is java.lang.Integer || param1 is java.lang.Long))
				{
					param1 = convertToString(param1);
				}
				if (param1 is string)
				{
					// Only domains 1 and 2 accept symbols such as "PERS". Both domains read the
					// key-1 table, which is the same instance stored under key 2.
					if (1 == mapperDomain || 2 == mapperDomain)
					{
						HashMap hashMap = (HashMap)valueToCanMappings.get(java.lang.Integer.valueOf(1));
						if (hashMap.containsKey(param1))
						{
							// For example, "PERS" becomes Integer 2, and that value then passes
							// the range switch below.
							param1 = (java.lang.Integer)hashMap.get(param1);
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDeliveryModePropertyValidator", "validate(Object,Object)", java.lang.Boolean.FALSE, 1);
							}
							// Text that is not in the symbol table is rejected quietly rather than
							// raising an error.
							return false;
						}
					}
					else
					{
						try
						{
							// Outside domains 1 and 2 the text must be decimal: "2" parses to 2,
							// while "PERS" throws NumberFormatException and the method returns
							// false.
							param1 = java.lang.Integer.valueOf((string)param1);
						}
						catch (java.lang.NumberFormatException e)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQDeliveryModePropertyValidator", "validate(Object,Object)", e);
							}
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDeliveryModePropertyValidator", "validate(Object,Object)", java.lang.Boolean.FALSE, 2);
							}
							return false;
						}
					}
				}
				// After the steps above, param1 is either a number or text that has already been
				// rejected; any other value type falls through to the final false.
				if (param1 is java.lang.Integer || param1 is java.lang.Long)
				{
					int num;
					if (param1 is java.lang.Long)
					{
						// intValue keeps only the low 32 bits, so Long 4294967298 (2^32 + 2)
						// becomes 2 and is accepted.
						num = ((java.lang.Long)param1).intValue();
					}
					else
					{
						num = ((java.lang.Integer)param1).intValue();
					}
					switch (num)
					{
					case -2:
					case -1:
					case 1:
					case 2:
					case 3:
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDeliveryModePropertyValidator", "validate(Object,Object)", java.lang.Boolean.TRUE, 3);
						}
						return true;
					// The message inserts the property name and the decimal value; for example, 5
					// gives "5".
					default:
					{
						HashMap hashMap2 = new HashMap();
						hashMap2.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
						hashMap2.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
						JMSException ex3 = (JMSException)NLSServices.createException("JMSCMQ0004", hashMap2);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQDeliveryModePropertyValidator", "validate(Object,Object)", ex3);
						}
						throw ex3;
					}
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDeliveryModePropertyValidator", "validate(Object,Object)", java.lang.Boolean.FALSE, 4);
				}
				return false;
			}

			/// <summary>
			/// Deserialization constructor that passes the state to the base validator.
			/// </summary>
			[HideFromJava]
			protected WMQDeliveryModePropertyValidator(SerializationInfo param1, StreamingContext param2)
				: base(param1, param2)
			{
			}
		}

		/// <summary>
		/// String validator for the description property; it relies on the base string checks and
		/// only adds names for domains 1, 2 and 4.
		/// </summary>
		[Serializable]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed class WMQDestDescriptionPropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
		{
			private const long serialVersionUID = -9060363910500947331L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 160, 202, 105, 119, 119, 119, 156 })]
			public WMQDestDescriptionPropertyValidator(int param2)
				: base(param2)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "DESCRIPTION");
				domainNames.put(java.lang.Integer.valueOf(2), "DESC");
				domainNames.put(java.lang.Integer.valueOf(4), "destDescription");
				applicablePropertyName = (string)domainNames.get(java.lang.Integer.valueOf(param2));
			}

			[HideFromJava]
			protected WMQDestDescriptionPropertyValidator(SerializationInfo param1, StreamingContext param2)
				: base(param1, param2)
			{
			}
		}

		/// <summary>
		/// Validates a destination name; the second argument to validate is the destination the
		/// name is being set on.
		/// </summary>
		[Serializable]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed class WMQDestinationNamePropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Shared by every instance; the static constructor compiles it once, before first use.
			/// </summary>
			[Modifiers(Modifiers.Static | Modifiers.Final)]
			internal static java.util.regex.Pattern queueNamePattern;

			private const long serialVersionUID = 6012851027361876199L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 161, 28, 105, 119, 119, 119, 124 })]
			public WMQDestinationNamePropertyValidator(int param2)
				: base(param2)
			{
				// Maps the three domains to their own spellings of the same property, and the
				// constructor then keeps the one for its domain.
				domainNames.put(java.lang.Integer.valueOf(1), "DESTNAME");
				domainNames.put(java.lang.Integer.valueOf(2), "NAME");
				domainNames.put(java.lang.Integer.valueOf(4), "XMSC_DESTINATION_NAME");
				applicablePropertyName = (string)domainNames.get(java.lang.Integer.valueOf(param2));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				161, 36, 103, 222, 99, 103, 215, 162, 168, 104,
				103, 215, 226, 69, 231, 70, 159, 8, 103, 215,
				194, 127, 8, 103, 215, 162, 109, 103, 215, 162,
				103, 215
			})]
			[Throws(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object param1, object param2)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationNamePropertyValidator", "validate(Object,Object)", new object[2] { param1, param2 });
				}
				// A null name fails immediately, before any conversion or pattern test.
				if (null == param1)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationNamePropertyValidator", "validate(Object,Object)", java.lang.Boolean.FALSE, 1);
					}
					return false;
				}
				string text = convertToString(param1);
				// Any name is accepted when the target is a JmsTopic; the pattern and length
				// checks below apply only to other destinations.
				if (param2 is JmsTopic)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationNamePropertyValidator", "validate(Object,Object)", java.lang.Boolean.TRUE, 2);
					}
					return true;
				}
				string text2 = text;
				if (queueNamePattern.matcher(java.lang.CharSequence.Cast(text)).matches())
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationNamePropertyValidator", "validate(Object,Object)", java.lang.Boolean.TRUE, 3);
					}
					return true;
				}
				// Plain names must also match the pattern returned by
				// WMQDestination.getValidNamePattern, which is checked before the length.
				if (!WMQDestination.getValidNamePattern().matcher(java.lang.CharSequence.Cast(text)).matches())
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationNamePropertyValidator", "validate(Object,Object)", java.lang.Boolean.FALSE, 4);
					}
					return false;
				}
				// The limit is inclusive: a 48-character name passes and a 49-character name
				// returns false.
				if (null == text2 || text2.Length > 48)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationNamePropertyValidator", "validate(Object,Object)", java.lang.Boolean.FALSE, 5);
					}
					return false;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestinationNamePropertyValidator", "validate(Object,Object)", java.lang.Boolean.TRUE, 6);
				}
				return true;
			}

			[LineNumberTable(394)]
			static WMQDestinationNamePropertyValidator()
			{
				queueNamePattern = java.util.regex.Pattern.compile("queue://.+|topic://.+", 2);
			}

			/// <summary>
			/// Deserialization constructor; the static pattern is not part of the serialized state
			/// and is set by the static constructor.
			/// </summary>
			[HideFromJava]
			protected WMQDestinationNamePropertyValidator(SerializationInfo param1, StreamingContext param2)
				: base(param1, param2)
			{
			}
		}

		/// <summary>
		/// Validates encoding values as a bit set instead of a fixed list, accepting symbols in
		/// domains 1 and 2.
		/// </summary>
		[Serializable]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed class WMQEncodingPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 2941571030984413932L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 161, 119, 105, 119, 119, 119, 188, 102, 118, 114, 114, 150, 115, 179, 104 })]
			public WMQEncodingPropertyValidator(int param2)
				: base(param2)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "ENCODING");
				domainNames.put(java.lang.Integer.valueOf(2), "ENC");
				domainNames.put(java.lang.Integer.valueOf(4), "encoding");
				applicablePropertyName = (string)domainNames.get(java.lang.Integer.valueOf(param2));
				// Symbol "3" is a text key mapping to 768. In domains 1 and 2 the string "3"
				// therefore becomes 768, not 3.
				WMQStandardValidators.CaseInsentiveHashmap caseInsentiveHashmap = new WMQStandardValidators.CaseInsentiveHashmap();
				caseInsentiveHashmap.put("NATIVE", java.lang.Integer.valueOf(273));
				caseInsentiveHashmap.put("N", java.lang.Integer.valueOf(1));
				caseInsentiveHashmap.put("R", java.lang.Integer.valueOf(2));
				caseInsentiveHashmap.put("3", java.lang.Integer.valueOf(768));
				valueToCanMappings.put(java.lang.Integer.valueOf(1), caseInsentiveHashmap);
				valueToCanMappings.put(java.lang.Integer.valueOf(2), caseInsentiveHashmap);
				reverseValueMappings();
			}

			/// <summary>
			/// Follows the same conversion steps as the delivery-mode validator, but checks the
			/// number against a bit mask.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				161, 140, 103, 190, 118, 169, 107, 114, 119, 105,
				105, 130, 103, 215, 130, 165, 255, 0, 79, 226,
				51, 97, 103, 241, 69, 103, 215, 226, 71, 147,
				104, 108, 130, 172, 231, 71, 104, 103, 115, 115,
				115, 103, 210, 136, 103, 183, 162, 103, 183
			})]
			[Throws(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object param1, object param2)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQEncodingPropertyValidator", "validate(Object,Object)", new object[2] { param1, param2 });
				}
				if (!(param1 is java.lang.Integer || param1 is java.lang.Long))
				{
					param1 = convertToString(param1);
				}
				if (param1 is string)
				{
					if (1 == mapperDomain || 2 == mapperDomain)
					{
						HashMap hashMap = (HashMap)valueToCanMappings.get(java.lang.Integer.valueOf(1));
						if (hashMap.containsKey(param1))
						{
							// The value is assigned without an Integer cast; every value put in
							// the constructor is an Integer, so the numeric branch below handles
							// it.
							param1 = hashMap.get(param1);
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQEncodingPropertyValidator", "validate(Object,Object)", java.lang.Boolean.FALSE, 1);
							}
							return false;
						}
					}
					else
					{
						try
						{
							param1 = java.lang.Integer.valueOf((string)param1);
						}
						catch (java.lang.NumberFormatException e)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQEncodingPropertyValidator", "validate(Object,Object)", e);
							}
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQEncodingPropertyValidator", "validate(Object,Object)", java.lang.Boolean.FALSE, 2);
							}
							return false;
						}
					}
				}
				if (param1 is java.lang.Integer || param1 is java.lang.Long)
				{
					int num;
					if (param1 is java.lang.Long)
					{
						num = ((java.lang.Long)param1).intValue();
					}
					else
					{
						num = ((java.lang.Integer)param1).intValue();
					}
					// Any bit outside mask 819 (0x333) is rejected. For example, 273 (0x111) and
					// 768 (0x300) pass, but 4 has bit 0x4 set and throws. Zero passes, because no
					// bits are set.
					if (0 != (num & ~819))
					{
						HashMap hashMap2 = new HashMap();
						hashMap2.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
						// The value is reported in hexadecimal, so 1024 appears as "400" in the
						// message.
						hashMap2.put("XMSC_INSERT_VALUE", java.lang.Integer.toHexString(num));
						JMSException ex3 = (JMSException)NLSServices.createException("JMSCMQ0004", hashMap2);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQEncodingPropertyValidator", "validate(Object,Object)", ex3);
						}
						throw ex3;
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQEncodingPropertyValidator", "validate(Object,Object)", java.lang.Boolean.TRUE, 3);
					}
					return true;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQEncodingPropertyValidator", "validate(Object,Object)", java.lang.Boolean.FALSE, 4);
				}
				// Reached only when param1 is neither text nor a number after conversion.
				return false;
			}

			/// <summary>
			/// Deserialization constructor that passes the state to the base validator.
			/// </summary>
			[HideFromJava]
			protected WMQEncodingPropertyValidator(SerializationInfo param1, StreamingContext param2)
				: base(param1, param2)
			{
			}
		}

		[Serializable]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		[InnerClass(null, Modifiers.Static)]
		internal sealed partial class WMQFailIfQuiescePropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Validator for the fail-if-quiesce flag; in domains 1 and 2 it accepts the symbols
			/// YES (1) and NO (0).
			/// </summary>
			private const long serialVersionUID = 671057721715729251L;

			/// <summary>
			/// As in the other symbol validators, both domains share one table, and
			/// reverseValueMappings runs only after both puts.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 161, 239, 105, 119, 119, 119, 188, 102, 114, 146, 115, 179, 104 })]
			public WMQFailIfQuiescePropertyValidator(int param2)
				: base(param2)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "FAILIFQUIESCE");
				domainNames.put(java.lang.Integer.valueOf(2), "FIQ");
				domainNames.put(java.lang.Integer.valueOf(4), "failIfQuiesce");
				applicablePropertyName = (string)domainNames.get(java.lang.Integer.valueOf(param2));
				WMQStandardValidators.CaseInsentiveHashmap caseInsentiveHashmap = new WMQStandardValidators.CaseInsentiveHashmap();
				caseInsentiveHashmap.put("YES", java.lang.Integer.valueOf(1));
				caseInsentiveHashmap.put("NO", java.lang.Integer.valueOf(0));
				valueToCanMappings.put(java.lang.Integer.valueOf(1), caseInsentiveHashmap);
				valueToCanMappings.put(java.lang.Integer.valueOf(2), caseInsentiveHashmap);
				reverseValueMappings();
			}
		}
	}
}
