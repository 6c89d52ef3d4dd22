/*
 * Provides four nested validators for WMQDestination properties. Each subclasses
 * WMQStandardValidators.WMQPropertyValidator and, in its constructor, registers the property's
 * name for each numeric domain; three of them also register a table from symbolic strings to
 * integer codes. The constructor's int argument picks the domainNames entry kept as
 * applicablePropertyName, which later labels error messages. The validate methods shown pass
 * Integer and Long through, send other objects through the inherited convertToString, and map
 * strings through the symbolic table in domains 1 and 2 or parse them as decimal integers
 * otherwise. The resulting int is then range-checked: unreadable input yields false, while a
 * readable number out of range throws a JMSException built by NLSServices with message key
 * JMSCMQ0004.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using java.io;
using java.lang;
using java.nio;
using java.nio.charset;
using java.util;
using javax.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using NLSServices = com.ibm.msg.client.commonservices.nls.NLSServices;

namespace com.ibm.msg.client.wmq.common.@internal {
    public partial class WMQDestination : WMQPropertyContext, ProviderDestination
    {
        /// <summary>
        /// Validates the read-ahead close policy property, accepting only codes 1 and 2, or in
        /// domains 1 and 2 the names DELIVER_CURRENT and DELIVER_ALL that map to them, and adds a
        /// cross-property check against the connection mode.
        /// </summary>
        [IKVM.Attributes.SourceFile("WMQDestination.java")]
        [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Static)]
        [Serializable]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
        internal sealed class WMQReadAheadClosePolicyPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Java serialization version identifier for this validator; deserialized instances are
            /// rebuilt through the protected constructor that takes SerializationInfo.
            /// </summary>
            private const long serialVersionUID = 8703407824128956301L;

            /// <summary>
            /// The argument is passed to the base as the domain and also used as the key into
            /// domainNames, so 2 gives applicablePropertyName "RACP" and 4 gives
            /// "readAheadClosePolicy"; a domain with no entry, such as 3, leaves it null because
            /// HashMap.get returns null for a missing key. The value table is filled and registered
            /// before reverseValueMappings runs as the last step.
            /// </summary>
            [IKVM.Attributes.LineNumberTable(new byte[] {
            165, 149, 105, 119, 119, 119, 188, 102, 114, 146,
            115, 179, 104})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQReadAheadClosePolicyPropertyValidator(int a)
            : base(a)
            {
                base.domainNames.put(Integer.valueOf(1), "READAHEADCLOSEPOLICY");
                base.domainNames.put(Integer.valueOf(2), "RACP");
                base.domainNames.put(Integer.valueOf(4), "readAheadClosePolicy");
                this.applicablePropertyName = (string)base.domainNames.get(Integer.valueOf(a));
                WMQStandardValidators.CaseInsentiveHashmap localCaseInsentiveHashmap = new WMQStandardValidators.CaseInsentiveHashmap();
                localCaseInsentiveHashmap.put("DELIVER_ALL", Integer.valueOf(2));
                localCaseInsentiveHashmap.put("DELIVER_CURRENT", Integer.valueOf(1));
                // The same table object is stored under keys 1 and 2, so both domains share one
                // instance; validate always reads key 1, which serves domain 2 only because the
                // two keys hold that one instance.
                base.valueToCanMappings.put(Integer.valueOf(1), localCaseInsentiveHashmap);
                base.valueToCanMappings.put(Integer.valueOf(2), localCaseInsentiveHashmap);
                base.reverseValueMappings();
            }

            /// <summary>
            /// Returns true when the value resolves to 1 or 2, false when it cannot be read as a
            /// number or known name, and throws when it is a number outside that range; the second
            /// argument is only traced. Example: in domain 1 the string "DELIVER_ALL" becomes
            /// Integer 2 and returns true, while in domain 4 the same string fails integer parsing
            /// and returns false.
            /// </summary>
            [IKVM.Attributes.LineNumberTable(new byte[] {
            165, 168, 103, 222, 118, 169, 107, 114, 119, 105,
            110, 130, 103, 215, 130, 165, byte.MaxValue, 0, 79, 226,
            51, 97, 103, 241, 69, 103, 215, 226, 71, 147,
            104, 108, 130, 204, 178, 103, 215, 194, 103, 115,
            115, 147, 103, 210, 200, 103, 215})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
            public override bool validate(object a, object b)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadClosePolicyPropertyValidator", "validate(Object,Object)", new object[2]
                    {
                a,
                b
                    });
                }
                // Integer and Long pass through untouched; any other object goes through the
                // inherited convertToString, whose result is tested for being a string just below.
                if (!(a is Integer) && !(a is Long))
                {
                    a = base.convertToString(a);
                }
                if (a is string)
                {
                    // Only domains 1 and 2 accept symbolic names; every other domain, including 4,
                    // must supply a decimal string.
                    if (base.mapperDomain == 1 || base.mapperDomain == 2)
                    {
                        HashMap localHashMap = (HashMap)base.valueToCanMappings.get(Integer.valueOf(1));
                        // An unknown name gives false rather than an exception, so the caller can
                        // tell unreadable input apart from a readable but out-of-range number.
                        if (localHashMap.containsKey(a))
                        {
                            a = (Integer)localHashMap.get(a);
                        }
                        else
                        {
                            if (Trace.isOn)
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadClosePolicyPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 1);
                            return false;
                        }
                    }
                    else
                    {
                        try
                        {
                            // The java.lang.Integer string constructor throws
                            // NumberFormatException for text such as "abc", which is turned into a
                            // false result here.
                            a = new Integer((string)a);
                        }
                        catch (NumberFormatException localNumberFormatException1)
                        {
                            if (Trace.isOn)
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadClosePolicyPropertyValidator", "validate(Object,Object)", localNumberFormatException1);
                            if (Trace.isOn)
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadClosePolicyPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 2);
                            return false;
                        }
                    }
                }
                // Reached by values that were numeric from the start or were mapped or parsed
                // above; a null or non-string result from convertToString ends here with false.
                if (!(a is Integer) && !(a is Long))
                {
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadClosePolicyPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 4);
                    return false;
                }
                // A Long is narrowed with Number.intValue, which keeps only its low 32 bits, so
                // the range test below sees the int form.
                int num = !(a is Long) ? ((Integer)a).intValue() : ((Number)a).intValue();
                // Both table entries map to 1 or 2, so any name found in domains 1 and 2 always
                // passes this test.
                if (num == 1 || num == 2)
                {
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadClosePolicyPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(true), 3);
                    return true;
                }
                // An out-of-range number is an error, not a false result: the property name and
                // value, for example "readAheadClosePolicy" and "3" in domain 4, are inserted into
                // message JMSCMQ0004 and the exception propagates to the caller.
                HashMap localHashMap1 = new HashMap();
                localHashMap1.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
                localHashMap1.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
                JMSException localJMSException = (JMSException)NLSServices.createException("JMSCMQ0004", localHashMap1);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadClosePolicyPropertyValidator", "validate(Object,Object)", localJMSException);
                throw localJMSException;
            }

            /// <summary>
            /// Casts the argument to JmsPropertyContext, so another type raises
            /// InvalidCastException. Returns false only when readAheadClosePolicy is not 2 while
            /// XMSC_WMQ_CONNECTION_MODE is 0, and true otherwise: policy 1 with mode 0 gives false,
            /// policy 1 with mode 1 gives true, and policy 2 passes with any mode.
            /// </summary>
            [IKVM.Attributes.LineNumberTable(new byte[] {
            166, 5, 103, 218, 115, 114, 103, 215, 162, 103,
            215})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
            public override bool crossPropertyValidate(object a)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadClosePolicyPropertyValidator", "crossPropertyValidate(Object)", new object[1]
                    {
                a
                    });
                }
                // Reads the literal property name readAheadClosePolicy regardless of which
                // applicablePropertyName this instance's domain chose.
                if (((JmsPropertyContext)a).getIntProperty("readAheadClosePolicy") != 2 && ((JmsPropertyContext)a).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 0)
                {
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadClosePolicyPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
                    return false;
                }
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadClosePolicyPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
                return true;
            }

            /// <summary>
            /// Deserialization constructor that hands the serialized state to the base validator
            /// and sets nothing of its own.
            /// </summary>
            [IKVM.Attributes.HideFromJava]
            protected WMQReadAheadClosePolicyPropertyValidator(SerializationInfo a, StreamingContext b)
            : base(a, b)
            {
            }
        }

        /// <summary>
        /// Validates receiveCCSID, accepting any integer of zero or more; it registers no symbolic
        /// names, so strings are parsed as decimal numbers in every domain.
        /// </summary>
        [IKVM.Attributes.SourceFile("WMQDestination.java")]
        [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Static)]
        [Serializable]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
        internal sealed class WMQReceiveCCSIDPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Java serialization version identifier for this validator.
            /// </summary>
            private const long serialVersionUID = -889913888348414268L;

            /// <summary>
            /// Only domains 1, 2 and 4 have names, so 1 gives "RECEIVECCSID" and 4 gives
            /// "receiveCCSID"; no value table is built and reverseValueMappings is not called.
            /// </summary>
            [IKVM.Attributes.LineNumberTable(new byte[] {
            170, 36, 105, 119, 119, 119, 124})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQReceiveCCSIDPropertyValidator(int a)
            : base(a)
            {
                base.domainNames.put(Integer.valueOf(1), "RECEIVECCSID");
                base.domainNames.put(Integer.valueOf(2), "RCCS");
                base.domainNames.put(Integer.valueOf(4), "receiveCCSID");
                this.applicablePropertyName = (string)base.domainNames.get(Integer.valueOf(a));
            }

            /// <summary>
            /// Returns false for input that is neither numeric nor a parseable decimal string, true
            /// for 0 and above, and throws JMSException JMSCMQ0004 for a negative number. Example:
            /// "819" parses to 819 and returns true, while "-1" parses to -1 and throws with the
            /// inserted value "-1".
            /// </summary>
            [IKVM.Attributes.LineNumberTable(new byte[] {
            170, 44, 103, 222, 118, 201, 139, byte.MaxValue, 0, 79,
            226, 51, 97, 103, 242, 69, 103, 215, 226, 70,
            147, 104, 108, 130, 236, 70, 100, 102, 114, 114,
            114, 103, 211, 136, 103, 215, 156, 98, 103, 211,
            103, 211, 200, 103, 215})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
            public override bool validate(object a, object b)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveCCSIDPropertyValidator", "validate(Object,Object)", new object[2]
                    {
                a,
                b
                    });
                }
                if (!(a is Long) && !(a is Integer))
                {
                    a = base.convertToString(a);
                }
                // With no symbolic table, a string is parsed whatever mapperDomain is, so a
                // non-numeric string always yields false.
                if (a is string)
                {
                    try
                    {
                        a = new Integer((string)a);
                    }
                    catch (NumberFormatException localNumberFormatException1)
                    {
                        if (Trace.isOn)
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveCCSIDPropertyValidator", "validate(Object,Object)", localNumberFormatException1, 1);
                        if (Trace.isOn)
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveCCSIDPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 1);
                        return false;
                    }
                }
                if (!(a is Integer) && !(a is Long))
                {
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveCCSIDPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 3);
                    return false;
                }
                // A Long is narrowed to int the same way as in the read-ahead validator before the
                // sign test.
                int num = !(a is Long) ? ((Integer)a).intValue() : ((Number)a).intValue();
                try
                {
                    // Only negative numbers are rejected; zero has no special case and is
                    // accepted.
                    if (num < 0)
                    {
                        HashMap localHashMap = new HashMap();
                        localHashMap.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
                        localHashMap.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
                        JMSException localJMSException2 = (JMSException)NLSServices.createException("JMSCMQ0004", localHashMap);
                        if (Trace.isOn)
                            Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveCCSIDPropertyValidator", "validate(Object,Object)", localJMSException2, 1);
                        throw localJMSException2;
                    }
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveCCSIDPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(true), 2);
                    return true;
                }
                catch (JMSException localJMSException1)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveCCSIDPropertyValidator", "validate(Object,Object)", localJMSException1, 2);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveCCSIDPropertyValidator", "validate(Object,Object)", localJMSException1, 2);
                    throw localJMSException1;
                }
            }

            /// <summary>
            /// Deserialization constructor that passes the serialized state to the base validator.
            /// </summary>
            [IKVM.Attributes.HideFromJava]
            protected WMQReceiveCCSIDPropertyValidator(SerializationInfo a, StreamingContext b)
            : base(a, b)
            {
            }
        }

        /// <summary>
        /// Validates receiveConversion, accepting 1 and 2, or in domains 1 and 2 the names
        /// CLIENT_MSG and QMGR that map to them.
        /// </summary>
        [IKVM.Attributes.SourceFile("WMQDestination.java")]
        [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Static)]
        [Serializable]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
        internal sealed class WMQReceiveConversionPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Java serialization version identifier for this validator.
            /// </summary>
            private const long serialVersionUID = -84234231548414268L;

            /// <summary>
            /// Domains 3 and 4 both name the property "receiveConversion", so either gives the same
            /// applicablePropertyName and error text; as in the read-ahead validator, one shared
            /// table is registered under domains 1 and 2 before reverseValueMappings runs.
            /// </summary>
            [IKVM.Attributes.LineNumberTable(new byte[] {
            170, 142, 105, 119, 119, 119, 119, 188, 102, 114,
            146, 115, 179, 136})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQReceiveConversionPropertyValidator(int a)
            : base(a)
            {
                base.domainNames.put(Integer.valueOf(1), "RECEIVECONVERSION");
                base.domainNames.put(Integer.valueOf(2), "RCNV");
                base.domainNames.put(Integer.valueOf(4), "receiveConversion");
                base.domainNames.put(Integer.valueOf(3), "receiveConversion");
                this.applicablePropertyName = (string)base.domainNames.get(Integer.valueOf(a));
                WMQStandardValidators.CaseInsentiveHashmap localCaseInsentiveHashmap = new WMQStandardValidators.CaseInsentiveHashmap();
                localCaseInsentiveHashmap.put("QMGR", Integer.valueOf(2));
                localCaseInsentiveHashmap.put("CLIENT_MSG", Integer.valueOf(1));
                base.valueToCanMappings.put(Integer.valueOf(1), localCaseInsentiveHashmap);
                base.valueToCanMappings.put(Integer.valueOf(2), localCaseInsentiveHashmap);
                base.reverseValueMappings();
            }

            /// <summary>
            /// Follows the read-ahead validate: "QMGR" in domain 2 becomes 2 and returns true, "7"
            /// in domain 3 parses to 7 and throws JMSCMQ0004, and "QMGR" in domain 3 fails parsing
            /// and returns false.
            /// </summary>
            [IKVM.Attributes.LineNumberTable(new byte[] {
            170, 163, 103, 222, 118, 201, 107, 114, 119, 105,
            105, 130, 103, 215, 130, 165, byte.MaxValue, 0, 79, 226,
            51, 97, 103, 242, 69, 103, 215, 226, 71, 147,
            104, 108, 130, 204, 107, 103, 115, 115, 115, 103,
            211, 136, 103, 215, 156, 98, 103, 211, 103, 211,
            200, 103, 215})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
            public override bool validate(object a, object b)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveConversionPropertyValidator", "validate(Object,Object)", new object[2]
                    {
                a,
                b
                    });
                }
                if (!(a is Long) && !(a is Integer))
                {
                    a = base.convertToString(a);
                }
                if (a is string)
                {
                    // Domains 1 and 2 read the table under key 1, which is the same instance
                    // stored under key 2.
                    if (base.mapperDomain == 1 || base.mapperDomain == 2)
                    {
                        HashMap localHashMap = (HashMap)base.valueToCanMappings.get(Integer.valueOf(1));
                        if (localHashMap.containsKey(a))
                        {
                            // The looked-up value is kept as a plain object without a cast; the
                            // numeric check below still admits it because the table holds only
                            // Integer values.
                            a = localHashMap.get(a);
                        }
                        else
                        {
                            if (Trace.isOn)
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveConversionPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 1);
                            return false;
                        }
                    }
                    else
                    {
                        try
                        {
                            a = new Integer((string)a);
                        }
                        catch (NumberFormatException localNumberFormatException1)
                        {
                            if (Trace.isOn)
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveConversionPropertyValidator", "validate(Object,Object)", localNumberFormatException1, 1);
                            if (Trace.isOn)
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveConversionPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 2);
                            return false;
                        }
                    }
                }
                if (!(a is Integer) && !(a is Long))
                {
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveConversionPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 4);
                    return false;
                }
                int num = !(a is Long) ? ((Integer)a).intValue() : ((Number)a).intValue();
                try
                {
                    // Any code other than 1 or 2 throws, even when it arrived as a parsed string;
                    // the inserted value text comes from Integer.toString.
                    if (num != 1 && num != 2)
                    {
                        HashMap localHashMap = new HashMap();
                        localHashMap.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
                        localHashMap.put("XMSC_INSERT_VALUE", Integer.toString(num));
                        JMSException localJMSException2 = (JMSException)NLSServices.createException("JMSCMQ0004", localHashMap);
                        if (Trace.isOn)
                            Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveConversionPropertyValidator", "validate(Object,Object)", localJMSException2, 1);
                        throw localJMSException2;
                    }
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveConversionPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(true), 3);
                    return true;
                }
                catch (JMSException localJMSException1)
                {
                    // Traces and rethrows the same JMSException, so the caller sees the
                    // out-of-range error unchanged.
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveConversionPropertyValidator", "validate(Object,Object)", localJMSException1, 2);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQReceiveConversionPropertyValidator", "validate(Object,Object)", localJMSException1, 2);
                    throw localJMSException1;
                }
            }

            /// <summary>
            /// Deserialization constructor that passes the serialized state to the base validator.
            /// </summary>
            [IKVM.Attributes.HideFromJava]
            protected WMQReceiveConversionPropertyValidator(SerializationInfo a, StreamingContext b)
            : base(a, b)
            {
            }
        }

        [IKVM.Attributes.SourceFile("WMQDestination.java")]
        [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Static)]
        [Serializable]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
        internal sealed partial class WMQReplyToStylePropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Java serialization version identifier for the reply-to-style validator.
            /// </summary>
            private const long serialVersionUID = -6200145672501515211L;

            /// <summary>
            /// Unlike the other validators, this one names domain 3 "replyToStyle" and domain 4
            /// "XMSC_WMQ_REPLYTO_STYLE", so all four domains have a name; new
            /// WMQReplyToStylePropertyValidator(2) labels errors with "RTOST". Its table maps
            /// DEFAULT to 0, MQMD to 1 and RFH2 to 2, is shared by domains 1 and 2, and is in place
            /// before reverseValueMappings runs.
            /// </summary>
            [IKVM.Attributes.LineNumberTable(new byte[] {
            169, 167, 105, 119, 119, 119, 119, 188, 102, 114,
            114, 146, 115, 179, 136})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQReplyToStylePropertyValidator(int a)
            : base(a)
            {
                base.domainNames.put(Integer.valueOf(1), "REPLYTOSTYLE");
                base.domainNames.put(Integer.valueOf(2), "RTOST");
                base.domainNames.put(Integer.valueOf(3), "replyToStyle");
                base.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_REPLYTO_STYLE");
                this.applicablePropertyName = (string)base.domainNames.get(Integer.valueOf(a));
                WMQStandardValidators.CaseInsentiveHashmap localCaseInsentiveHashmap = new WMQStandardValidators.CaseInsentiveHashmap();
                localCaseInsentiveHashmap.put("DEFAULT", Integer.valueOf(0));
                localCaseInsentiveHashmap.put("MQMD", Integer.valueOf(1));
                localCaseInsentiveHashmap.put("RFH2", Integer.valueOf(2));
                base.valueToCanMappings.put(Integer.valueOf(1), localCaseInsentiveHashmap);
                base.valueToCanMappings.put(Integer.valueOf(2), localCaseInsentiveHashmap);
                base.reverseValueMappings();
            }
        }
    }
}
