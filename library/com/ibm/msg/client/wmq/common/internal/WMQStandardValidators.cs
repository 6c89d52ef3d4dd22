/*
 * Groups property validators with a map whose string keys are folded to upper case.
 * WMQPropertyValidator is the abstract base class. Subclasses decide acceptance through validate.
 * The base class keeps per-domain tables keyed by Integer domain: names, value-to-canonical maps
 * and their reverse. toCanonical and fromCanonical translate a value through the table selected by
 * mapperDomain. Domain 4 is special: values pass through unchanged, and toCanonical always labels
 * its result with domain 4's name. The typed subclasses add acceptance rules (boolean words,
 * parseable integers, name-length limits) on top of the shared translation logic.
 */
using System;
using System.Collections;
using java = global::java;

#pragma warning disable 626 // Missing RuntimeImplementedByAttribute
#pragma warning disable 109 // Warning about "new" on static members
#pragma warning disable 1591 // Ignore "Missing XML Comment" warning

namespace com.ibm.msg.client.wmq.common.@internal
{
	public class WMQStandardValidators : global::java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQStandardValidators.java";
		
		public WMQStandardValidators()
		{
		}
		
		/// <summary>
		/// Runs once, when the type is first used, and records the identification string only while
		/// tracing is switched on.
		/// </summary>
		static WMQStandardValidators()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.WMQStandardValidators", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Stores and looks up every string key in its upper-case form, so "queue", "Queue" and
		/// "QUEUE" reach one entry. Only containsKey, get, put and remove fold keys here. Keys read
		/// back from the map are the stored upper-case forms. Keys that are not strings are used
		/// exactly as given.
		/// </summary>
		[global::System.Serializable]
		public class CaseInsentiveHashmap : global::java.util.HashMap
		{
			
			/// <summary>
			/// Fixed serialization version; changing it stops earlier serialized instances of this
			/// map from deserializing.
			/// </summary>
			private const long serialVersionUID = -3235307258816920577L;
			
			public CaseInsentiveHashmap()
			{
			}
			
			public override bool containsKey(object key)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
                    com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.CaseInsentiveHashmap", "containsKey(Object)", new object[]{key});
				}
				// String.ToUpper() follows the current culture, so the folded key can differ
				// between cultures (under Turkish rules "i" becomes a dotted capital I); put and
				// lookup agree only when they run under the same culture.
				object caseInsentiveKey = (key is string) ? ((string) key).ToUpper() : key;
				bool b = base.containsKey(caseInsentiveKey);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.CaseInsentiveHashmap", "containsKey(Object)", global::java.lang.Boolean.valueOf(b));
				}
				return b;
			}

			public override object get(object key)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.CaseInsentiveHashmap", "get(Object)", new object[]{key});
				}
				object caseInsentiveKey = (key is string) ? ((string) key).ToUpper() : key;
				object obj = base.get(caseInsentiveKey);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.CaseInsentiveHashmap", "get(Object)", obj);
				}
				return obj;
			}

			public override object put(object key, object arg1)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.CaseInsentiveHashmap", "put(Object,Object)", new object[]{key, arg1});
				}
				object caseInsentiveKey = (key is string) ? ((string) key).ToUpper() : key;
				object obj = base.put(caseInsentiveKey, arg1);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.CaseInsentiveHashmap", "put(Object,Object)", obj);
				}
				return obj;
			}

			public override object remove(object key)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.CaseInsentiveHashmap", "remove(Object)", new object[]{key});
				}
				object caseInsentiveKey = (key is string) ? ((string) key).ToUpper() : key;
				object obj = base.remove(caseInsentiveKey);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.CaseInsentiveHashmap", "remove(Object)", obj);
				}
				return obj;
			}

			/// <summary>
			/// Deserialization constructor for .NET ISerializable; hidden from the Java view of the
			/// type.
			/// </summary>
			[global::IKVM.Attributes.HideFromJava]
			protected CaseInsentiveHashmap(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			    : base(p0, p1)
			{
			}
		}
		
		/// <summary>
		/// Accepts a value only when its string form has between 1 and 28 characters.
		/// </summary>
		[global::System.Serializable]
		public abstract class WMQApplicationNamePropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
		{
			
			private const long serialVersionUID = -4723428365012933293L;
			
			public WMQApplicationNamePropertyValidator(int domain)
			    : base(domain)
			{
			}
			
			/// <exception cref="javax.jms.JMSException"></exception>
			public override bool validate(object value, object parent)
			{
				string stringValue = convertToString(value);
				// Example: null and "" fail, a 28-character name passes and a 29-character name
				// fails; non-string values are measured by their toString form.
				if (stringValue == null || stringValue.Length <= 0 || stringValue.Length > 28)
				{
					return false;
				}
				return true;
			}

			[global::IKVM.Attributes.HideFromJava]
			protected WMQApplicationNamePropertyValidator(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			    : base(p0, p1)
			{
			}
		}
		
		/// <summary>
		/// Accepts Boolean objects directly, and otherwise the words true, yes, false and no in any
		/// letter case.
		/// </summary>
		[global::System.Serializable]
		public abstract class WMQBooleanPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			
			private const long serialVersionUID = 6967310440464503110L;
			
			public WMQBooleanPropertyValidator(int domain)
			    : base(domain)
			{
			}
			
			/// <exception cref="javax.jms.JMSException"></exception>
			public override bool validate(object value, object parent)
			{
				if (value is global::java.lang.Boolean)
				{
					return true;
				}
				string stringValue = convertToString(value);
				if (stringValue == null)
				{
					return false;
				}
				// Example: "YES" and "False" pass, while "1", "on" and " true" (leading space, no
				// trimming) fail.
				if (stringValue.Equals("true", StringComparison.OrdinalIgnoreCase) || stringValue.Equals("yes", StringComparison.OrdinalIgnoreCase) || stringValue.Equals("false", StringComparison.OrdinalIgnoreCase) || stringValue.Equals("no", StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
				return false;
			}

			[global::IKVM.Attributes.HideFromJava]
			protected WMQBooleanPropertyValidator(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			    : base(p0, p1)
			{
			}
		}
		
		/// <summary>
		/// Rejects null and strings longer than 20 characters; an empty string passes because no
		/// lower bound is checked.
		/// </summary>
		[global::System.Serializable]
		public abstract class WMQChannelNamePropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
		{
			
			private const long serialVersionUID = 8072163458710729837L;
			
			public WMQChannelNamePropertyValidator(int domain)
			    : base(domain)
			{
			}
			
			/// <exception cref="javax.jms.JMSException"></exception>
			public override bool validate(object value, object parent)
			{
				string stringValue = convertToString(value);
				if (stringValue == null || stringValue.Length > 20)
				{
					return false;
				}
				return true;
			}

			[global::IKVM.Attributes.HideFromJava]
			protected WMQChannelNamePropertyValidator(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			    : base(p0, p1)
			{
			}
		}
		
		/// <summary>
		/// Accepts Integer objects directly, and otherwise any value whose string form parses as a
		/// 32-bit int.
		/// </summary>
		[global::System.Serializable]
		public abstract class WMQIntPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			
			private const long serialVersionUID = 2013417708304942541L;
			
			public WMQIntPropertyValidator(int domain)
			    : base(domain)
			{
			}
			
			/// <exception cref="javax.jms.JMSException"></exception>
			public override bool validate(object value, object parent)
			{
				if (value is global::java.lang.Integer)
				{
					return true;
				}
				string stringValue = convertToString(value);
				if (stringValue == null)
				{
					return false;
				}
				try
				{
					// parseInt does not trim and rejects out-of-range text, so " 42" and
					// "2147483648" both return false, while a Long holding 5 passes because its
					// string form "5" parses.
					global::java.lang.Integer.parseInt(stringValue);
				}
				catch (global::java.lang.NumberFormatException)
				{
					return false;
				}
				return true;
			}

			[global::IKVM.Attributes.HideFromJava]
			protected WMQIntPropertyValidator(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			    : base(p0, p1)
			{
			}
		}
		
		/// <summary>
		/// Abstract base for all validators here. A caller checks a value with validate and
		/// crossPropertyValidate, then converts it with toCanonical or fromCanonical through the
		/// per-domain tables held in the fields below.
		/// </summary>
		[global::System.Serializable]
		public abstract class WMQPropertyValidator : global::java.lang.Object, WMQValidationInterface, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
		{
			
			private const long serialVersionUID = -4471899697874758148L;
			/// <summary>
			/// Set to null by the constructor and not read by the code here.
			/// </summary>
			protected internal string applicablePropertyName;
			/// <summary>
			/// Maps an Integer domain to its name; the converters label each result with a name
			/// read from here, and that label is null when the domain has no entry.
			/// </summary>
			protected internal global::java.util.Hashtable domainNames;
			/// <summary>
			/// Maps an Integer domain to a HashMap from a domain-specific value to its canonical
			/// value.
			/// </summary>
			protected internal global::java.util.HashMap valueToCanMappings;
			/// <summary>
			/// Reverse of valueToCanMappings for each domain; filled only by reverseValueMappings.
			/// </summary>
			protected internal global::java.util.HashMap valueFromCanMappings;
			/// <summary>
			/// Domain this validator translates values for; 4 makes both converters return the
			/// input unchanged.
			/// </summary>
			protected internal int mapperDomain;
			
			[global::IKVM.Attributes.HideFromReflection]
			public abstract bool validate(object arg0, object arg1);
			
			/// <summary>
			/// Converts a canonical value back into mapperDomain's form. String input is trimmed
			/// before the lookup. Domain 4 returns the original untrimmed value. A domain with no
			/// reversed map returns the trimmed value. Otherwise the result is the mapped value, or
			/// null when the trimmed value has no entry.
			/// </summary>
			public virtual WMQValidationInterface.WMQPropertyValidatorDatatype fromCanonical(string keyIn, object valueIn)
			{
				object inVal = (valueIn is string) ? ((string) valueIn).Trim() : valueIn;
				string domainName = (string) domainNames.get(global::java.lang.Integer.valueOf(mapperDomain));
				object opCode;
				if (mapperDomain == 4)
				{
					opCode = valueIn;
				}
				else
				{
					global::java.util.HashMap mapping = (global::java.util.HashMap) valueFromCanMappings.get(global::java.lang.Integer.valueOf(mapperDomain));
					if (mapping == null)
					{
						opCode = inVal;
					}
					else
					{
						opCode = mapping.get(inVal);
					}
				}
				return new WMQValidationInterface.WMQPropertyValidatorDatatype(domainName, opCode);
			}

			/// <summary>
			/// Returns the registered name for the domain, or null when none is registered; a
			/// NullPointerException during the lookup also produces null.
			/// </summary>
			public virtual string getDomainName(int domain)
			{
				try
				{
					return (string) domainNames.get(global::java.lang.Integer.valueOf(domain));
				}
				catch (global::java.lang.NullPointerException)
				{
					return null;
				}
			}

			/// <summary>
			/// Converts a value into canonical form, always labelled with domain 4's name whatever
			/// mapperDomain is. Domain 4, or a domain with no mapping table, returns the input as
			/// given. Otherwise a string is trimmed before lookup, and a value missing from the
			/// table yields null, not the input.
			/// </summary>
			public virtual WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(string keyIn, object valueIn)
			{
				string domainName = (string) domainNames.get(global::java.lang.Integer.valueOf(4));
				object canVal;
				if (mapperDomain == 4)
				{
					canVal = valueIn;
				}
				else
				{
					global::java.util.HashMap mapping = (global::java.util.HashMap) valueToCanMappings.get(global::java.lang.Integer.valueOf(mapperDomain));
					if (mapping == null)
					{
						canVal = valueIn;
					}
					else
					{
						// String values are trimmed for this lookup, so a key with surrounding
						// spaces finds the same entry as the key without them.
						canVal = mapping.get((valueIn is string) ? ((string) valueIn).Trim() : valueIn);
					}
				}
				return new WMQValidationInterface.WMQPropertyValidatorDatatype(domainName, canVal);
			}

			/// <exception cref="javax.jms.JMSException"></exception>
			public virtual bool crossPropertyValidate(object parent)
			{
				return true;
			}
			
			/// <exception cref="javax.jms.JMSException"></exception>
			public virtual WMQValidationInterface.WMQPropertyValidatorDatatype fromCanonical(com.ibm.msg.client.jms.JmsPropertyContext context, string keyIn, object valueIn)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyValidator", "fromCanonical(JmsPropertyContext,String,Object)", new object[]{context, keyIn, valueIn});
				}
				WMQValidationInterface.WMQPropertyValidatorDatatype ret = fromCanonical(keyIn, valueIn);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyValidator", "fromCanonical(JmsPropertyContext,String,Object)", ret);
				}
				return ret;
			}
			
			/// <exception cref="javax.jms.JMSException"></exception>
			public virtual WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(com.ibm.msg.client.jms.JmsPropertyContext context, string keyIn, object valueIn)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyValidator", "toCanonical(JmsPropertyContext,String,Object)", new object[]{context, keyIn, valueIn});
				}
				WMQValidationInterface.WMQPropertyValidatorDatatype ret = toCanonical(keyIn, valueIn);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyValidator", "toCanonical(JmsPropertyContext,String,Object)", ret);
				}
				return ret;
			}
			
			/// <summary>
			/// All tables start empty, so until they are filled every non-4 domain converts values
			/// unchanged and every domain name label is null.
			/// </summary>
			public WMQPropertyValidator(int domain)
			{
				applicablePropertyName = null;
				domainNames = new global::java.util.Hashtable();
				valueToCanMappings = new global::java.util.HashMap();
				valueFromCanMappings = new global::java.util.HashMap();
				mapperDomain = domain;
			}
			
			/// <summary>
			/// Rebuilds valueFromCanMappings from valueToCanMappings, so it must run after the
			/// forward tables are filled; before that, fromCanonical finds no map and returns the
			/// trimmed input. Each domain's reversed map replaces any earlier one. Example: {"A"→1,
			/// "B"→2} becomes {1→"A", 2→"B"}. When two keys share a canonical value, only one
			/// survives, decided by HashMap iteration order.
			/// </summary>
			protected internal virtual void reverseValueMappings()
			{
				global::java.util.Iterator it = valueToCanMappings.entrySet().iterator();
				while (it.hasNext())
				{
					global::java.util.Map.Entry entry = (global::java.util.Map.Entry) it.next();
					global::java.lang.Integer key = (global::java.lang.Integer) entry.getKey();
					global::java.util.HashMap map = (global::java.util.HashMap) entry.getValue();
					global::java.util.HashMap reversedMap = new global::java.util.HashMap();
					global::java.util.Iterator mapit = map.entrySet().iterator();
					while (mapit.hasNext())
					{
						global::java.util.Map.Entry mapentry = (global::java.util.Map.Entry) mapit.next();
						object mapkey = mapentry.getKey();
						object mapval = mapentry.getValue();
						reversedMap.put(mapval, mapkey);
					}
					valueFromCanMappings.put(key, reversedMap);
				}
			}

			/// <summary>
			/// Same as toCanonical except that the lookup key is not trimmed, so " A" misses an
			/// entry stored under "A" and yields null.
			/// </summary>
			public virtual WMQValidationInterface.WMQPropertyValidatorDatatype toCanonicalNoTrim(string keyIn, object valueIn)
			{
				string domainName = (string) domainNames.get(global::java.lang.Integer.valueOf(4));
				object canVal;
				if (mapperDomain == 4)
				{
					canVal = valueIn;
				}
				else
				{
					global::java.util.HashMap mapping = (global::java.util.HashMap) valueToCanMappings.get(global::java.lang.Integer.valueOf(mapperDomain));
					if (mapping == null)
					{
						canVal = valueIn;
					}
					else
					{
						canVal = mapping.get(valueIn);
					}
				}
				return new WMQValidationInterface.WMQPropertyValidatorDatatype(domainName, canVal);
			}

			/// <summary>
			/// Returns null for null input and the value's toString form otherwise; the validate
			/// overrides rely on this null to reject missing values.
			/// </summary>
			public virtual string convertToString(object value)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyValidator", "convertToString(Object)", new object[]{value});
				}
				string stringValue;
				if (value == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyValidator", "convertToString(Object)", null, 1);
					}
					return null;
				}
				stringValue = global::java.lang.String.valueOf(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyValidator", "convertToString(Object)", stringValue, 2);
				}
				return stringValue;
			}

			/// <summary>
			/// Writes this object's serializable fields through the IKVM serialization helper.
			/// </summary>
			[global::IKVM.Attributes.HideFromJava]
			[global::System.Security.SecurityCritical]
			protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{
				ikvm.@internal.Serialization.writeObject(this, info);
			}

			/// <summary>
			/// The explicit interface method forwards to the protected virtual one, so subclasses
			/// can extend serialization by overriding it.
			/// </summary>
			void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			{
				this.GetObjectData(p0, p1);
			}

			/// <summary>
			/// Fills the fields from the serialized stream; the normal constructor does not run on
			/// this path, so the tables come only from the stream.
			/// </summary>
			[global::IKVM.Attributes.HideFromJava]
			protected WMQPropertyValidator(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			{
				ikvm.@internal.Serialization.readObject(this, info);
			}
		}
		
		/// <summary>
		/// Rejects null and strings longer than 48 characters; an empty string is accepted.
		/// </summary>
		[global::System.Serializable]
		public abstract class WMQQueueNamePropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
		{
			
			private const long serialVersionUID = 8200512289994318081L;
			
			public WMQQueueNamePropertyValidator(int domain)
			    : base(domain)
			{
			}
			
			/// <exception cref="javax.jms.JMSException"></exception>
			public override bool validate(object value, object parent)
			{
				string stringValue = convertToString(value);
				if (stringValue == null || stringValue.Length > 48)
				{
					return false;
				}
				return true;
			}

			[global::IKVM.Attributes.HideFromJava]
			protected WMQQueueNamePropertyValidator(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			    : base(p0, p1)
			{
			}
		}
		
		/// <summary>
		/// Accepts every value, including null; the name validators derived from it replace this
		/// with length checks.
		/// </summary>
		[global::System.Serializable]
		public abstract class WMQStringPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			
			private const long serialVersionUID = 8095053398196219654L;
			
			public WMQStringPropertyValidator(int domain)
			    : base(domain)
			{
			}
			
			/// <exception cref="javax.jms.JMSException"></exception>
			public override bool validate(object value, object parent)
			{
				return true;
			}

			[global::IKVM.Attributes.HideFromJava]
			protected WMQStringPropertyValidator(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			    : base(p0, p1)
			{
			}
		}
		
		/// <summary>
		/// Accepts every value, including null.
		/// </summary>
		[global::System.Serializable]
		public abstract class WMQTrivialPropertyValidator : WMQStandardValidators.WMQPropertyValidator
		{
			
			private const long serialVersionUID = -3920430316343950980L;
			
			public WMQTrivialPropertyValidator(int domain)
			    : base(domain)
			{
			}
			
			/// <exception cref="javax.jms.JMSException"></exception>
			public override bool validate(object value, object parent)
			{
				return true;
			}

			[global::IKVM.Attributes.HideFromJava]
			protected WMQTrivialPropertyValidator(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			    : base(p0, p1)
			{
			}
		}
	}
}
