/*
 * Nested validators of WMQDestination that check values for reply-to style, target client, time to
 * live, user properties, version and wildcard format. Each constructor records the property's name
 * for each domain key it supports and picks applicablePropertyName for the domain it was built
 * with; the word-valued ones also store one word-to-number map under domains 1 and 2 and then call
 * reverseValueMappings. The validate overrides share one path: keep an Integer or Long, turn
 * anything else into a string, map that string through the word table in domains 1 and 2 or parse
 * it as a number elsewhere, then range-check the number. A value that cannot be read as a number
 * gives false, while a readable number outside the allowed set throws JMSException JMSCMQ0004
 * naming the property and value.
 */
namespace com.ibm.msg.client.wmq.common.@internal
{
#pragma warning disable 1591

	public partial class WMQDestination : global::com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, global::com.ibm.msg.client.provider.ProviderDestination, global::java.util.Map
	{
		internal sealed partial class WMQReplyToStylePropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Accepts reply-to style codes 0, 1 and 2. In domains 1 and 2 a string must be a key
			/// of the map stored under key 1. Any other domain parses the string as an Integer.
			/// Return false means the value could not be read as a number; an out-of-range number
			/// throws instead.
			/// </summary>
			[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool validate(object a, object b)
			{
				// Every return and throw below is paired with a trace exit or throwing call. The
				// trailing integers 1 to 4 tell apart the unknown-word, parse-failure, accepted
				// and non-numeric exits.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQReplyToStylePropertyValidator", "validate(Object,Object)", new object[]{
	a,
	b});
				}
				bool flag;
				// Integer and Long pass through untouched; every other object, including a boxed
				// value of another numeric type, goes through convertToString before the string
				// checks.
				if (!(a is global::java.lang.Integer) && !(a is global::java.lang.Long))
				{
					flag = false;
				}
				else
				{
					flag = true;
				}
				if (!flag)
				{
					// Replaces a with the converted form. If the result is not a string, text
					// below is null, so the string branch is skipped and the type check further
					// down returns false.
					a = convertToString(a);
				}
				string text = a as string;
				if (text != null)
				{
					// Domains 1 and 2 take the symbolic words from the map. Other domains take
					// only digit strings, so a word such as a map key gives a
					// NumberFormatException there and returns false.
					if (this.mapperDomain == 1 || this.mapperDomain == 2)
					{
						// Always reads the map under key 1, even when mapperDomain is 2. The
						// sibling constructors in this file store the same map object under both
						// keys, so the two domains behave the same.
						global::java.util.HashMap map = (global::java.util.HashMap)this.valueToCanMappings.get(global::java.lang.Integer.valueOf(1));
						if (map.containsKey(text))
						{
							// The mapped Integer replaces the string, so the range check below
							// sees a word and its numeric code alike.
							a = (global::java.lang.Integer)map.get(text);
						}
						else
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReplyToStylePropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 1);
							}
							// An unknown word is reported as false, not as an exception, because
							// no number exists to put in the message.
							return false;
						}
					}
					else
					{
						try
						{
							// Integer.valueOf rejects text outside the int range as well as
							// non-digits, and both cases land in the catch below and return false.
							a = global::java.lang.Integer.valueOf(text);
						}
						catch (global::java.lang.NumberFormatException ex)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQReplyToStylePropertyValidator", "validate(Object,Object)", ex);
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReplyToStylePropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 2);
							}
							return false;
						}
					}
				}
				// Reached with an Integer or Long whether the caller passed a number or the string
				// steps above produced one.
				if (a is global::java.lang.Integer || a is global::java.lang.Long)
				{
					int num;
					// A Long is narrowed with intValue so the switch can compare int codes.
					if (a is global::java.lang.Long)
					{
						num = ((global::java.lang.Long)a).intValue();
					}
					else
					{
						num = ((global::java.lang.Integer)a).intValue();
					}
					// Only 0, 1 and 2 are valid. For example, Integer 2 returns true, while
					// Integer 5 skips every case and throws with insert value "5".
					switch (num)
					{
					case 0:
					case 1:
					case 2:
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReplyToStylePropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(true), 3);
						}
						return true;
					default:
					{
						// The inserts give the message the domain's property name and the rejected
						// number as text.
						global::java.util.HashMap hashMap = new global::java.util.HashMap();
						hashMap.put("XMSC_INSERT_PROPERTY", this.applicablePropertyName);
						hashMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(num));
						global::javax.jms.JMSException ex6 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0004", hashMap);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQReplyToStylePropertyValidator", "validate(Object,Object)", ex6);
						}
						throw ex6;
					}
					}
				}
				else
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReplyToStylePropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 4);
					}
					// Reached when a is neither a string nor a number after conversion, for
					// example when convertToString gave back a non-string.
					return false;
				}
			}

			/// <summary>
			/// Deserialization constructor used by .NET serialization; it only hands the stream to
			/// the base validator.
			/// </summary>
			[global::IKVM.Attributes.HideFromJava]
			protected WMQReplyToStylePropertyValidator(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
				: base(a, b)
			{
			}
		}

		/// <summary>
		/// Validates the target-client property, whose only legal codes are 0 and 1, given as words
		/// JMS and MQ in domains 1 and 2.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQDestination.java")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
		internal sealed class WMQTargetClientPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Java serialization identifier kept with the class; changing it makes earlier
			/// serialized instances unreadable.
			/// </summary>
			private const long serialVersionUID = -8327884191290941918L;

			/// <summary>
			/// Parameter a is the domain key; it is passed to the base and used here to choose the
			/// property name.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQTargetClientPropertyValidator(int a)
				: base(a)
			{
				// Keys 1, 2 and 4 each get their own spelling of the property name. Key 3 gets no
				// entry here.
				this.domainNames.put(global::java.lang.Integer.valueOf(1), "TARGCLIENT");
				this.domainNames.put(global::java.lang.Integer.valueOf(2), "TC");
				this.domainNames.put(global::java.lang.Integer.valueOf(4), "targetClient");
				// Must run after the puts above so the lookup finds the entry for a.
				this.applicablePropertyName = (string)this.domainNames.get(global::java.lang.Integer.valueOf(a));
				// Maps the words JMS and MQ to codes 0 and 1.
				global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.CaseInsentiveHashmap caseInsentiveHashmap = new global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.CaseInsentiveHashmap();
				caseInsentiveHashmap.put("JMS", global::java.lang.Integer.valueOf(0));
				caseInsentiveHashmap.put("MQ", global::java.lang.Integer.valueOf(1));
				// The same map instance goes in under keys 1 and 2, which is why validate can
				// always read key 1.
				this.valueToCanMappings.put(global::java.lang.Integer.valueOf(1), caseInsentiveHashmap);
				this.valueToCanMappings.put(global::java.lang.Integer.valueOf(2), caseInsentiveHashmap);
				// Runs after both domain entries are stored; moving it earlier would run it
				// against a partly filled valueToCanMappings.
				this.reverseValueMappings();
			}

			/// <summary>
			/// Same path as the reply-to style check. Domain 1 input "mq" or "MQ" is looked up in
			/// the map, and a string like "1" is not a key there, so it returns false. In other
			/// domains "1" parses to 1 and returns true.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object a, object b)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQTargetClientPropertyValidator", "validate(Object,Object)", new object[]{
	a,
	b});
				}
				bool flag;
				if (!(a is global::java.lang.Integer) && !(a is global::java.lang.Long))
				{
					flag = false;
				}
				else
				{
					flag = true;
				}
				if (!flag)
				{
					a = convertToString(a);
				}
				string text = a as string;
				if (text != null)
				{
					if (this.mapperDomain == 1 || this.mapperDomain == 2)
					{
						// Key 1 and key 2 hold the same map, so reading key 1 covers both domains.
						global::java.util.HashMap map = (global::java.util.HashMap)this.valueToCanMappings.get(global::java.lang.Integer.valueOf(1));
						if (map.containsKey(text))
						{
							a = (global::java.lang.Integer)map.get(text);
						}
						else
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQTargetClientPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 1);
							}
							return false;
						}
					}
					else
					{
						try
						{
							// Parsed as Integer; values beyond int range fail here and return
							// false rather than throwing.
							a = global::java.lang.Integer.valueOf(text);
						}
						catch (global::java.lang.NumberFormatException ex)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQTargetClientPropertyValidator", "validate(Object,Object)", ex);
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQTargetClientPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 2);
							}
							return false;
						}
					}
				}
				if (a is global::java.lang.Integer || a is global::java.lang.Long)
				{
					int num;
					if (a is global::java.lang.Long)
					{
						num = ((global::java.lang.Long)a).intValue();
					}
					else
					{
						num = ((global::java.lang.Integer)a).intValue();
					}
					// Only 0 and 1 pass. For example, Long 2 narrows to 2 and throws JMSCMQ0004
					// with insert value "2".
					if (num == 0 || num == 1)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQTargetClientPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(true), 3);
						}
						return true;
					}
					// Message inserts are the property name for this domain and the rejected
					// number.
					global::java.util.HashMap hashMap = new global::java.util.HashMap();
					hashMap.put("XMSC_INSERT_PROPERTY", this.applicablePropertyName);
					hashMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(num));
					global::javax.jms.JMSException ex6 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0004", hashMap);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQTargetClientPropertyValidator", "validate(Object,Object)", ex6);
					}
					throw ex6;
				}
				else
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQTargetClientPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 4);
					}
					// Exit 4 covers input that was neither a string nor a number after conversion.
					return false;
				}
			}

			/// <summary>
			/// Deserialization constructor; it only hands the stream to the base validator.
			/// </summary>
			[global::IKVM.Attributes.HideFromJava]
			protected WMQTargetClientPropertyValidator(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
				: base(a, b)
			{
			}
		}

		/// <summary>
		/// Validates time to live: any non-negative number, or -2, given as the word APP in domains
		/// 1 and 2.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQDestination.java")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
		internal sealed class WMQTimeToLivePropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -447532760337374562L;

			/// <summary>
			/// Unlike the other validators here, this one names the property for all four domain
			/// keys 1 to 4.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQTimeToLivePropertyValidator(int a)
				: base(a)
			{
				this.domainNames.put(global::java.lang.Integer.valueOf(1), "EXPIRY");
				this.domainNames.put(global::java.lang.Integer.valueOf(2), "EXP");
				this.domainNames.put(global::java.lang.Integer.valueOf(3), "expiry");
				this.domainNames.put(global::java.lang.Integer.valueOf(4), "timeToLive");
				this.applicablePropertyName = (string)this.domainNames.get(global::java.lang.Integer.valueOf(a));
				global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.CaseInsentiveHashmap caseInsentiveHashmap = new global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.CaseInsentiveHashmap();
				// APP stands for -2 and UNLIM for 0. These are the only words accepted in domains
				// 1 and 2; a digit string there is not a key and returns false.
				caseInsentiveHashmap.put("APP", global::java.lang.Integer.valueOf(-2));
				caseInsentiveHashmap.put("UNLIM", global::java.lang.Integer.valueOf(0));
				// The same map goes under keys 1 and 2 so that validate's key-1 lookup serves both
				// domains.
				this.valueToCanMappings.put(global::java.lang.Integer.valueOf(1), caseInsentiveHashmap);
				this.valueToCanMappings.put(global::java.lang.Integer.valueOf(2), caseInsentiveHashmap);
				this.reverseValueMappings();
			}

			/// <summary>
			/// Differs from the other numeric validators in parsing strings as Long and checking
			/// the full long value. For example, "UNLIM" in domain 1 gives 0 and returns true,
			/// "3600" in domain 4 returns true, "-5" in domain 4 throws, and "-2" in domain 4
			/// returns true.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object a, object b)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQTimeToLivePropertyValidator", "validate(Object,Object)", new object[]{
	a,
	b});
				}
				bool flag;
				if (!(a is global::java.lang.Integer) && !(a is global::java.lang.Long))
				{
					flag = false;
				}
				else
				{
					flag = true;
				}
				if (!flag)
				{
					a = convertToString(a);
				}
				string text = a as string;
				if (text != null)
				{
					if (this.mapperDomain == 1 || this.mapperDomain == 2)
					{
						// The word map is read under key 1 for both domains 1 and 2.
						global::java.util.HashMap map = (global::java.util.HashMap)this.valueToCanMappings.get(global::java.lang.Integer.valueOf(1));
						if (map.containsKey(text))
						{
							a = (global::java.lang.Integer)map.get(text);
						}
						else
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQTimeToLivePropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 1);
							}
							return false;
						}
					}
					else
					{
						try
						{
							// Long.valueOf accepts anything in the 64-bit range, so large expiry
							// values parse here; non-digits return false through the catch.
							a = global::java.lang.Long.valueOf(text);
						}
						catch (global::java.lang.NumberFormatException ex)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQTimeToLivePropertyValidator", "validate(Object,Object)", ex);
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQTimeToLivePropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 2);
							}
							return false;
						}
					}
				}
				if (a is global::java.lang.Integer || a is global::java.lang.Long)
				{
					// Kept as long so a Long is checked without narrowing; an Integer widens to
					// it.
					long num;
					if (a is global::java.lang.Long)
					{
						num = ((global::java.lang.Long)a).longValue();
					}
					else
					{
						num = ((global::java.lang.Integer)a).intValue();
					}
					// Negative values are rejected except -2, the value APP maps to. Zero and all
					// positive values pass.
					if (num < 0L && num != -2L)
					{
						global::java.util.HashMap hashMap = new global::java.util.HashMap();
						hashMap.put("XMSC_INSERT_PROPERTY", this.applicablePropertyName);
						hashMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(num));
						global::javax.jms.JMSException ex6 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0004", hashMap);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQTimeToLivePropertyValidator", "validate(Object,Object)", ex6);
						}
						throw ex6;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQTimeToLivePropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(true), 3);
					}
					// Exit 3 is the accepted case.
					return true;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQTimeToLivePropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 4);
				}
				// Reached when the converted value is neither a string nor a number.
				return false;
			}

			/// <summary>
			/// Deserialization constructor; it only hands the stream to the base validator.
			/// </summary>
			[global::IKVM.Attributes.HideFromJava]
			protected WMQTimeToLivePropertyValidator(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
				: base(a, b)
			{
			}
		}

		/// <summary>
		/// Validates the user-properties property, which takes a java.util.Properties object and
		/// not a scalar.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQDestination.java")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
		internal sealed class WMQUserPropsPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -4548728485512352415L;

			/// <summary>
			/// Only domain key 4 has a name here; for any other key the lookup finds no entry for
			/// a.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQUserPropsPropertyValidator(int a)
				: base(a)
			{
				// This is the only domain name this validator registers.
				this.domainNames.put(global::java.lang.Integer.valueOf(4), "userProperties");
				this.applicablePropertyName = (string)this.domainNames.get(global::java.lang.Integer.valueOf(a));
			}

			/// <summary>
			/// Performs a type check only: it returns true for a java.util.Properties instance and
			/// false for anything else, including null, without converting or throwing.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
			public override bool validate(object a, object b)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQUserPropsPropertyValidator", "validate(Object,Object)", new object[]{
	a,
	b});
				}
				// There is no string conversion path here, so a textual form of properties is
				// rejected.
				if (a is global::java.util.Properties)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQUserPropsPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(true), 1);
					}
					return true;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQUserPropsPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 2);
				}
				// Exit 2 is the rejected case; unlike the numeric validators, this one never
				// throws.
				return false;
			}

			/// <summary>
			/// Deserialization constructor; it only hands the stream to the base validator.
			/// </summary>
			[global::IKVM.Attributes.HideFromJava]
			protected WMQUserPropsPropertyValidator(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
				: base(a, b)
			{
			}
		}

		/// <summary>
		/// Version property names per domain. Its checks come from WMQTrivialPropertyValidator,
		/// since no validate override is declared here.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQDestination.java")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
		internal sealed class WMQVersionPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQTrivialPropertyValidator
		{
			private const long serialVersionUID = -6200113082501515212L;

			/// <summary>
			/// Sets names for domain keys 1, 2 and 4; no value map is built.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQVersionPropertyValidator(int a)
				: base(a)
			{
				// Key 3 has no entry, matching the target-client and wildcard-format validators.
				this.domainNames.put(global::java.lang.Integer.valueOf(1), "VERSION");
				this.domainNames.put(global::java.lang.Integer.valueOf(2), "VER");
				this.domainNames.put(global::java.lang.Integer.valueOf(4), "version");
				this.applicablePropertyName = (string)this.domainNames.get(global::java.lang.Integer.valueOf(a));
			}

			/// <summary>
			/// Deserialization constructor; it only hands the stream to the base validator.
			/// </summary>
			[global::IKVM.Attributes.HideFromJava]
			protected WMQVersionPropertyValidator(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
				: base(a, b)
			{
			}
		}

		[global::System.Serializable]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFileAttribute("WMQDestination.java")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
		internal sealed partial class WMQWildcardFormatPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Java serialization identifier; changing it makes earlier serialized instances
			/// unreadable.
			/// </summary>
			private const long serialVersionUID = 3919470995696146576L;

			/// <summary>
			/// Sets up wildcard-format names for domain keys 1, 2 and 4, and the word map used in
			/// domains 1 and 2.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WMQWildcardFormatPropertyValidator(int a)
				: base(a)
			{
				this.domainNames.put(global::java.lang.Integer.valueOf(1), "WILDCARDFORMAT");
				this.domainNames.put(global::java.lang.Integer.valueOf(2), "WCFMT");
				this.domainNames.put(global::java.lang.Integer.valueOf(4), "wildcardFormat");
				this.applicablePropertyName = (string)this.domainNames.get(global::java.lang.Integer.valueOf(a));
				global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.CaseInsentiveHashmap caseInsentiveHashmap = new global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.CaseInsentiveHashmap();
				// CHAR_ONLY maps to 1 and TOPIC_ONLY to 0, so the numeric codes run in the
				// opposite order to the listed words.
				caseInsentiveHashmap.put("CHAR_ONLY", global::java.lang.Integer.valueOf(1));
				caseInsentiveHashmap.put("TOPIC_ONLY", global::java.lang.Integer.valueOf(0));
				// One map shared by keys 1 and 2, as in the target-client and time-to-live
				// validators.
				this.valueToCanMappings.put(global::java.lang.Integer.valueOf(1), caseInsentiveHashmap);
				this.valueToCanMappings.put(global::java.lang.Integer.valueOf(2), caseInsentiveHashmap);
				// Called last, after both domain entries exist, as in the other constructors.
				this.reverseValueMappings();
			}
		}
	}

#pragma warning restore 1591
}
