/*
 * Defines validators nested in WMQDestination that check single property values and, for some, how
 * they fit with other properties held in a JmsPropertyContext. The validators whose constructors
 * appear here put the property's name into the inherited domainNames map under keys 1, 2 and 4,
 * then pick applicablePropertyName using the key passed in. That name is later used in error
 * messages. Each validate method converts the raw value where needed. It returns false for
 * unusable input, or throws a JMSException with code JMSCMQ0004 built by NLSServices when a number
 * is out of range. crossPropertyValidate, where present, reads the whole context and ties broker
 * version and CCSID to XMSC_WMQ_CONNECTION_MODE.
 */
using System;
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
using Object = System.Object;
using String = System.String;

namespace com.ibm.msg.client.wmq.common.@internal
{
    public partial class WMQDestination : WMQPropertyContext, Map, ProviderDestination
    {
        internal sealed partial class WMQBrokerDurSubQPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
        {
            /// <summary>
            /// Accepts a name only if it is non-null, matches WMQDestination.getValidNamePattern(),
            /// has at most 48 characters and begins with SYSTEM.JMS. or SYSTEM.BROKER. Every other
            /// input returns false rather than throwing. For example, SYSTEM.JMS.D.SUBS passes,
            /// MY.SUBS.QUEUE fails the prefix test even if it matches the pattern, and a
            /// 49-character name fails before the prefix is looked at.
            /// </summary>
            [LineNumberTable(new byte[] { 168, 18, 103, 222, 99, 103, 215, 162, 168, 127, 8, 103, 215, 162, 103, 127, 5, 103, 215, 130, 103, 215 }), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
            public override bool validate(object value, object context)
            {
                // Set on every branch except the single early return of true further down.
                bool result;
                // Tracing is only recorded when Trace.isOn is set and has no effect on the result;
                // the entry call logs both arguments.
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerDurSubQPropertyValidator", "validate(Object,Object)", new object[]
					{
						value,
						context
					});
                }
                // A null value is rejected before convertToString is ever called.
                if (value == null)
                {
                    if (Trace.isOn)
                    {
                        // The last argument to Trace.exit numbers the exit point, 1 to 4 in this
                        // method, so a trace shows which check decided the result.
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerDurSubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 1);
                    }
                    result = false;
                }
                else
                {
                    // The value is turned into a string by the inherited convertToString before
                    // any pattern or length check runs.
                    string text = this.convertToString(value);
                    // The string is wrapped as a CharSequence because the regex matcher takes that
                    // type.
                    CharSequence charSequence = CharSequence.Cast(text);
                    // matches() tests the whole string against the pattern, not a substring, so
                    // one character outside the pattern rejects the name.
                    if (!WMQDestination.getValidNamePattern().matcher(charSequence).matches())
                    {
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerDurSubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 2);
                        }
                        result = false;
                    }
                    else
                    {
                        string text2 = text;
                        // 48 is an inclusive bound: a name of exactly 48 characters still goes on
                        // to the prefix test.
                        if (text2.Length <= 48)
                        {
                            // Ordinal comparison is case-sensitive, so system.jms.x does not meet
                            // the prefix. SYSTEM.BROKER has no trailing dot, so a pattern-valid
                            // name such as SYSTEM.BROKERX also passes.
                            if (text2.StartsWith("SYSTEM.JMS.", StringComparison.Ordinal) || text2.StartsWith("SYSTEM.BROKER", StringComparison.Ordinal))
                            {
                                if (Trace.isOn)
                                {
                                    Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerDurSubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(true), 3);
                                }
                                // This is the only path that yields true, and it returns at once
                                // instead of going through result.
                                return true;
                            }
                        }
                        // Reached when the name is longer than 48 characters or starts with
                        // neither prefix.
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerDurSubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 4);
                        }
                        result = false;
                    }
                }
                return result;
            }
            /// <summary>
            /// Deserialization constructor; it only forwards to the base class and adds no state of
            /// its own.
            /// </summary>
            [HideFromJava]
            protected WMQBrokerDurSubQPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
        }
        /// <summary>
        /// Checks a publish queue name with the same pattern and 48-character limit as the durable
        /// subscription queue check, but with no required prefix.
        /// </summary>
        [SourceFile("WMQDestination.java"), Serializable(), InnerClass(null, Modifiers.Static), Modifiers(Modifiers.Super)]
        internal sealed class WMQBrokerPubQPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
        {
            private const long serialVersionUID = 4467837469835453836L;
            [LineNumberTable(new byte[] { 168, 71, 105, 119, 119, 119, 124 }), MethodImpl(MethodImplOptions.NoInlining)]
            public WMQBrokerPubQPropertyValidator(int i)
                : base(i)
            {
                // Keys 1, 2 and 4 each map to the name the property has under that key; the
                // constructor argument chooses one of them.
                this.domainNames.put(Integer.valueOf(1), "BROKERPUBQ");
                this.domainNames.put(Integer.valueOf(2), "BPUB");
                this.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_BROKER_PUBQ");
                // If i is not 1, 2 or 4, HashMap.get returns null and applicablePropertyName stays
                // null.
                this.applicablePropertyName = (string)this.domainNames.get(Integer.valueOf(i));
            }
            /// <summary>
            /// Returns true for any non-null value whose string form matches the valid name pattern
            /// and has at most 48 characters. For example, a 48-character valid name passes and a
            /// 49-character one returns false; no failure here throws.
            /// </summary>
            [LineNumberTable(new byte[] { 168, 79, 103, 190, 99, 103, 215, 162, 168, 127, 8, 103, 215, 162, 103, 109, 103, 215, 162, 103, 183 }), Throws(new string[] { "javax.jms.JMSException" }), MethodImpl(MethodImplOptions.NoInlining)]
            public override bool validate(object value, object context)
            {
                bool result;
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerPubQPropertyValidator", "validate(Object,Object)", new object[]
					{
						value,
						context
					});
                }
                if (value == null)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerPubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 1);
                    }
                    result = false;
                }
                else
                {
                    // Conversion happens only after the null check, so convertToString is not
                    // handed null on this path.
                    string text = this.convertToString(value);
                    CharSequence charSequence = CharSequence.Cast(text);
                    if (!WMQDestination.getValidNamePattern().matcher(charSequence).matches())
                    {
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerPubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 2);
                        }
                        result = false;
                    }
                    else
                    {
                        string text2 = text;
                        // The null test guards the Length read; for a non-null string only the
                        // length decides.
                        if (text2 == null || text2.Length > 48)
                        {
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerPubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 3);
                            }
                            result = false;
                        }
                        else
                        {
                            // Exit point 4 is the only successful outcome of this method.
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerPubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(true), 4);
                            }
                            result = true;
                        }
                    }
                }
                return result;
            }
            [HideFromJava]
            protected WMQBrokerPubQPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
        }
        /// <summary>
        /// Checks the queue manager name for the broker publish queue using the same rules as
        /// WMQBrokerPubQPropertyValidator; only the property names differ.
        /// </summary>
        [SourceFile("WMQDestination.java"), Serializable(), InnerClass(null, Modifiers.Static), Modifiers(Modifiers.Super)]
        internal sealed class WMQBrokerPubQQMgrPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
        {
            private const long serialVersionUID = -6450884337394891771L;
            [LineNumberTable(new byte[] { 168, 131, 105, 119, 119, 119, 124 }), MethodImpl(MethodImplOptions.NoInlining)]
            public WMQBrokerPubQQMgrPropertyValidator(int i)
                : base(i)
            {
                // Same key scheme as the publish queue validator: 1, 2 and 4 each hold this
                // property's name under that key.
                this.domainNames.put(Integer.valueOf(1), "BROKERPUBQMGR");
                this.domainNames.put(Integer.valueOf(2), "BPQM");
                this.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_BROKER_PUBQ_QMGR");
                // An unknown key leaves applicablePropertyName null, since HashMap.get returns
                // null for it.
                this.applicablePropertyName = (string)this.domainNames.get(Integer.valueOf(i));
            }
            /// <summary>
            /// Runs the same three checks as the publish queue validator, in this order: null
            /// fails, the string must match getValidNamePattern(), then it must be no longer than
            /// 48 characters.
            /// </summary>
            [LineNumberTable(new byte[] { 168, 139, 103, 222, 99, 103, 215, 162, 168, 127, 8, 103, 215, 162, 103, 109, 103, 215, 130, 103, 215 }), Throws(new string[] { "javax.jms.JMSException" }), MethodImpl(MethodImplOptions.NoInlining)]
            public override bool validate(object value, object context)
            {
                bool result;
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerPubQQMgrPropertyValidator", "validate(Object,Object)", new object[]
					{
						value,
						context
					});
                }
                if (value == null)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerPubQQMgrPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 1);
                    }
                    result = false;
                }
                else
                {
                    string text = this.convertToString(value);
                    CharSequence charSequence = CharSequence.Cast(text);
                    if (!WMQDestination.getValidNamePattern().matcher(charSequence).matches())
                    {
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerPubQQMgrPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 2);
                        }
                        result = false;
                    }
                    else
                    {
                        string text2 = text;
                        // Exit point 3 covers names that are too long; exit point 4 is the only
                        // true result.
                        if (text2 == null || text2.Length > 48)
                        {
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerPubQQMgrPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 3);
                            }
                            result = false;
                        }
                        else
                        {
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerPubQQMgrPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(true), 4);
                            }
                            result = true;
                        }
                    }
                }
                return result;
            }
            [HideFromJava]
            protected WMQBrokerPubQQMgrPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
        }
        /// <summary>
        /// Validates the broker version number, which may only be 0 or 1, and checks it against the
        /// connection mode.
        /// </summary>
        [SourceFile("WMQDestination.java"), Serializable(), InnerClass(null, Modifiers.Static), Modifiers(Modifiers.Super)]
        internal sealed class WMQBrokerVersionPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = 7965859765992626834L;
            [LineNumberTable(new byte[] { 168, 192, 105, 119, 119, 119, 124 }), MethodImpl(MethodImplOptions.NoInlining)]
            public WMQBrokerVersionPropertyValidator(int i)
                : base(i)
            {
                // The name stored under key 4 matches the property name that crossPropertyValidate
                // reads from the context.
                this.domainNames.put(Integer.valueOf(1), "BROKERVER");
                this.domainNames.put(Integer.valueOf(2), "BVER");
                this.domainNames.put(Integer.valueOf(4), "brokerVersion");
                this.applicablePropertyName = (string)this.domainNames.get(Integer.valueOf(i));
            }
            /// <summary>
            /// Turns the value into an Integer, keeping an Integer as it is or parsing its string
            /// form, then allows only 0 or 1. Any other integer throws a JMSException with code
            /// JMSCMQ0004 whose inserts name the property and the rejected value. For example, "2"
            /// parses to 2 and throws, while "1" returns true.
            /// </summary>
            [LineNumberTable(new byte[] { 168, 200, 103, 222, 104, 169, 104, 173, 107, 140, 178, 103, 215, 226, 69, 102, 114, 114, 145, 103, 209, 199, 103, 215 }), Throws(new string[] { "javax.jms.JMSException" }), MethodImpl(MethodImplOptions.NoInlining)]
            public override bool validate(object value, object context)
            {
                bool result;
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerVersionPropertyValidator", "validate(Object,Object)", new object[]
					{
						value,
						context
					});
                }
                // Anything other than an Integer, including a Long, goes through convertToString
                // first.
                if (!(value is Integer))
                {
                    value = this.convertToString(value);
                }
                bool flag = value is string;
                if (flag)
                {
                    // Integer.valueOf throws NumberFormatException for a non-numeric string. This
                    // method does not catch it, so it reaches the caller instead of producing
                    // false.
                    value = Integer.valueOf((string)value);
                }
                flag = (value is Integer);
                if (flag)
                {
                    int num = ((Integer)value).intValue();
                    // 0 and 1 both break out to the shared success exit; the default case is the
                    // only place this method throws.
                    switch (num)
                    {
                        case 0:
                            break;
                        case 1:
                            break;
                        default:
                            {
                                HashMap hashMap = new HashMap();
                                // The two insert keys fill the message text.
                                // applicablePropertyName is the name chosen in the constructor, so
                                // the message uses the naming of the key given there.
                                hashMap.put("XMSC_INSERT_PROPERTY", this.applicablePropertyName);
                                hashMap.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
                                JMSException ex = (JMSException)NLSServices.createException("JMSCMQ0004", hashMap);
                                if (Trace.isOn)
                                {
                                    Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerVersionPropertyValidator", "validate(Object,Object)", ex);
                                }
                                throw ex;
                            }
                    }
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerVersionPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(true), 1);
                    }
                    result = true;
                }
                else
                {
                    // Reached when the value is neither an Integer nor a string after conversion.
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerVersionPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 2);
                    }
                    result = false;
                }
                return result;
            }
            /// <summary>
            /// Pairs brokerVersion with XMSC_WMQ_CONNECTION_MODE, both read from the context.
            /// Version 0 needs mode 0 or 1, version 1 needs mode 2 or 4, and any other version
            /// passes. For example, version 1 with mode 1 returns false, while version 0 with mode
            /// 1 returns true.
            /// </summary>
            [LineNumberTable(new byte[] { 168, 253, 103, 250, 70, 103, 109, 155, 103, 215, 162, 103, 215, 162, 110, 156, 103, 215, 162, 103, 215, 194, 103, 215 }), Throws(new string[] { "javax.jms.JMSException" }), MethodImpl(MethodImplOptions.NoInlining)]
            public override bool crossPropertyValidate(object context)
            {
                bool result;
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerVersionPropertyValidator", "crossPropertyValidate(Object)", new object[]
					{
						context
					});
                }
                // The context must be a JmsPropertyContext; any other type makes this cast throw
                // InvalidCastException.
                JmsPropertyContext jmsPropertyContext = (JmsPropertyContext)context;
                if (jmsPropertyContext.getIntProperty("brokerVersion") == 0)
                {
                    if (jmsPropertyContext.getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 1 || jmsPropertyContext.getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 0)
                    {
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerVersionPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 1);
                        }
                        result = true;
                    }
                    else
                    {
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerVersionPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 2);
                        }
                        result = false;
                    }
                }
                else
                {
                    // Unlike the version 0 branch, this branch returns directly on both outcomes.
                    if (jmsPropertyContext.getIntProperty("brokerVersion") == 1)
                    {
                        if (jmsPropertyContext.getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 4 || jmsPropertyContext.getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 2)
                        {
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerVersionPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 3);
                            }
                            return true;
                        }
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerVersionPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 4);
                        }
                        return false;
                    }
                    else
                    {
                        // Versions other than 0 and 1 are not compared with the mode here; it is
                        // validate that limits the value to 0 or 1.
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerVersionPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 5);
                        }
                        result = true;
                    }
                }
                return result;
            }
            [HideFromJava]
            protected WMQBrokerVersionPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
        }
        /// <summary>
        /// Validator for the character set identifier, which must be a non-negative whole number
        /// and must be 1208 in connection modes 2 and 4.
        /// </summary>
        [SourceFile("WMQDestination.java"), Serializable(), InnerClass(null, Modifiers.Static), Modifiers(Modifiers.Super)]
        internal sealed class WMQCCSIDPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = -8899138887128414268L;
            /// <summary>
            /// Key 4 uses the same name as key 1.
            /// </summary>
            [LineNumberTable(new byte[] { 116, 105, 119, 119, 119, 124 }), MethodImpl(MethodImplOptions.NoInlining)]
            public WMQCCSIDPropertyValidator(int i)
                : base(i)
            {
                this.domainNames.put(Integer.valueOf(1), "CCSID");
                this.domainNames.put(Integer.valueOf(2), "CCS");
                this.domainNames.put(Integer.valueOf(4), "CCSID");
                this.applicablePropertyName = (string)this.domainNames.get(Integer.valueOf(i));
            }
            /// <summary>
            /// Keeps an Integer or Long as it is and parses anything else from its string form. A
            /// string that is not a valid int returns false through exit point 1 instead of
            /// throwing. The number must then be zero or more: 1208 and 0 return true, while -1
            /// throws a JMSException with code JMSCMQ0004 naming the property and the value.
            /// </summary>
            [LineNumberTable(new byte[] { 124, 103, 190, 118, 201, 139, 255, 0, 78, 226, 52, 97, 103, 242, 69, 103, 183, 226, 70, 147, 104, 108, 130, 236, 70, 100, 102, 114, 114, 114, 103, 211, 136, 103, 183, 156, 98, 103, 211, 103, 211, 200, 103, 183 }), Throws(new string[] { "javax.jms.JMSException" }), MethodImpl(MethodImplOptions.NoInlining)]
            public override bool validate(object value, object context)
            {
                bool result;
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "validate(Object,Object)", new object[]
					{
						value,
						context
					});
                }
                // Long and Integer skip conversion so they keep their numeric type.
                if (!(value is Long) && !(value is Integer))
                {
                    value = this.convertToString(value);
                }
                if (value is string)
                {
                    try
                    {
                        // Only int parsing is tried, so a numeric string beyond the int range,
                        // such as 3000000000, raises NumberFormatException and yields false.
                        value = Integer.valueOf((string)value);
                    }
                    catch (NumberFormatException ex)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "validate(Object,Object)", ex, 1);
                        }
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 1);
                        }
                        return false;
                    }
                }
                if (value is Integer || value is Long)
                {
                    try
                    {
                        // A Long is narrowed with intValue, which keeps only the low 32 bits. So
                        // 2147483648L becomes -2147483648 and is rejected as negative, while
                        // 4294968504L becomes 1208 and passes.
                        int num = (value is Long) ? ((Long)value).intValue() : ((Integer)value).intValue();
                        if (num < 0)
                        {
                            HashMap hashMap = new HashMap();
                            hashMap.put("XMSC_INSERT_PROPERTY", this.applicablePropertyName);
                            hashMap.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
                            JMSException exception = (JMSException)NLSServices.createException("JMSCMQ0004", hashMap);
                            if (Trace.isOn)
                            {
                                Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "validate(Object,Object)", exception, 1);
                            }
                            // This throw is caught by the catch just below, which traces it and
                            // sends it on.
                            throw exception;
                        }
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(true), 2);
                        }
                        return true;
                    }
                    catch (JMSException jmsException)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "validate(Object,Object)", jmsException, 2);
                        }
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "validate(Object,Object)", jmsException, 2);
                        }
                        // A bare throw sends the same exception on with its stack trace intact, so
                        // the caller still gets the JMSCMQ0004 exception.
                        throw;
                    }
                }
                // Reached only when the value is not an Integer, Long or string after conversion.
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 3);
                }
                result = false;
                return result;
            }
            /// <summary>
            /// In connection modes 2 and 4 only CCSID 1208 passes; in every other mode any CCSID is
            /// accepted. For example, 819 with mode 2 returns false, but 819 with mode 0 returns
            /// true.
            /// </summary>
            [LineNumberTable(new byte[] { 160, 144, 103, 186, 119, 114, 103, 183, 162, 103, 183 }), Throws(new string[] { "javax.jms.JMSException" }), MethodImpl(MethodImplOptions.NoInlining)]
            public override bool crossPropertyValidate(object context)
            {
                bool result;
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "crossPropertyValidate(Object)", new object[]
					{
						context
					});
                }
                // Both properties come from the context, not from a value passed in, so the result
                // reflects whatever CCSID and connection mode the context holds at that moment.
                if (((JmsPropertyContext)context).getIntProperty("CCSID") != 1208 && (((JmsPropertyContext)context).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 2 || ((JmsPropertyContext)context).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 4))
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
                    }
                    result = false;
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQCCSIDPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
                    }
                    result = true;
                }
                return result;
            }
            [HideFromJava]
            protected WMQCCSIDPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
        }
        [SourceFile("WMQDestination.java"), Serializable(), InnerClass(null, Modifiers.Static), Modifiers(Modifiers.Super)]
        internal sealed partial class WMQConnectionTypeNamePropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
        {
            /// <summary>
            /// Serialization version identifier for this validator; the publish queue, queue
            /// manager, broker version and CCSID validators each declare their own distinct value.
            /// </summary>
            private const long serialVersionUID = 4057776201748947687L;
        }
    }
}
