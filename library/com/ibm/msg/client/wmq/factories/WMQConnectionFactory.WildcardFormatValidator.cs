/*
 * Checks and normalises the wildcard-format setting of a connection factory. The constructor
 * registers the setting's names for mapper domains 1, 2 and 4, and the text values CHAR_ONLY and
 * TOPIC_ONLY for domains 1 and 2. validate turns an incoming value into an integer, by that table
 * or by parsing, and accepts it only in the range 0 to 2.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using javax.jms;

namespace com.ibm.msg.client.wmq.factories
{
	public partial class WMQConnectionFactory : WMQPropertyContext, ProviderConnectionFactory, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, JmqiComponent
	{
		internal sealed partial class WMQWildcardFormatPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			[LineNumberTable(new byte[] { 179, 57, 105, 119, 119, 183, 102, 114, 146, 115, 179, 136 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQWildcardFormatPropertyValidator(int x0)
				: base(x0)
			{
				domainNames.put(java.lang.Integer.valueOf(1), "WILDCARDFORMAT");
				domainNames.put(java.lang.Integer.valueOf(2), "WCFMT");
				domainNames.put(java.lang.Integer.valueOf(4), "wildcardFormat");
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("CHAR_ONLY", java.lang.Integer.valueOf(1));
				hashMap.put("TOPIC_ONLY", java.lang.Integer.valueOf(0));
				// Domains 1 and 2 share one map object, so validate's lookup of domain 1's entry
				// also serves domain 2.
				valueToCanMappings.put(java.lang.Integer.valueOf(1), hashMap);
				valueToCanMappings.put(java.lang.Integer.valueOf(2), hashMap);
				reverseValueMappings();
			}

			[LineNumberTable(new byte[]
			{
				179, 77, 130, 104, 200, 107, 146, 119, 105, 104,
				130, 162, 162, 247, 69, 226, 61, 129, 194, 107,
				172, 104, 102, 114, 113, 146, 136, 130
			})]
			[Throws(new string[] { "javax.jms.JMSException" })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool validate(object obj, object value)
			{
				object obj2 = obj;
				// Any value other than an Integer, strings included, goes through convertToString
				// first.
				if (!(obj2 is java.lang.Integer))
				{
					obj2 = convertToString(obj2);
				}
				if (obj2 is string)
				{
					string text = (string)obj2;
					if (mapperDomain == 1 || mapperDomain == 2)
					{
						java.util.HashMap hashMap = (java.util.HashMap)valueToCanMappings.get(java.lang.Integer.valueOf(1));
						// The lookup is case-sensitive, so "char_only" misses here and returns
						// false rather than throwing.
						if (!hashMap.containsKey(text))
						{
							return false;
						}
						obj2 = hashMap.get(text);
					}
					else
					{
						int num;
						try
						{
							// In other domains the text must be a decimal integer: "1" becomes 1,
							// while "abc" fails to parse and returns false.
							num = java.lang.Integer.valueOf(text).intValue();
						}
						catch (java.lang.NumberFormatException)
						{
							return false;
						}
						obj2 = java.lang.Integer.valueOf(num);
					}
				}
				if (obj2 is java.lang.Integer)
				{
					int num = ((java.lang.Integer)obj2).intValue();
					// Numbers outside this range throw instead of returning false. For example,
					// "5" in domain 4 parses to 5 and raises JMSFMQ1006 with value 5 and name
					// wildcardFormat.
					if (num >= 0 && num <= 2)
					{
						return true;
					}
					java.util.HashMap hashMap2 = new java.util.HashMap();
					hashMap2.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
					hashMap2.put("XMSC_INSERT_NAME", "wildcardFormat");
					JMSException ex = (JMSException)NLSServices.createException("JMSFMQ1006", hashMap2);
					throw ex;
				}
				// Reached when conversion yields neither a string nor an Integer.
				return false;
			}

			[HideFromJava]
			protected WMQWildcardFormatPropertyValidator(SerializationInfo A_1, StreamingContext A_2)
				: base(A_1, A_2)
			{
			}
		}
	}
}
