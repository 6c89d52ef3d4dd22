/*
 * Checks values for three destination properties. The wildcard format validator turns strings into
 * integers and accepts only 0 or 1. The message-descriptor read and write validators are boolean
 * validators that set, in their constructors, a property name for each domain and case-insensitive
 * YES/NO mappings. validate works on the valueToCanMappings, applicablePropertyName and
 * mapperDomain state from the base class, which a constructor must fill before validate runs.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.Serialization;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.common.@internal
{
	public partial class WMQDestination : WMQPropertyContext, com.ibm.msg.client.provider.ProviderDestination, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		internal sealed partial class WMQWildcardFormatPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[] { "javax.jms.JMSException" })]
			[LineNumberTable(new byte[] { 167, 116, 103, 222, 118, 201, 107, 114, 119, 105, 110, 130, 103, 215, 130, 165, byte.MaxValue, 0, 79, 226, 51, 97, 103, 241, 69, 103, 215, 226, 71, 147, 104, 108, 130, 204, 104, 103, 115, 115, 147, 103, 210, 136, 103, 215, 162, 103, 215 })]
			public override bool validate(object value, object context)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQWildcardFormatPropertyValidator", "validate(Object,Object)", new object[] { value, context });
				}
				// Anything that isn't an Integer or Long goes through convertToString. A string
				// can then be mapped or parsed below, and other results fall through to the final
				// false.
				if (!(value is Integer) && !(value is Long))
				{
					value = convertToString(value);
				}
				if (value is string)
				{
					// Domains 1 and 2 both look up the table stored under key 1, so domain 2 never
					// uses a table of its own here.
					if (mapperDomain == 1 || mapperDomain == 2)
					{
						HashMap mappings = (HashMap)valueToCanMappings.get(Integer.valueOf(1));
						// A string missing from the table is rejected with false rather than an
						// exception.
						if (mappings.containsKey(value))
						{
							value = (Integer)mappings.get(value);
						}
						else
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQWildcardFormatPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 1);
							}
							return false;
						}
					}
					else
						try
						{
							// In the other domains a string must be numeric, so "1" becomes
							// Integer 1. "abc" throws NumberFormatException and returns false.
							value = Integer.valueOf((string)value);
						}
						catch (NumberFormatException ex)
						{
							NumberFormatException mapped = ByteCodeHelper.MapException<NumberFormatException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQWildcardFormatPropertyValidator", "validate(Object,Object)", mapped);
							}
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQWildcardFormatPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 2);
							}
							return false;
						}
				}
				if (value is Integer || value is Long)
				{
					int intValue;
					if (value is Long)
					{
						// A Long is cut down to an int with intValue before the range check, so
						// the check tests the low 32 bits.
						intValue = ((Long)value).intValue();
					}
					else
					{
						intValue = ((Integer)value).intValue();
					}
					// Only 0 and 1 pass; for example 2 or -1 reaches the throw. The error inserts
					// carry the domain's property name and the rejected number.
					if (intValue < 0 || intValue > 1)
					{
						HashMap inserts = new HashMap();
						inserts.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
						inserts.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(intValue));
						JMSException exception = (JMSException)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0004", inserts);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQWildcardFormatPropertyValidator", "validate(Object,Object)", exception);
						}
						throw exception;
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQWildcardFormatPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(true), 3);
					}
					return true;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQWildcardFormatPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 4);
				}
				// Reached when the value is neither a string nor a number after conversion.
				return false;
			}

            /// <summary>
            /// Lets .NET serialization rebuild the validator from the base class's stored state.
            /// </summary>
            [HideFromJava]
            protected WMQWildcardFormatPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
		}

		[Serializable]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("WMQDestination.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQmdReadEnabledPropertyValidator : WMQStandardValidators.WMQBooleanPropertyValidator
		{
			/// <summary>
			/// Fixed so serialized forms stay compatible across builds of this class.
			/// </summary>
			private const long serialVersionUID = 858442200305589834L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 162, 224, 105, 119, 119, 119, 188, 102, 113, 145, 115, 179, 104 })]
			public WMQmdReadEnabledPropertyValidator(int domain)
				: base(domain)
			{
				// Domains 1, 2 and 4 each get their own spelling of the property name.
				base.domainNames.put(Integer.valueOf(1), "MDREAD");
				base.domainNames.put(Integer.valueOf(2), "MDR");
				base.domainNames.put(Integer.valueOf(4), "mdReadEnabled");
				// A domain other than 1, 2 or 4 finds no entry, so applicablePropertyName is null.
				base.applicablePropertyName = (string)base.domainNames.get(Integer.valueOf(domain));
				// The map is case-insensitive, so "yes", "Yes" and "YES" all map to TRUE.
				WMQStandardValidators.CaseInsentiveHashmap mappings = new WMQStandardValidators.CaseInsentiveHashmap();
				mappings.put("YES", java.lang.Boolean.TRUE);
				mappings.put("NO", java.lang.Boolean.FALSE);
				base.valueToCanMappings.put(Integer.valueOf(1), mappings);
				// Domains 1 and 2 share one map instance, so changing it affects both. Domain 4
				// gets no string mappings.
				base.valueToCanMappings.put(Integer.valueOf(2), mappings);
				// Called after both domain tables are registered.
				base.reverseValueMappings();
			}

            [HideFromJava]
            protected WMQmdReadEnabledPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
		}

		[InnerClass(null, Modifiers.Static)]
		[Modifiers(Modifiers.Super)]
		[SourceFile("WMQDestination.java")]
		[Serializable]
		internal sealed class WMQmdWriteEnabledPropertyValidator : WMQStandardValidators.WMQBooleanPropertyValidator
		{
			/// <summary>
			/// Fixed so serialized forms stay compatible across builds of this class.
			/// </summary>
			private const long serialVersionUID = 5423523221173433204L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 162, 196, 105, 119, 119, 119, 188, 102, 113, 145, 115, 179, 104 })]
			public WMQmdWriteEnabledPropertyValidator(int domain)
				: base(domain)
			{
				base.domainNames.put(Integer.valueOf(1), "MDWRITE");
				base.domainNames.put(Integer.valueOf(2), "MDW");
				base.domainNames.put(Integer.valueOf(4), "mdWriteEnabled");
				base.applicablePropertyName = (string)base.domainNames.get(Integer.valueOf(domain));
				WMQStandardValidators.CaseInsentiveHashmap mappings = new WMQStandardValidators.CaseInsentiveHashmap();
				mappings.put("YES", java.lang.Boolean.TRUE);
				mappings.put("NO", java.lang.Boolean.FALSE);
				base.valueToCanMappings.put(Integer.valueOf(1), mappings);
				base.valueToCanMappings.put(Integer.valueOf(2), mappings);
				// Called only once both domain entries exist in valueToCanMappings.
				base.reverseValueMappings();
			}

            /// <summary>
            /// Lets .NET serialization rebuild the validator from the base class's stored state.
            /// </summary>
            [HideFromJava]
            protected WMQmdWriteEnabledPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
		}

	}
}
