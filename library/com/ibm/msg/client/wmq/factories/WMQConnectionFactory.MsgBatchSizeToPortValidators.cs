/*
 * Validation rules for several connection-factory properties, as nested validator classes that
 * extend the shared property validator base. Each constructor registers the property's name for
 * domain keys 1, 2 and 4 in domainNames. The multicast, optimistic-publication and
 * outcome-notification validators also store a word-to-value table for domains 1 and 2 and then
 * call reverseValueMappings. Each validate method converts the incoming value to the property's
 * canonical type, such as Integer, Boolean or a collection of Integers. It returns false when the
 * value cannot be converted and throws a JMSException built from message JMSFMQ1006, with value
 * and name inserts, when a converted value is out of range.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.jms;
using com.ibm.msg.client.commonservices.log;
using com.ibm.msg.client.commonservices.Log;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq;
using com.ibm.msg.client.wmq.admin;
using com.ibm.msg.client.wmq.common.@internal;
using Integer = java.lang.Integer;
using Boolean = java.lang.Boolean;
using String = java.lang.String;
using Throwable = java.lang.Throwable;
using NumberFormatException = java.lang.NumberFormatException;

namespace com.ibm.msg.client.wmq.factories
{
    public partial class WMQConnectionFactory : WMQPropertyContext, ProviderConnectionFactory, com.ibm.mq.jmqi.system.JmqiComponent
	{
        internal sealed partial class WMQMsgBatchSizePropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Accepts an Integer, or anything convertToString turns into a numeric string. Zero
			/// and positive counts return true, text that does not parse returns false, and a
			/// negative count throws. For example, "25" returns true, "ten" returns false, and "-3"
			/// throws JMSFMQ1006 with value "-3" and name MsgBatchSize.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				168, 86, 98, 104, 200, 136, 247, 69, 226, 
				61, 129, 162, 104, 108, 100, 102, 114, 113, 
				145, 167, 130
			})]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool validate(object value, object context)
			{
				object candidate = value;
				// Values that are already Integer skip string conversion, so only foreign types
				// are parsed from text.
				if (!(candidate is Integer))
				{
					candidate = convertToString(candidate);
				}
				// Fails this test if convertToString did not produce a string; the final Integer
				// test then returns false.
				if (candidate is string)
				{
					try
					{
						candidate = Integer.valueOf((string)candidate);
					}
					catch (NumberFormatException)
					{
						// Bad numeric text is reported as false rather than an exception, so the
						// caller decides how to react.
						return false;
					}
				}
				if (candidate is Integer)
				{
					var objToCheck = ((Integer)candidate).intValue();
					// Only negatives are rejected here; there is no upper bound, so any
					// non-negative int up to Integer.MAX_VALUE passes.
					if (objToCheck < 0)
					{
                        var hashMap = new java.util.HashMap();
                        hashMap.put("XMSC_INSERT_VALUE", String.valueOf(objToCheck));
                        hashMap.put("XMSC_INSERT_NAME", "MsgBatchSize");
                        var t = (JMSException) NLSServices.createException("JMSFMQ1006", hashMap);
                        throw t;
					}
					return true;
				}
				return false;
			}

			/// <summary>
			/// Deserialization constructor; it hands the stored state to the base validator and
			/// registers no domain names itself.
			/// </summary>
			[HideFromJava]
			protected WMQMsgBatchSizePropertyValidator(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext) : base(serializationInfo, streamingContext)
			{
			}
		}

		[Serializable]
        [InnerClass(null, Modifiers.Static)]
        [SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
        internal sealed class WMQMsgCompPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			/// <summary>
			/// Java serialization stream identifier; changing it makes earlier serialized forms of
			/// this validator unreadable.
			/// </summary>
			private const long serialVersionUID = 2828456160225827315L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				168, 130, 105, 119, 119, 119
			})]
			public WMQMsgCompPropertyValidator(int domain) : base(domain)
			{
				// The compression property's name under each of the domain keys 1, 2 and 4, used
				// by the base validator.
				domainNames.put(Integer.valueOf(1), "COMPMSG");
				domainNames.put(Integer.valueOf(2), "MC");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_MSG_COMP");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				168, 138, 162, 107, 134, 108, 102, 107, 103, 
				109, 109, 101, 109, 109, 101, 109, 109, 101, 
				109, 109, 130, 103, 140, 103, 115, 114, 147, 
				136, 133, 194, 107, 104, 109, 130, 103, 105, 
				140, 255, 8, 77, 229, 53, 98, 103, 140, 103, 
				116, 114, 115, 137, 136, 100, 103, 140, 103, 
				114, 114, 147, 136, 105, 147, 103, 116, 114, 
				147, 136, 133, 130
			})]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool validate(object value, object context)
			{
				// Accepts either a whitespace-separated list of compressor words or a collection
				// of Integer codes. Words are first turned into codes, e.g. "RLE ZLIBHIGH" becomes
				// [1, 4], and then checked by the collection branch. An empty string or an empty
				// collection is accepted, and any other type returns false.
				if (value is string && value != null)
				{
					// StringTokenizer with no delimiter argument splits on spaces, tabs, newlines,
					// carriage returns and form feeds, so repeated blanks yield no empty tokens.
					var stringTokenizer = new java.util.StringTokenizer((string)value);
					var compressors = new java.util.Vector();
					while (true)
					{
						if (!stringTokenizer.hasMoreTokens())
						{
							break;
						}
						string text = stringTokenizer.nextToken();
						// Word matching is case-sensitive: "rle" is not recognised and reaches the
						// unsupported-value exception below.
						if (String.instancehelper_equals(text, "NONE"))
						{
							compressors.add(Integer.valueOf(0));
						}
						else
						{
							if (String.instancehelper_equals(text, "RLE"))
							{
								compressors.add(Integer.valueOf(1));
								continue;
							}
							if (String.instancehelper_equals(text, "ZLIBFAST"))
							{
								compressors.add(Integer.valueOf(2));
								continue;
							}
							if (String.instancehelper_equals(text, "ZLIBHIGH"))
							{
								compressors.add(Integer.valueOf(4));
								continue;
							}
							// Any token that is not NONE, RLE, ZLIBFAST or ZLIBHIGH stops
							// validation at once with an exception naming that token.
							if (Trace.isOn)
							{
								Trace.traceData(this, "Compressor value is not supported", null);
							}
							var dictionary = new java.util.HashMap();
							dictionary.put("XMSC_INSERT_VALUE", text);
							dictionary.put("XMSC_INSERT_NAME", "Compressor");
							var ex = (JMSException)NLSServices.createException("JMSFMQ1006", dictionary);
							throw ex;
						}
					}
					// The parsed code list replaces the string locally, so the same element checks
					// below apply to both input forms.
					value = compressors;
				}
				if (value is java.util.Collection)
				{
                    var collection = (java.util.Collection) value;
					// With no compressors there is nothing to check, so an empty list counts as
					// valid.
					if (collection == null || collection.size() == 0)
					{
						return true;
					}
                    var iterator = collection.iterator();
					while (iterator.hasNext())
					{
						Integer integer;
						try
						{
							// Each element must be an Integer; a String or other element fails the
							// cast here.
							integer = (Integer)iterator.next();
						}
                        catch (global::System.Exception ex4)
                        {
                            // Only a ClassCastException is turned into a JMSException; any other
                            // runtime exception is rethrown unchanged.
                            var castException = ByteCodeHelper.MapException<java.lang.ClassCastException>(ex4, ByteCodeHelper.MapFlags.None);
							if (castException == null)
							{
								throw;
							}
                            if (Trace.isOn)
							{
								Trace.traceData(this, "Compressor of unacceptable type", null);
							}
							var typeErrorInserts = new java.util.HashMap();
							typeErrorInserts.put("XMSC_INSERT_VALUE", Throwable.instancehelper_getMessage(castException));
							typeErrorInserts.put("XMSC_INSERT_NAME", "Compressor value");
							JMSException typeError = (JMSException)NLSServices.createException("JMSFMQ1006", typeErrorInserts);
							// The cast failure stays attached as the linked exception, so its
							// detail survives in the JMSException.
							typeError.setLinkedException(castException);
                            throw typeError;
						}
						// A null element casts without error, so it needs its own check and
						// reports the value as the text "null".
						if (integer == null)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "null compressor", null);
							}
							var dictionary2 = new java.util.HashMap();
							dictionary2.put("XMSC_INSERT_VALUE", "null");
							dictionary2.put("XMSC_INSERT_NAME", "Compressor");
							JMSException ex2 = (JMSException)NLSServices.createException("JMSFMQ1006", dictionary2);
							throw ex2;
						}
						int num = integer.intValue();
						// Only codes 0, 1, 2 and 4 are allowed; for example, 3 throws with insert
						// value "3".
						if (num != 0 && num != 1 && num != 2 && num != 4)
						{
							var dictionary3 = new java.util.HashMap();
							dictionary3.put("XMSC_INSERT_VALUE", integer.toString());
							dictionary3.put("XMSC_INSERT_NAME", "Compressor");
							JMSException ex5 = (JMSException)NLSServices.createException("JMSFMQ1006", dictionary3);
							throw ex5;
						}
					}
					return true;
				}
				// Reached for inputs that are neither a string nor a collection, such as a single
				// Integer.
				return false;
			}

			[HideFromJava]
			protected WMQMsgCompPropertyValidator(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext) : base(serializationInfo, streamingContext)
			{
			}
		}

		[Serializable]
        [InnerClass(null, Modifiers.Static)]
        [SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
        internal sealed class WMQMulticastPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 4172926495250839774L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				169, 37, 105, 119, 119, 183, 102, 114, 114, 
				114, 114, 146, 115, 179, 136
			})]
			public WMQMulticastPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(Integer.valueOf(1), "MULTICAST");
				domainNames.put(Integer.valueOf(2), "MCAST");
				domainNames.put(Integer.valueOf(4), "multicast");
                // A single word table is stored under both domain keys 1 and 2, so both domains
                // accept the same multicast words.
                var stringCanBackMappings = new java.util.HashMap();
                stringCanBackMappings.put("DISABLED", Integer.valueOf(0));
                stringCanBackMappings.put("ASCF", Integer.valueOf(-1));
                stringCanBackMappings.put("ENABLED", Integer.valueOf(7));
                stringCanBackMappings.put("RELIABLE", Integer.valueOf(5));
                stringCanBackMappings.put("NOTR", Integer.valueOf(3));
				
                valueToCanMappings.put(Integer.valueOf(1), stringCanBackMappings);
				valueToCanMappings.put(Integer.valueOf(2), stringCanBackMappings);
				// Called only after both table entries are stored.
				reverseValueMappings();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				169, 61, 162, 104, 102, 113, 119, 113, 167, 
				104, 200, 107, 146, 119, 105, 104, 130, 162, 
				162, 247, 69, 226, 61, 129, 194, 107, 108, 
				175, 103, 115, 114, 147, 136, 130
			})]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool validate(object value, object context)
			{
				// Rejects any use on an MQQueueConnectionFactory context with message JMSMQ1112,
				// naming setMulticast() and the context's class. Otherwise, for domains 1 and 2,
				// text is looked up in the word table, and for other domains it is parsed as a
				// number. A resulting Integer must be 0, 3, 5 or 7; for example, "ENABLED" maps to
				// 7 and passes, "5" passes outside domains 1 and 2, and 6 throws.
				object candidate = value;
                // The context type is checked before the value, so a queue connection factory
                // context throws even when the value itself would be valid.
                if (context is com.ibm.mq.jms.MQQueueConnectionFactory)
                {
                    var hashMap = new java.util.HashMap();
                    hashMap.put("XMSC_INSERT_METHOD", "setMulticast()");
                    hashMap.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(context).getName());
                    var ex = (JMSException) NLSServices.createException("JMSMQ1112",hashMap);
                    throw ex;
                }
                if (!(candidate is Integer))
				{
					candidate = convertToString(candidate);
				}
				if (candidate is string)
				{
				    // mapperDomain selects word lookup or numeric parsing, so "7" is rejected in
				    // domains 1 and 2 because it is not a table key.
				    if (mapperDomain == 1 || mapperDomain == 2)
                    {
                        // The table is read from key 1 even for domain 2; this gives the same
                        // result because both keys hold the same map.
                        var dictionary = (java.util.HashMap)(valueToCanMappings.get(Integer.valueOf(1)));
                        if (dictionary.containsKey(candidate))
                        {
                            candidate = dictionary.get(candidate);
                        }
                        else
                        {
                            return false;
                        }
				    }
                    else
                    {
                        // Outside domains 1 and 2, only numeric text is accepted; words such as
                        // "ENABLED" return false here.
                        try
                        {
                            candidate = Integer.valueOf((string)candidate);
                        }
                        catch (NumberFormatException)
                        {
                            return false;
                        }
				    }
				}
				if (candidate is Integer)
				{
					int num = ((Integer)candidate).intValue();
					if (num != 0 && num != 3 && num != 5 && num != 7)
					{
                        var hashMap = new java.util.HashMap();
                        hashMap.put("XMSC_INSERT_VALUE", String.valueOf(num));
                        hashMap.put("XMSC_INSERT_NAME", "multicast");
                        var ex = (JMSException)NLSServices.createException("JMSFMQ1006", hashMap);
                        throw ex;
                    }
                    return true;
                }
                return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				169, 118, 103, 186, 114, 115, 103, 183, 162, 
				103, 183
			})]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool crossPropertyValidate(object context)
			{
				// Checks multicast against the connection mode on the same context. It returns
				// false when multicast is non-zero and XMSC_WMQ_CONNECTION_MODE is not 2, and true
				// otherwise, so multicast 0 always passes. The context must be a
				// JmsPropertyContext, or the cast throws.
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQMulticastPropertyValidator", "crossPropertyValidate(Object)", new object[]
					{
						context
					});
				}
                if (((JmsPropertyContext)context).getIntProperty("multicast") != 0 && ((JmsPropertyContext)context).getIntProperty("XMSC_WMQ_CONNECTION_MODE") != 2)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMulticastPropertyValidator", "crossPropertyValidate(Object)", Boolean.valueOf(false), 1);
					}
					return false;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMulticastPropertyValidator", "crossPropertyValidate(Object)", Boolean.valueOf(true), 2);
				}
				return true;
			}

			[HideFromJava]
			protected WMQMulticastPropertyValidator(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext) : base(serializationInfo, streamingContext)
			{
			}
		}

		[Serializable]
        [InnerClass(null, Modifiers.Static)]
        [SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
        internal sealed class WMQOptPubPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 7690158133313647691L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				169, 151, 105, 119, 119, 183, 102, 113, 145, 
				115, 179, 104
			})]
			public WMQOptPubPropertyValidator(int domain) : base(domain)
			{
				// The optimistic-publication property's name under each of the domain keys 1, 2
				// and 4.
				domainNames.put(Integer.valueOf(1), "OPTIMISTICPUBLICATION");
				domainNames.put(Integer.valueOf(2), "OPTPUB");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_OPT_PUB");
                // Maps YES and NO to Boolean values for domains 1 and 2; the same map object is
                // stored under both keys.
                var stringCanBackMappings = new java.util.HashMap();
                stringCanBackMappings.put("YES", Boolean.TRUE);
                stringCanBackMappings.put("NO", Boolean.FALSE);
				valueToCanMappings.put(Integer.valueOf(1), stringCanBackMappings);
				valueToCanMappings.put(Integer.valueOf(2), stringCanBackMappings);
				reverseValueMappings();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				169, 171, 130, 104, 200, 107, 127, 8, 103, 
				98, 127, 8, 167, 104, 130
			})]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool validate(object value, object context)
			{
				// Accepts a Boolean, or text equal to true, yes, false or no in any letter case,
				// such as "Yes". Other text, such as "1", stays a string and returns false. No
				// exception is thrown for bad input.
				object candidate = value;
				if (!(candidate is Boolean))
				{
					candidate = convertToString(candidate);
				}
				if (candidate is string)
				{
					// The null checks cannot fail here, because the type test above is false for
					// null.
					if (candidate != null && (String.instancehelper_equalsIgnoreCase((string)candidate, "true") || String.instancehelper_equalsIgnoreCase((string)candidate, "yes")))
					{
						candidate = Boolean.valueOf(true);
					}
					else if (candidate != null && (String.instancehelper_equalsIgnoreCase((string)candidate, "false") || String.instancehelper_equalsIgnoreCase((string)candidate, "no")))
					{
						candidate = Boolean.valueOf(false);
					}
				}
				if (candidate is Boolean)
				{
					return true;
				}
				return false;
			}

			[HideFromJava]
			protected WMQOptPubPropertyValidator(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext) : base(serializationInfo, streamingContext)
			{
			}
		}

		[Serializable]
        [InnerClass(null, Modifiers.Static)]
        [SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class WMQOutNotifyPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 6973164587041708965L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				169, 205, 105, 119, 119, 183, 102, 113, 145, 
				115, 179, 136
			})]
			public WMQOutNotifyPropertyValidator(int domain) : base(domain)
			{
				// The outcome-notification property's name under each of the domain keys 1, 2 and
				// 4, with the same YES/NO table as optimistic publication.
				domainNames.put(Integer.valueOf(1), "OUTCOMENOTIFICATION");
				domainNames.put(Integer.valueOf(2), "NOTIFY");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_OUTCOME_NOTIFICATION");
                var stringCanBackMappings = new java.util.HashMap();
                stringCanBackMappings.put("YES", Boolean.TRUE);
                stringCanBackMappings.put("NO", Boolean.FALSE);
                
				valueToCanMappings.put(Integer.valueOf(1), stringCanBackMappings);
				valueToCanMappings.put(Integer.valueOf(2), stringCanBackMappings);
				reverseValueMappings();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				169, 225, 98, 104, 200, 107, 127, 8, 103, 
				98, 127, 8, 167, 104, 130
			})]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool validate(object value, object context)
			{
				// Uses the same conversion as optimistic publication: Booleans pass, and text is
				// accepted only if it equals true, yes, false or no in any letter case, so "On"
				// returns false.
				object candidate = value;
				if (!(candidate is Boolean))
				{
					candidate = convertToString(candidate);
				}
				if (candidate is string)
				{
					if (candidate != null && (String.instancehelper_equalsIgnoreCase((string)candidate, "true") || String.instancehelper_equalsIgnoreCase((string)candidate, "yes")))
					{
						candidate = Boolean.valueOf(true);
					}
					else if (candidate != null && (String.instancehelper_equalsIgnoreCase((string)candidate, "false") || String.instancehelper_equalsIgnoreCase((string)candidate, "no")))
					{
						candidate = Boolean.valueOf(false);
					}
				}
				if (candidate is Boolean)
				{
					return true;
				}
				return false;
			}

			[HideFromJava]
			protected WMQOutNotifyPropertyValidator(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext) : base(serializationInfo, streamingContext)
			{
			}
		}

		[Serializable]
        [InnerClass(null, Modifiers.Static)]
        [SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
        internal sealed class WMQPasswordPropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
		{
			private const long serialVersionUID = 7715077688644289226L;

			/// <summary>
			/// Adds only a domain 4 name; the value checks come from the inherited string property
			/// validator.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				179, 170, 105, 119
			})]
			public WMQPasswordPropertyValidator(int domain) : base(domain)
			{
				domainNames.put(Integer.valueOf(4), "XMSC_PASSWORD");
			}

			[HideFromJava]
			protected WMQPasswordPropertyValidator(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext) : base(serializationInfo, streamingContext)
			{
			}
		}

		[Serializable]
        [InnerClass(null, Modifiers.Static)]
        [SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
        internal sealed class WMQPollingIntervalPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -1218143777857680293L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				168, 241, 105, 119, 119, 119
			})]
			public WMQPollingIntervalPropertyValidator(int domain) : base(domain)
			{
				// The polling-interval property's name under each of the domain keys 1, 2 and 4.
				domainNames.put(Integer.valueOf(1), "POLLINGINT");
				domainNames.put(Integer.valueOf(2), "PINT");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_POLLING_INTERVAL");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				168, 249, 98, 104, 200, 136, 247, 69, 226, 
				61, 129, 162, 104, 108, 100, 102, 114, 113, 
				145, 167, 130
			})]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool validate(object value, object context)
			{
				// Converts the value the same way as the batch-size check, through convertToString
				// and Integer parsing. Non-numeric text returns false and a negative interval
				// throws, while 0 and above are accepted; for example, "-1" throws with name
				// pollingInterval.
				object candidate = value;
				if (!(candidate is Integer))
				{
					candidate = convertToString(candidate);
				}
				if (candidate is string)
				{
					try
					{
						candidate = Integer.valueOf((string)candidate);
					}
					catch (NumberFormatException)
					{
						return false;
					}
				}
				if (candidate is Integer)
				{
					int timeOut = ((Integer)candidate).intValue();
					if (timeOut < 0)
					{
						var hashMap = new java.util.HashMap();
						hashMap.put("XMSC_INSERT_VALUE", String.valueOf(timeOut));
						hashMap.put("XMSC_INSERT_NAME", "pollingInterval");
						var ex = (JMSException)NLSServices.createException("JMSFMQ1006", hashMap);
						throw ex;
					}
					return true;
				}
				// Reached when convertToString did not give a string that parses to an Integer.
				return false;
			}

			[HideFromJava]
			protected WMQPollingIntervalPropertyValidator(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext) : base(serializationInfo, streamingContext)
			{
			}
		}

		[Serializable]
        [InnerClass(null, Modifiers.Static)]
        [SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Super)]
        internal sealed partial class WMQPortPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 2960491545923009779L;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				170, 77, 105, 119, 119, 119
			})]
			public WMQPortPropertyValidator(int domain) : base(domain)
			{
				// Domains 1 and 2 share the same name, PORT, while domain 4 uses XMSC_WMQ_PORT.
				domainNames.put(Integer.valueOf(1), "PORT");
				domainNames.put(Integer.valueOf(2), "PORT");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_PORT");
			}
		}
	}
}
