/*
 * Validators for five connection-factory properties: the connection name list, connection options,
 * connection pooling, connection type name and connection type. Each validator's constructor
 * registers the property name it answers to under numbered naming domains, and some constructors
 * also fill mappings from symbolic strings to stored values. The name-list validator converts
 * between a comma-separated "host(port)" string and a WMQConnectionNameList, which it stores under
 * an internal property name. It also checks the port syntax of that string. The options validator
 * checks an integer bitmask for conflicting or unknown flags, the pooling validator accepts
 * boolean-like words, and the two type validators add only a domain-4 name to their base
 * behaviour.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace com.ibm.msg.client.wmq.factories
{
    public partial class WMQConnectionFactory : WMQPropertyContext, com.ibm.msg.client.provider.ProviderConnectionFactory, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, com.ibm.mq.jmqi.system.JmqiComponent
    {
        internal sealed partial class WMQConnectionNameListPropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
        {
            /// <summary>
            /// Registers the four names under which this property is known. Domain 4 maps to the
            /// internal name that toCanonical always produces, and domain 5 maps to the external
            /// name. The int argument goes straight to the base validator.
            /// </summary>
            [LineNumberTable(new byte[] {180, 207, 105, 103, byte.MaxValue, 0, 69, 119, 119, 119, 151, 103, 210})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQConnectionNameListPropertyValidator(int a)
              : base(a)
            {
              // Every trace call is guarded by Trace.isOn, so the argument array and the boxed
              // integer are only built when tracing is enabled.
              if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "<init>(int)", new object[1]
                {
                   global::java.lang.Integer.valueOf(a)
                });
              this.domainNames.put(global::java.lang.Integer.valueOf(1), "CONNECTIONNAMELIST");
              this.domainNames.put(global::java.lang.Integer.valueOf(2), "CNLIST");
              this.domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_CONNECTION_NAME_LIST_INT");
              this.domainNames.put(global::java.lang.Integer.valueOf(5), "XMSC_WMQ_CONNECTION_NAME_LIST");
              if (!Trace.isOn)
                return;
              Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "<init>(int)");
            }

            /// <summary>
            /// Turns the canonical value back into the form for the requested property name. A list
            /// stored under the internal name is handed back unchanged in domain 4, and every other
            /// case is flattened to a comma-separated string.
            /// </summary>
            [LineNumberTable(new byte[] {180, 247, 103, 254, 69, 105, 141, 104, 103, 210, 226, 69, 134, 103, 103, 104, 109, 108, 105, 162, 104, 142, 103, 211})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override WMQValidationInterface.WMQPropertyValidatorDatatype fromCanonical(string a, object b)
            {
              if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "fromCanonical(String,Object)", new object[2]
                {
                   a,
                  b
                });
              // In domain 4 the internal name is passed through untouched, so the value stays a
              // list object instead of being rendered as text.
              if (this.mapperDomain == 4 && global::java.lang.String.instancehelper_equalsIgnoreCase(a, "XMSC_WMQ_CONNECTION_NAME_LIST_INT"))
              {
                WMQValidationInterface.WMQPropertyValidatorDatatype propertyValidatorDatatype1 = new WMQValidationInterface.WMQPropertyValidatorDatatype(a, b);
                if (Trace.isOn)
                  Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "fromCanonical(String,Object)", propertyValidatorDatatype1, 1);
                return propertyValidatorDatatype1;
              }
              // From here on, b must be an ArrayList of WMQConnectionName entries, since the casts
              // below throw otherwise.
              global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
              global::java.util.ArrayList arrayList = (global::java.util.ArrayList) b;
              global::java.util.Iterator iterator = ((global::java.util.List) arrayList).iterator();
              WMQConnectionName wmqConnectionName;
              while (iterator.hasNext())
              {
                wmqConnectionName = (WMQConnectionName)iterator.next();
                // Each entry is preceded by a comma and the first character is deleted afterwards.
                // For example, entries a(1) and b(2) give ",a(1),b(2)", which becomes "a(1),b(2)".
                stringBuffer.append(",");
                // The text appended is each entry's string form as produced by WMQConnectionName
                // itself.
                stringBuffer.append(wmqConnectionName);
              }
              stringBuffer.deleteCharAt(0);
              WMQValidationInterface.WMQPropertyValidatorDatatype propertyValidatorDatatype2 = new WMQValidationInterface.WMQPropertyValidatorDatatype(a, stringBuffer.toString());
              if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "fromCanonical(String,Object)", propertyValidatorDatatype2, 2);
              return propertyValidatorDatatype2;
            }

            /// <summary>
            /// Produces the canonical form. The result is always a WMQConnectionNameList stored
            /// under "XMSC_WMQ_CONNECTION_NAME_LIST_INT", whatever name a was given.
            /// </summary>
            [LineNumberTable(new byte[] {181, 52, 103, 254, 77, 223, 3, 104, 103, 133, 134, 118, 150, 142, 190, 102, 112, 114, 105, 98, 102, 117, 233, 50, 235, 82, 141, 103, 210})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(string a, object b)
            {
              if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "toCanonical(String,Object)", new object[2]
                {
                   a,
                  b
                });
              // Only a string or a ready-made WMQConnectionNameList is expected, and the check
              // runs only when assertions are enabled.
              if (!WMQConnectionFactory.WMQConnectionNameListPropertyValidator.assertionsDisabled && !(b is string) && !(b is WMQConnectionNameList))
                throw new global::java.lang.AssertionError();
              WMQConnectionNameList connectionNameList;
              // A value that is already a list is reused as it is, without being copied or
              // re-parsed.
              if (b is WMQConnectionNameList)
              {
                connectionNameList = (WMQConnectionNameList) b;
              }
              else
              {
                connectionNameList = new WMQConnectionNameList();
                // The whole string is trimmed once and then split on commas, so "h1(1415),h2"
                // yields the two entries "h1(1415)" and "h2".
                string[] strArray1 = global::java.lang.String.instancehelper_split(global::java.lang.String.instancehelper_trim((string) b), ",");
                string[] strArray2 = strArray1;
                int length = strArray2.Length;
                string str;
                string[] strArray3;
                for (int index = 0; index < length; ++index)
                {
                  str = strArray2[index];
                  // Splitting on either parenthesis turns "h1(1415)" into "h1" and "1415". Java's
                  // split drops the trailing empty piece after ")", so an entry without a port
                  // yields one piece.
                  strArray3 = global::java.lang.String.instancehelper_split(str, "\\(|\\)");
                  if (!WMQConnectionFactory.WMQConnectionNameListPropertyValidator.assertionsDisabled && strArray3.Length != 1 && strArray3.Length != 2)
                    throw new global::java.lang.AssertionError();
                  if (strArray3.Length == 2)
                  {
                    // The port text is trimmed before parsing, so "h1( 1415 )" gives port 1415.
                    int portNumber = global::java.lang.Integer.parseInt(global::java.lang.String.instancehelper_trim(strArray3[1]));
                    WMQConnectionName.va();
                    WMQConnectionName connectionName = new WMQConnectionName(strArray3[0], portNumber);
                    connectionNameList.add(connectionName);
                  }
                  else if (strArray3.Length == 1)
                  {
                    WMQConnectionName.va();
                    // An entry with no parenthesised port gets port 1414.
                    WMQConnectionName connectionName = new WMQConnectionName(strArray3[0], 1414);
                    connectionNameList.add(connectionName);
                  }
                }
              }
              WMQValidationInterface.WMQPropertyValidatorDatatype propertyValidatorDatatype = new WMQValidationInterface.WMQPropertyValidatorDatatype("XMSC_WMQ_CONNECTION_NAME_LIST_INT", connectionNameList);
              if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "toCanonical(String,Object)", propertyValidatorDatatype);
              return propertyValidatorDatatype;
            }

            /// <summary>
            /// This context-aware overload ignores the context and delegates to
            /// fromCanonical(string, object).
            /// </summary>
            [LineNumberTable(new byte[] {180, 229, 103, byte.MaxValue, 3, 70, 105, 103, 209})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override WMQValidationInterface.WMQPropertyValidatorDatatype fromCanonical(com.ibm.msg.client.jms.JmsPropertyContext a, string b, object c)
            {
              if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "fromCanonical(JmsPropertyContext,String,Object)", new object[3]
                {
                   a,
                   b,
                  c
                });
              WMQValidationInterface.WMQPropertyValidatorDatatype propertyValidatorDatatype = this.fromCanonical(b, c);
              if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "fromCanonical(JmsPropertyContext,String,Object)", propertyValidatorDatatype);
              return propertyValidatorDatatype;
            }

            /// <summary>
            /// This context-aware overload ignores the context and delegates to toCanonical(string,
            /// object), so both overloads give the same result.
            /// </summary>
            [LineNumberTable(new byte[] {181, 35, 103, byte.MaxValue, 3, 69, 105, 103, 209})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(com.ibm.msg.client.jms.JmsPropertyContext a, string b, object c)
            {
              if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "toCanonical(JmsPropertyContext,String,Object)", new object[3]
                {
                   a,
                   b,
                  c
                });
              WMQValidationInterface.WMQPropertyValidatorDatatype propertyValidatorDatatype = this.toCanonical(b, c);
              if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "toCanonical(JmsPropertyContext,String,Object)", propertyValidatorDatatype);
              return propertyValidatorDatatype;
            }

            /// <summary>
            /// Checks the string form of the list. The base string check must pass first. The value
            /// must then be a non-empty string in which every entry carrying "(" ends in ")" and
            /// holds a positive integer port. Failures return false rather than throwing.
            /// </summary>
            [LineNumberTable(new byte[] {181, 107, 103, 222, 106, 103, 215, 194, 120, 103, 215, 226, 72, 145, 115, 105, 98, 107, 101, 99, 165, 105, 143, 103, 215, 130, 107, 145, 105, 133, 103, 215, byte.MaxValue, 1, 80, 226, 51, 98, 103, 242, 69, 103, 215, 226, 19, 233, 116, 103, 215})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Throws(new string[] {"javax.jms.JMSException"})]
            public override bool validate(object a, object b)
            {
              if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "validate(Object,Object)", new object[2]
                {
                  a,
                  b
                });
              if (!base.validate(a, b))
              {
                if (Trace.isOn)
                  Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 1);
                return false;
              }
              // A null value, a value that is not a string, or an empty string is rejected. An
              // empty string would otherwise split into one empty entry and pass.
              if (a == null || !(a is string) || global::java.lang.Object.instancehelper_equals(a, ""))
              {
                if (Trace.isOn)
                  Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 2);
                return false;
              }
              string[] strArray1 = global::java.lang.String.instancehelper_split((string) a, ",");
              string[] strArray2 = strArray1;
              int length = strArray2.Length;
              for (int index = 0; index < length; ++index)
              {
                string str1 = strArray2[index];
                // Entries are trimmed before checking, so spaces around commas are accepted.
                string str2 = global::java.lang.String.instancehelper_trim(str1);
                int num1 = global::java.lang.String.instancehelper_indexOf(str2, 40);
                // An entry with no "(" is a host alone and needs no further checking here.
                if (num1 == -1)
                  continue;
                int num2 = global::java.lang.String.instancehelper_length(str2);
                // The entry must end in ")". For example, "h1(1415" fails at this step.
                if (global::java.lang.String.instancehelper_charAt(str2, num2 - 1) != 41)
                {
                  if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 3);
                  return false;
                }
                // The port is the text strictly between the first "(" and the final ")". For
                // "h1(1415)" this is "1415".
                string str4 = global::java.lang.String.instancehelper_substring(str2, num1 + 1, num2 - 1);
                int num;
                try
                {
                  // The port text is not trimmed, so "h1( 1415)" fails to parse here even though
                  // toCanonical would trim it.
                  num = global::java.lang.Integer.parseInt(str4);
                }
                catch (global::java.lang.NumberFormatException ex)
                {
                  if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "validate(Object,Object)", ex);
                  if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 5);
                  return false;
                }
                // A port of zero or a negative port is rejected. For example, "h1(0)" returns
                // false.
                if (num <= 0)
                {
                  if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(false), 4);
                  return false;
                }
              }
              if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionNameListPropertyValidator", "validate(Object,Object)", global::java.lang.Boolean.valueOf(true), 7);
              return true;
            }

            // Set when assertions are disabled for the factory class.
            internal static bool assertionsDisabled;

            [LineNumberTable(5434)]
            static WMQConnectionNameListPropertyValidator()
            {
              // assertionsDisabled is true when assertions are disabled. The assert checks in this class then do
              // nothing.
              assertionsDisabled = !ikvm.@internal.ClassLiteral<WMQConnectionFactory>.Value.desiredAssertionStatus();
            }

            [HideFromJava]
            protected WMQConnectionNameListPropertyValidator(SerializationInfo a, StreamingContext b)
              : base(a, b)
            {
            }
        }

        /// <summary>
        /// Validator for the connection-options bitmask. Symbolic names are accepted in domains 1
        /// and 2, and numbers are accepted elsewhere.
        /// </summary>
        [Serializable]
        [SourceFile("WMQConnectionFactory.java")]
        [Modifiers(Modifiers.Super)]
        [InnerClass(null, Modifiers.Static)]
        internal sealed class WMQConnectionOptionsPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Fixed serialization identifier. Changing it stops previously serialized instances
            /// from deserializing.
            /// </summary>
            private const long serialVersionUID = 397751746931416967;

            /// <summary>
            /// Registers the property names and the table from symbolic option names to flag
            /// values. Domains 1 and 2 share the same HashMap instance, and reverseValueMappings is
            /// called only after both entries exist.
            /// </summary>
            [LineNumberTable(new byte[] {167, 195, 105, 119, 119, 119, 102, 114, 118, 118, 114, 114, 114, 114, 147, 115, 179, 104})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQConnectionOptionsPropertyValidator(int a)
              : base(a)
            {
              this.domainNames.put(global::java.lang.Integer.valueOf(1), "CONNOPT");
              this.domainNames.put(global::java.lang.Integer.valueOf(2), "CNOPT");
              this.domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_CONNECT_OPTIONS");
              global::java.util.HashMap hashMap = new global::java.util.HashMap();
              hashMap.put("STANDARD", global::java.lang.Integer.valueOf(0));
              hashMap.put("SHARED", global::java.lang.Integer.valueOf(256));
              hashMap.put("ISOLATED", global::java.lang.Integer.valueOf(512));
              hashMap.put("FASTPATH", global::java.lang.Integer.valueOf(1));
              hashMap.put("SERIALQM", global::java.lang.Integer.valueOf(2));
              hashMap.put("SERIALQSG", global::java.lang.Integer.valueOf(4));
              hashMap.put("RESTRICTQM", global::java.lang.Integer.valueOf(8));
              hashMap.put("RESTRICTQSG", global::java.lang.Integer.valueOf(16));
              this.valueToCanMappings.put(global::java.lang.Integer.valueOf(1), hashMap);
              this.valueToCanMappings.put(global::java.lang.Integer.valueOf(2), hashMap);
              this.reverseValueMappings();
            }

            /// <summary>
            /// Returns false when the value cannot be read as an option number. It throws
            /// JMSException JMSFMQ1006 when a readable number holds conflicting or unknown flags,
            /// and returns true otherwise.
            /// </summary>
            [LineNumberTable(new byte[] {167, 218, 98, 104, 168, 147, 104, 108, 133, 114, 119, 105, 114, 130, 130, 162, 215, 2, 97, 226, 69, 98, 101, 132, 102, 132, 101, 132, 101, 132, 132, 103, 115, 114, 147, 136, 98, 101, 132, 105, 132, 105, 132, 132, 103, 115, 114, 147, 232, 70, 185, 103, 115, 114, 147, 168, 98, 136, 100, 103, 115, 114, 147, 136, 162})]
            [Throws(new string[] {"javax.jms.JMSException"})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool validate(object a, object b)
            {
              object obj1 = a;
              // An Integer is used directly, and anything else is first converted to a string by
              // the base validator.
              if (!(obj1 is global::java.lang.Integer))
                obj1 = this.convertToString(obj1);
              if (obj1 is global::java.lang.Integer || obj1 is string)
              {
                int int32Value;
                if (obj1 is global::java.lang.Integer)
                {
                  int32Value = ((global::java.lang.Integer) obj1).intValue();
                }
                else if (this.mapperDomain == 1 || this.mapperDomain == 2)
                {
                  // In domains 1 and 2 only a single symbolic name from the table is accepted,
                  // such as "SHARED" giving 256. Combinations or numeric strings return false.
                  global::java.util.HashMap hashMap = (global::java.util.HashMap) this.valueToCanMappings.get(global::java.lang.Integer.valueOf(1));
                  if (!hashMap.containsKey(obj1))
                    return false;
                  int32Value = ((global::java.lang.Integer) hashMap.get(obj1)).intValue();
                }
                else
                {
                  try
                  {
                    // In the other domains the string must be a decimal number, such as "258".
                    int32Value = global::java.lang.Integer.parseInt((string) obj1);
                  }
                  catch (global::java.lang.NumberFormatException)
                  {
                    return false;
                  }
                }
                // At most one of the flags 2, 4, 8 and 16 (SERIALQM, SERIALQSG, RESTRICTQM,
                // RESTRICTQSG) may be set. For example, 6 sets both 2 and 4, gives a count of 2
                // and throws.
                int num1 = 0;
                if ((8 & int32Value) != 0)
                  ++num1;
                if ((16 & int32Value) != 0)
                  ++num1;
                if ((2 & int32Value) != 0)
                  ++num1;
                if ((4 & int32Value) != 0)
                  ++num1;
                if (num1 > 1)
                {
                  global::java.util.HashMap hashMap = new global::java.util.HashMap();
                  hashMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(int32Value));
                  hashMap.put("XMSC_INSERT_NAME", "ProviderConnection options");
                  global::javax.jms.JMSException exception = (global::javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", hashMap);
                  throw exception;
                }
                // At most one of FASTPATH (1), ISOLATED (512) and SHARED (256) may be set. For
                // example, 258 passes, with one flag from this group and one from the previous
                // group.
                int num2 = 0;
                if ((1 & int32Value) != 0)
                  ++num2;
                if ((512 & int32Value) != 0)
                  ++num2;
                if ((256 & int32Value) != 0)
                  ++num2;
                if (num2 > 1)
                {
                  global::java.util.HashMap hashMap = new global::java.util.HashMap();
                  hashMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(int32Value));
                  hashMap.put("XMSC_INSERT_NAME", "ProviderConnection options");
                  global::javax.jms.JMSException exception = (global::javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", hashMap);
                  throw exception;
                }
                // b must be an MQConnectionFactory. When its transport type is 1, which the error
                // text calls client mode, the RESTRICTQM and RESTRICTQSG flags are refused.
                if (((com.ibm.mq.jms.MQConnectionFactory) b).getTransportType() == 1 && ((8 & int32Value) != 0 || (16 & int32Value) != 0))
                {
                  global::java.util.HashMap hashMap = new global::java.util.HashMap();
                  hashMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(int32Value));
                  hashMap.put("XMSC_INSERT_NAME", "Invalid connection options when in client mode");
                  global::javax.jms.JMSException exception = (global::javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", hashMap);
                  throw exception;
                }
                int num3 = int32Value;
                // -800 is the complement of 799, the sum of all eight known flags. Any remaining
                // positive value therefore means an unknown bit is set. For example, 1024 leaves
                // 1024 and throws.
                if ((num3 &= -800) > 0)
                {
                  global::java.util.HashMap hashMap = new global::java.util.HashMap();
                  hashMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(int32Value));
                  hashMap.put("XMSC_INSERT_NAME", "ProviderConnection options");
                  global::javax.jms.JMSException exception = (global::javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", hashMap);
                  throw exception;
                }
                return true;
              }
              return false;
            }

            [HideFromJava]
            protected WMQConnectionOptionsPropertyValidator(SerializationInfo a, StreamingContext b)
              : base(a, b)
            {
            }
        }

        /// <summary>
        /// Validator for the connection-pooling switch. It accepts booleans and yes/no or
        /// true/false words.
        /// </summary>
        [Serializable]
        [SourceFile("WMQConnectionFactory.java")]
        [Modifiers(Modifiers.Super)]
        [InnerClass(null, Modifiers.Static)]
        internal sealed class WMQConnectionPoolingPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Fixed serialization identifier. Changing it stops previously serialized instances
            /// from deserializing.
            /// </summary>
            private const long serialVersionUID = 277824117667162657;

            /// <summary>
            /// Maps "YES" and "NO" to Boolean values for domains 1 and 2, sharing one table, before
            /// reverseValueMappings builds the reverse direction.
            /// </summary>
            [LineNumberTable(new byte[] {179, 3, 105, 119, 119, 183, 102, 113, 145, 115, 179, 136})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQConnectionPoolingPropertyValidator(int a)
              : base(a)
            {
              this.domainNames.put(global::java.lang.Integer.valueOf(1), "USECONNPOOLING");
              this.domainNames.put(global::java.lang.Integer.valueOf(2), "UCP");
              this.domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_USE_CONNECTION_POOLING");
              global::java.util.HashMap hashMap = new global::java.util.HashMap();
              hashMap.put("YES", java.lang.Boolean.TRUE);
              hashMap.put("NO", java.lang.Boolean.FALSE);
              this.valueToCanMappings.put(global::java.lang.Integer.valueOf(1), hashMap);
              this.valueToCanMappings.put(global::java.lang.Integer.valueOf(2), hashMap);
              this.reverseValueMappings();
            }

            /// <summary>
            /// Succeeds when the value is a Boolean or becomes one. Strings "true", "yes", "false"
            /// and "no" are matched in any case, and any other string returns false.
            /// </summary>
            [LineNumberTable(new byte[] {179, 23, 130, 104, 200, 107, 127, 8, 103, 98, 127, 8, 167, 104, 130})]
            [Throws(new string[] {"javax.jms.JMSException"})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool validate(object a, object b)
            {
              object obj = a;
              if (!(obj is global::java.lang.Boolean))
                obj = this.convertToString(obj);
              if (obj is string)
              {
                // The null checks matter because the base conversion's result is tested directly
                // here, before any string comparison.
                if (obj != null && (global::java.lang.String.instancehelper_equalsIgnoreCase((string) obj, "true") || global::java.lang.String.instancehelper_equalsIgnoreCase((string) obj, "yes")))
                  obj = global::java.lang.Boolean.valueOf(true);
                else if (obj != null)
                {
                  if (global::java.lang.String.instancehelper_equalsIgnoreCase((string) obj, "false") || global::java.lang.String.instancehelper_equalsIgnoreCase((string) obj, "no"))
                    obj = global::java.lang.Boolean.valueOf(false);
                }
              }
              // Only the type of the converted local is checked. The converted Boolean is not
              // stored back into the property.
              return obj is global::java.lang.Boolean;
            }

            [HideFromJava]
            protected WMQConnectionPoolingPropertyValidator(SerializationInfo a, StreamingContext b)
              : base(a, b)
            {
            }
        }

        /// <summary>
        /// String property validator whose only addition is the domain-4 property name. All
        /// checking is inherited from the base string validator.
        /// </summary>
        [Serializable]
        [SourceFile("WMQConnectionFactory.java")]
        [InnerClass(null, Modifiers.Static)]
        [Modifiers(Modifiers.Super)]
        internal sealed class WMQConnectionTypeNamePropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
        {
            /// <summary>
            /// Fixed serialization identifier. Changing it stops previously serialized instances
            /// from deserializing.
            /// </summary>
            private const long serialVersionUID = -6292739949362401746;

            [LineNumberTable(new byte[] {179, 136, 105, 119})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQConnectionTypeNamePropertyValidator(int a)
              : base(a)
            {
              this.domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_CONNECTION_TYPE_NAME");
            }

            [HideFromJava]
            protected WMQConnectionTypeNamePropertyValidator(SerializationInfo a, StreamingContext b)
              : base(a, b)
            {
            }
        }

        /// <summary>
        /// Integer property validator whose only addition is the domain-4 property name. Range and
        /// type checks come from the base integer validator.
        /// </summary>
        [Serializable]
        [SourceFile("WMQConnectionFactory.java")]
        [InnerClass(null, Modifiers.Static)]
        [Modifiers(Modifiers.Super)]
        internal sealed class WMQConnectionTypePropertyValidator : WMQStandardValidators.WMQIntPropertyValidator
        {
            /// <summary>
            /// Fixed serialization identifier. Changing it stops previously serialized instances
            /// from deserializing.
            /// </summary>
            private const long serialVersionUID = 6735356794678569616;

            [LineNumberTable(new byte[] {179, 153, 105, 119})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQConnectionTypePropertyValidator(int a)
              : base(a)
            {
              this.domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_CONNECTION_TYPE");
            }

            /// <summary>
            /// Deserialization constructor. It passes the serialization data to the base class and
            /// adds no state of its own.
            /// </summary>
            [HideFromJava]
            protected WMQConnectionTypePropertyValidator(SerializationInfo a, StreamingContext b)
              : base(a, b)
            {
            }
        }
    }
}
