/*
 * Nested validators of WMQConnectionFactory check the values set for host name, local address, map
 * name style, maximum buffer size, message retention, message selection and message batch size.
 * Each constructor shown records the property's names under domain keys 1, 2 and 4 in domainNames,
 * and some also store a word-to-value table in valueToCanMappings before calling
 * reverseValueMappings. validate(a, b) takes the candidate value and the owning object, turns
 * non-native values into strings with convertToString, then returns whether the value is
 * acceptable or throws a JMSException built by NLSServices. crossPropertyValidate(a) reads other
 * properties from the context passed in and rejects some combinations with connection mode 0. A
 * valid message selection value also starts a privileged update on an MQConnectionFactory owner.
 */
namespace com.ibm.msg.client.wmq.factories
{
	using global::com.ibm.mq.jms;
	using global::com.ibm.msg.client.commonservices.nls;
	using global::com.ibm.msg.client.commonservices.trace;
	using global::com.ibm.msg.client.jms;
	using global::com.ibm.msg.client.jms.@internal;
	using global::com.ibm.msg.client.provider;
	using global::com.ibm.msg.client.wmq.common.@internal;
	using global::com.ibm.msg.client.wmq.factories.@internal;
	using IKVM.Attributes;
	using java.lang;
	using java.security;
	using java.util;
	using javax.jms;
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using Boolean = java.lang.Boolean;
	using Object = java.lang.Object;
	using String = java.lang.String;

	public partial class WMQConnectionFactory : WMQPropertyContext, ProviderConnectionFactory
	{
		internal sealed partial class WMQHostnamePropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
		{
			/// <summary>
			/// Returns false only when the host name is not exactly "localhost" (a case-sensitive
			/// compare) and XMSC_WMQ_CONNECTION_MODE is 0; every other combination returns true.
			/// For example, host "server1" with mode 0 fails, while "localhost" with mode 0, or
			/// "server1" with mode 1, passes. The argument is cast to JmsReadablePropertyContext,
			/// so an object of another type raises InvalidCastException.
			/// </summary>
			[LineNumberTable(new byte[] {
				165, 181, 103, 186, 124, 114, 103, 183, 162, 103, 
				183
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[] {
				"javax.jms.JMSException"
			})]
			public override bool crossPropertyValidate(object a)
			{
				// Entry and exit tracing is guarded by Trace.isOn, so the argument array and the
				// boxed result are built only while tracing is enabled.
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQHostnamePropertyValidator", "crossPropertyValidate(Object)", new object[]
					{
						a
					});
				}
				if (!String.instancehelper_equals(((JmsReadablePropertyContext)a).getStringProperty("XMSC_WMQ_HOST_NAME"), "localhost") && ((JmsReadablePropertyContext)a).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 0)
				{
					bool result;
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQHostnamePropertyValidator", "crossPropertyValidate(Object)", Boolean.valueOf(false), 1);
					}
					result = false;
					return result;
				}
				bool result2;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQHostnamePropertyValidator", "crossPropertyValidate(Object)", Boolean.valueOf(true), 2);
				}
				result2 = true;
				return result2;
			}
			/// <summary>
			/// Deserialization constructor; it only forwards both arguments to the base class.
			/// </summary>
			[HideFromJava]
			protected WMQHostnamePropertyValidator(SerializationInfo a, StreamingContext b)
				: base(@a, b)
			{
			}
		}

		/// <summary>
		/// Checks the local address property, which may carry a port or a port range in
		/// parentheses, and rejects a set address while connection mode is 0.
		/// </summary>
		[Serializable]
		[InnerClass(null, Modifiers.Static | Modifiers.Final)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Private | Modifiers.Static)]
		internal sealed class WMQLocalAddressPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 4607207777088043690L;

			[LineNumberTable(new byte[] {
				165, 214, 105, 119, 119, 119
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQLocalAddressPropertyValidator(int a)
				: base(@a)
			{
				// Records the property's name for each of the domain keys 1, 2 and 4 in the
				// inherited domainNames map.
				domainNames.put(Integer.valueOf(1), "LOCALADDRESS");
				domainNames.put(Integer.valueOf(2), "LA");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_LOCAL_ADDRESS");
			}

			/// <summary>
			/// Works on the trimmed text. Empty input passes, text over 48 characters fails, and
			/// text without parentheses passes unchecked. Inside the parentheses, the part before
			/// an optional comma is the low port and the part after it is the high port. Both must
			/// parse as integers from 0 to 65535, and low must not exceed high. Ownership argument
			/// b is not used.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				165, 223, 98, 99,
				166, 104, 167, 106,
				226, 69, 141, 162,
				98, 130, 108, 109,
				173, 137, 130, 137,
				194, 137, 226, 71,
				100, 194, 133, 109,
				162, 109, 205, 99,
				131, 132, 244, 69,
				226, 61, 129, 162,
				131, 243, 69, 226,
				61, 129, 226, 69,
				138, 162, 146, 194,
				99, 134, 226, 69
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool validate(object a, object b)
			{
				object obj = a;
				if (obj == null)
				{
					// Null is treated as empty text, so it passes at the empty check below as "no
					// address".
					obj = "";
				}
				string text = this.convertToString(obj);
				text = String.instancehelper_trim(text);
				// The length limit applies after trimming, so surrounding blanks don't count
				// toward the 48 characters.
				if (String.instancehelper_length(text) > 48)
				{
					return false;
				}
				if (String.instancehelper_equals(text, ""))
				{
					return true;
				}
				string text2 = null;
				int num = String.instancehelper_indexOf(text, "(");
				int num2 = String.instancehelper_indexOf(text, ")");
				int num3 = String.instancehelper_indexOf(text, ",");
				// A lone "(" or ")" fails, and a comma is allowed only when a "(" is also present.
				if (num != -1 && num2 == -1)
				{
					return false;
				}
				if (num == -1 && num2 != -1)
				{
					return false;
				}
				if (num3 != -1 && num == -1)
				{
					return false;
				}
				// With no parentheses, any non-empty text of up to 48 characters is accepted
				// without further checks.
				if (num == -1)
				{
					return true;
				}
				string text3;
				// Example: in "host(1000,2000)" the "(" is at index 4, the comma at 9 and the ")"
				// at 14, so text3 is substring(5, 9) = "1000" and text2 is substring(10, 14) =
				// "2000".
				if (num3 == -1)
				{
					text3 = String.instancehelper_substring(text, num + 1, num2);
				}
				else
				{
					text3 = String.instancehelper_substring(text, num + 1, num3);
					text2 = String.instancehelper_substring(text, num3 + 1, num2);
				}
				// When there is no high port, num5 stays 0, so the range checks below limit only
				// the low port, and the final ordering test is skipped.
				int num4 = 0;
				int num5 = 0;
				if (text3 != null)
				{
					try
					{
						// parseInt does not trim and rejects empty text, so "host()", "host(,5)"
						// and "host( 1000)" all return false.
						num4 = Integer.parseInt(text3);
					}
					catch (NumberFormatException)
					{
						return false;
					}
				}
				if (text2 != null)
				{
					try
					{
						num5 = Integer.parseInt(text2);
					}
					catch (NumberFormatException)
					{
						return false;
					}
				}
				if (num4 < 0 || num5 < 0)
				{
					return false;
				}
				if (num4 > 65535 || num5 > 65535)
				{
					return false;
				}
				// Equal ports pass, for example "host(5,5)", while "host(2000,1000)" fails.
				return (text2 == null || num4 <= num5) ? true : false;
			}

			/// <summary>
			/// Returns false only when XMSC_WMQ_LOCAL_ADDRESS differs from the empty string and
			/// XMSC_WMQ_CONNECTION_MODE is 0. An empty local address passes in any mode.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				166, 77, 103, 186, 124, 114, 103, 183, 162, 103, 
				183
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool crossPropertyValidate(object a)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQLocalAddressPropertyValidator", "crossPropertyValidate(Object)", new object[]
					{
						a
					});
				}
				if (!String.instancehelper_equals(((JmsReadablePropertyContext)a).getStringProperty("XMSC_WMQ_LOCAL_ADDRESS"), "") && ((JmsReadablePropertyContext)a).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 0)
				{
					bool result;
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQLocalAddressPropertyValidator", "crossPropertyValidate(Object)", Boolean.valueOf(false), 1);
					}
					result = false;
					return result;
				}
				bool result2;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQLocalAddressPropertyValidator", "crossPropertyValidate(Object)", Boolean.valueOf(true), 2);
				}
				result2 = true;
				return result2;
			}

			/// <summary>
			/// Deserialization constructor; it forwards to the base and does not repeat the
			/// domainNames entries the public constructor adds.
			/// </summary>
			[HideFromJava]
			protected WMQLocalAddressPropertyValidator(SerializationInfo a, StreamingContext b)
				: base(@a, b)
			{
			}
		}

		/// <summary>
		/// Checks the map name style property, which takes either a Boolean or one of the words
		/// standard or compatible.
		/// </summary>
		[Serializable]
		[InnerClass(null, Modifiers.Static | Modifiers.Final)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Private | Modifiers.Static)]
		internal sealed class WMQMapmsgNameStylePropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 8800568865487888303L;

			[LineNumberTable(new byte[]
			{
				166, 110, 105, 119, 119, 151, 102, 113, 145, 115,
				179, 136
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQMapmsgNameStylePropertyValidator(int a)
				: base(@a)
			{
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_MAP_NAME_STYLE");
				domainNames.put(Integer.valueOf(1), "MAPNAMESTYLE");
				domainNames.put(Integer.valueOf(2), "MNST");
				// One table maps STANDARD to true and COMPATIBLE to false, and the same map object
				// is stored under keys 1 and 2. reverseValueMappings is called last, once that
				// table is in place.
				HashMap hashMap = new HashMap();
				hashMap.put("STANDARD", Boolean.TRUE);
				hashMap.put("COMPATIBLE", Boolean.FALSE);
				valueToCanMappings.put(Integer.valueOf(1), hashMap);
				valueToCanMappings.put(Integer.valueOf(2), hashMap);
				reverseValueMappings();
			}

			/// <summary>
			/// Accepts any Boolean, or a string equal, ignoring case, to true, standard, false or
			/// compatible. Other strings return false without throwing. The converted Boolean is
			/// used only for the type test and is not kept. For example, "Compatible" passes and
			/// "yes" fails.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				166, 130, 98, 104,
				200, 107, 127, 8,
				103, 98, 127, 8,
				167, 104, 130
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool validate(object a, object b)
			{
				object obj = a;
				if (!(obj is Boolean))
				{
					obj = this.convertToString(obj);
				}
				if (obj is string)
				{
					if (String.instancehelper_equalsIgnoreCase((string)obj, "true") || String.instancehelper_equalsIgnoreCase((string)obj, "standard"))
					{
						obj = Boolean.valueOf(true);
					}
					else if (String.instancehelper_equalsIgnoreCase((string)obj, "false") || String.instancehelper_equalsIgnoreCase((string)obj, "compatible"))
					{
						obj = Boolean.valueOf(false);
					}
				}
				if (obj is Boolean)
				{
					return true;
				}
				return false;
			}

			[HideFromJava]
			protected WMQMapmsgNameStylePropertyValidator(SerializationInfo a, StreamingContext b)
				: base(@a, b)
			{
			}
		}

		/// <summary>
		/// Checks the maximum buffer size property, which is refused outright for queue connection
		/// factories.
		/// </summary>
		[Serializable]
		[InnerClass(null, Modifiers.Static | Modifiers.Final)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Private | Modifiers.Static)]
		internal sealed class WMQMaxBufferSizePropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -491142338544404051L;

			[LineNumberTable(new byte[]
			{
				166, 163, 105, 119,
				119, 119
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQMaxBufferSizePropertyValidator(int a)
				: base(@a)
			{
				domainNames.put(Integer.valueOf(1), "MAXBUFFSIZE");
				domainNames.put(Integer.valueOf(2), "MBSZ");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_MAX_BUFFER_SIZE");
			}

			/// <summary>
			/// The owner type is checked before the value, so an MQQueueConnectionFactory owner
			/// always gets JMSMQ1112, naming setMaxBufferSize() and the owner's class. Non-Integer
			/// values go through convertToString and Integer.valueOf, so non-numeric text returns
			/// false. A negative number throws JMSFMQ1006 with the value and the name
			/// maxBufferSize, and zero or above passes. Example: "abc" fails, "-1" throws, "0"
			/// passes.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				166, 172, 130, 104,
				102, 113, 119, 113,
				135, 104, 200, 136,
				247, 69, 226, 61,
				129, 162, 104, 108,
				100, 103, 115, 114,
				147, 136, 130
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool validate(object a, object b)
			{
				object obj = a;
				if (b is MQQueueConnectionFactory)
				{
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_INSERT_METHOD", "setMaxBufferSize()");
					hashMap.put("XMSC_INSERT_TYPE", Object.instancehelper_getClass(b).getName());
					JMSException ex = (JMSException)NLSServices.createException("JMSMQ1112", hashMap);
					throw ex;
				}
				if (!(obj is Integer))
				{
					obj = this.convertToString(obj);
				}
				if (obj is string)
				{
					try
					{
						obj = Integer.valueOf((string)obj);
					}
					catch (NumberFormatException)
					{
						return false;
					}
				}
				if (obj is Integer)
				{
					int num = ((Integer)obj).intValue();
					if (num < 0)
					{
						HashMap hashMap2 = new HashMap();
						hashMap2.put("XMSC_INSERT_VALUE", String.valueOf(num));
						hashMap2.put("XMSC_INSERT_NAME", "maxBufferSize");
						JMSException ex3 = (JMSException)NLSServices.createException("JMSFMQ1006", hashMap2);
						throw ex3;
					}
					return true;
				}
				return false;
			}

			[HideFromJava]
			protected WMQMaxBufferSizePropertyValidator(SerializationInfo a, StreamingContext b)
				: base(@a, b)
			{
			}
		}

		/// <summary>
		/// Checks the message retention property, which is refused for topic connection factories
		/// and must end up as 0 or 1.
		/// </summary>
		[Serializable]
		[InnerClass(null, Modifiers.Static | Modifiers.Final)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Private | Modifiers.Static)]
		internal sealed class WMQMessageRetentionPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 6760842274009487000L;

			[LineNumberTable(new byte[]
			{
				166, 223, 105, 119,
				119, 183, 102, 114,
				146, 115, 179, 136
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQMessageRetentionPropertyValidator(int a)
				: base(@a)
			{
				domainNames.put(Integer.valueOf(1), "MSGRETENTION");
				domainNames.put(Integer.valueOf(2), "MRET");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_MESSAGE_RETENTION");
				// YES maps to 1 and NO maps to 0, and one shared map serves domain keys 1 and 2.
				HashMap hashMap = new HashMap();
				hashMap.put("YES", Integer.valueOf(1));
				hashMap.put("NO", Integer.valueOf(0));
				valueToCanMappings.put(Integer.valueOf(1), hashMap);
				valueToCanMappings.put(Integer.valueOf(2), hashMap);
				reverseValueMappings();
			}

			/// <summary>
			/// An MQTopicConnectionFactory owner throws JMSMQ1112 before the value is examined. In
			/// mapperDomain 1 or 2, a string must be exactly a table key, because the HashMap
			/// lookup is case-sensitive. Other domains parse the string as an integer. The
			/// resulting number must be 0 or 1, or JMSFMQ1006 is thrown. Example: in domain 1,
			/// "yes" and "1" both return false, while in domain 4, "2" throws.
			/// </summary>
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			[LineNumberTable(new byte[]
			{
				166, 244, 98, 104,
				102, 113, 119, 113,
				135, 104, 200, 107,
				146, 119, 105, 104,
				130, 162, 162, 247,
				69, 226, 61, 129,
				194, 107, 108, 103,
				130, 103, 115, 114,
				147, 136
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool validate(object a, object b)
			{
				object obj = a;
				if (b is MQTopicConnectionFactory)
				{
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_INSERT_METHOD", "setMessageRetention()");
					hashMap.put("XMSC_INSERT_TYPE", Object.instancehelper_getClass(b).getName());
					JMSException ex = (JMSException)NLSServices.createException("JMSMQ1112", hashMap);
					throw ex;
				}
				if (!(obj is Integer))
				{
					obj = this.convertToString(obj);
				}
				if (obj is string)
				{
					if (this.mapperDomain == 1 || this.mapperDomain == 2)
					{
						// Only the table under key 1 is read. It is the same map stored under key
						// 2, so domains 1 and 2 behave alike.
						HashMap hashMap2 = (HashMap)this.valueToCanMappings.get(Integer.valueOf(1));
						if (!hashMap2.containsKey(obj))
						{
							return false;
						}
						obj = hashMap2.get(obj);
					}
					else
					{
						try
						{
							obj = Integer.valueOf((string)obj);
						}
						catch (NumberFormatException)
						{
							return false;
						}
					}
				}
				if (obj is Integer)
				{
					int num = ((Integer)obj).intValue();
					if (num == 1 || num == 0)
					{
						return true;
					}
					HashMap hashMap3 = new HashMap();
					hashMap3.put("XMSC_INSERT_VALUE", String.valueOf(num));
					hashMap3.put("XMSC_INSERT_NAME", "messageRetention");
					JMSException ex3 = (JMSException)NLSServices.createException("JMSFMQ1006", hashMap3);
					throw ex3;
				}
				return false;
			}

			[HideFromJava]
			protected WMQMessageRetentionPropertyValidator(SerializationInfo a, StreamingContext b)
				: base(@a, b)
			{
			}
		}

		/// <summary>
		/// Checks the message selection property. An accepted value also triggers a flag update on
		/// the owning factory.
		/// </summary>
		[Serializable]
		[InnerClass(null, Modifiers.Static | Modifiers.Final)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Private | Modifiers.Static)]
		internal sealed class WMQMessageSelectionPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = -3081005187089113998L;

			/// <summary>
			/// Holds one CallerIDImpl, created lazily by getCallerID and reused for later
			/// privileged calls.
			/// </summary>
			private static ikvm.@internal.CallerID callerID;

			[LineNumberTable(new byte[]
			{
				167, 51, 105, 119,
				119, 183, 102, 114,
				146, 115, 179, 136
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQMessageSelectionPropertyValidator(int a)
				: base(@a)
			{
				domainNames.put(Integer.valueOf(1), "MSGSELECTION");
				domainNames.put(Integer.valueOf(2), "MSEL");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_MESSAGE_SELECTION");
				// CLIENT maps to 0 and BROKER maps to 1, and one shared map serves domain keys 1
				// and 2.
				HashMap hashMap = new HashMap();
				hashMap.put("CLIENT", Integer.valueOf(0));
				hashMap.put("BROKER", Integer.valueOf(1));
				valueToCanMappings.put(Integer.valueOf(1), hashMap);
				valueToCanMappings.put(Integer.valueOf(2), hashMap);
				reverseValueMappings();
			}

			/// <summary>
			/// Follows the same parsing as message retention, but refuses MQQueueConnectionFactory
			/// owners with JMSMQ1112. Only 0 or 1 is accepted, and any other number throws
			/// JMSFMQ1006. Unknown words in domains 1 and 2 return false rather than throwing.
			/// </summary>
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			[LineNumberTable(new byte[]
			{
				167, 72, 130, 104,
				102, 113, 119, 113,
				135, 104, 200, 107,
				146, 119, 105, 104,
				130, 162, 162, 247,
				69, 226, 61, 129,
				194, 107, 140, 178,
				103, 194, 103, 115,
				114, 147, 168
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool validate(object a, object b)
			{
				object obj = a;
				if (b is MQQueueConnectionFactory)
				{
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_INSERT_METHOD", "setMessageSelection()");
					hashMap.put("XMSC_INSERT_TYPE", Object.instancehelper_getClass(b).getName());
					JMSException ex = (JMSException)NLSServices.createException("JMSMQ1112", hashMap);
					throw ex;
				}
				if (!(obj is Integer))
				{
					obj = this.convertToString(obj);
				}
				if (obj is string)
				{
					if (this.mapperDomain == 1 || this.mapperDomain == 2)
					{
						HashMap hashMap2 = (HashMap)this.valueToCanMappings.get(Integer.valueOf(1));
						if (!hashMap2.containsKey(obj))
						{
							return false;
						}
						obj = hashMap2.get(obj);
					}
					else
					{
						try
						{
							obj = Integer.valueOf((string)obj);
						}
						catch (NumberFormatException)
						{
							return false;
						}
					}
				}
				if (obj is Integer)
				{
					int num = ((Integer)obj).intValue();
					switch (num)
					{
					case 0:
					case 1:
						// The owner update runs only after the value has proved valid, and before
						// true is returned. The value itself is not passed to it.
						this.updateMessageSelectionFlag(b);
						return true;
					}
					HashMap hashMap3 = new HashMap();
					hashMap3.put("XMSC_INSERT_VALUE", String.valueOf(num));
					hashMap3.put("XMSC_INSERT_NAME", "messageSelection");
					JMSException ex3 = (JMSException)NLSServices.createException("JMSFMQ1006", hashMap3);
					throw ex3;
				}
				return false;
			}

			/// <summary>
			/// Only when the owner is an MQConnectionFactory does this run
			/// MessageSelectionFlagUpdateAction through AccessController.doPrivileged, with the
			/// cached caller ID. For any other owner, only tracing happens.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				167, 131, 103, 250, 70, 104, 242, 100, 103, 178
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void updateMessageSelectionFlag(object a)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQMessageSelectionPropertyValidator", "updateMessageSelectionFlag(final Object)", new object[]
					{
						a
					});
				}
				if (a is MQConnectionFactory)
				{
					AccessController.doPrivileged(new MessageSelectionFlagUpdateAction(this, a), getCallerID());
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQMessageSelectionPropertyValidator", "updateMessageSelectionFlag(final Object)");
				}
			}

			/// <summary>
			/// Creates the CallerIDImpl on the first call and returns the same instance afterward.
			/// </summary>
			private static ikvm.@internal.CallerID getCallerID()
			{
				if (callerID == null)
				{
					callerID = new CallerIDImpl();
				}
				return callerID;
			}

			[HideFromJava]
			protected WMQMessageSelectionPropertyValidator(SerializationInfo a, StreamingContext b)
				: base(@a, b)
			{
			}

			/// <summary>
			/// Empty subclass of CallerID; its instance is the value getCallerID passes to
			/// doPrivileged.
			/// </summary>
			internal sealed class CallerIDImpl : ikvm.@internal.CallerID
			{
				internal CallerIDImpl()
				{
				}
			}
		}

		[Serializable]
		[InnerClass(null, Modifiers.Static | Modifiers.Final)]
		[SourceFile("WMQConnectionFactory.java")]
		[Modifiers(Modifiers.Private | Modifiers.Static)]
		internal sealed partial class WMQMsgBatchSizePropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			private const long serialVersionUID = 3698963451138408718L;

			[LineNumberTable(new byte[]
			{
				168, 78, 105, 119,
				119, 119
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQMsgBatchSizePropertyValidator(int a)
				: base(@a)
			{
				// Records the message batch size property's names under domain keys 1, 2 and 4 in
				// the inherited domainNames map.
				domainNames.put(Integer.valueOf(1), "MSGBATCHSZ");
				domainNames.put(Integer.valueOf(2), "MBS");
				domainNames.put(Integer.valueOf(4), "XMSC_WMQ_MSG_BATCH_SIZE");
			}
		}
	}
}
