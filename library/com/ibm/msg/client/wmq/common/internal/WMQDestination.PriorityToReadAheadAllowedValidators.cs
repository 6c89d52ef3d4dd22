/*
 * Validates proposed values for four WMQDestination properties: priority, asynchronous put, queue
 * manager name and read-ahead. Every constructor stores the property's name for domains 1, 2 and 4
 * in domainNames and keeps its own domain's name as applicablePropertyName. The three enumerated
 * validators also store one keyword-to-integer table under domains 1 and 2 before calling
 * reverseValueMappings. Their validate turns the input into an integer, by table lookup in domains
 * 1 and 2 or by decimal parsing otherwise, and then range-checks it. Unreadable text returns
 * false, while a readable number outside the allowed set throws a JMSException built from message
 * JMSCMQ0004.
 */
namespace com.ibm.msg.client.wmq.common.@internal
{
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    using IKVM.Attributes;

    using com.ibm.msg.client.commonservices.nls;
    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.msg.client.jms;
    using com.ibm.msg.client.provider;

    using javax.jms;

    using java.lang;
    using java.util;
    using java.util.regex;


    public partial class WMQDestination : WMQPropertyContext, ProviderDestination
    {
        internal sealed partial class WMQPriorityPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Records the priority property's name for each of domains 1, 2 and 4, and keeps the
            /// one for the domain passed in; that name is what the out-of-range exception reports.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQPriorityPropertyValidator(int domain)
                : base(domain)
            {
                this.domainNames.put(Integer.valueOf(1), "PRIORITY");
                this.domainNames.put(Integer.valueOf(2), "PRI");
                this.domainNames.put(Integer.valueOf(4), "priority");
                this.applicablePropertyName = (string)this.domainNames.get(Integer.valueOf(domain));
                // APP and QDEF map to -2 and -1, and the digit strings "0" to "9" map to 0 to 9;
                // the table also holds Integer keys 0 to 9 that map to themselves.
                WMQStandardValidators.CaseInsentiveHashmap valueMappings = new WMQStandardValidators.CaseInsentiveHashmap();
                valueMappings.put("APP", Integer.valueOf(-2));
                valueMappings.put("QDEF", Integer.valueOf(-1));
                valueMappings.put("0", Integer.valueOf(0));
                valueMappings.put("1", Integer.valueOf(1));
                valueMappings.put("2", Integer.valueOf(2));
                valueMappings.put("3", Integer.valueOf(3));
                valueMappings.put("4", Integer.valueOf(4));
                valueMappings.put("5", Integer.valueOf(5));
                valueMappings.put("6", Integer.valueOf(6));
                valueMappings.put("7", Integer.valueOf(7));
                valueMappings.put("8", Integer.valueOf(8));
                valueMappings.put("9", Integer.valueOf(9));
                valueMappings.put(Integer.valueOf(0), Integer.valueOf(0));
                valueMappings.put(Integer.valueOf(1), Integer.valueOf(1));
                valueMappings.put(Integer.valueOf(2), Integer.valueOf(2));
                valueMappings.put(Integer.valueOf(3), Integer.valueOf(3));
                valueMappings.put(Integer.valueOf(4), Integer.valueOf(4));
                valueMappings.put(Integer.valueOf(5), Integer.valueOf(5));
                valueMappings.put(Integer.valueOf(6), Integer.valueOf(6));
                valueMappings.put(Integer.valueOf(7), Integer.valueOf(7));
                valueMappings.put(Integer.valueOf(8), Integer.valueOf(8));
                valueMappings.put(Integer.valueOf(9), Integer.valueOf(9));
                // One table instance is registered for both domains 1 and 2, so validate's lookup
                // under key 1 serves both.
                this.valueToCanMappings.put(Integer.valueOf(1), valueMappings);
                this.valueToCanMappings.put(Integer.valueOf(2), valueMappings);
                // Runs last, once valueToCanMappings already holds the tables for domains 1 and 2.
                this.reverseValueMappings();
            }

            /// <summary>
            /// Returns true for an accepted priority, returns false for input that cannot be read
            /// as one, and throws for a readable number out of range. Examples in domain 1: "QDEF"
            /// maps to -1 and passes, "12" is not a table key and returns false, and Integer 12
            /// skips the table and throws JMSCMQ0004.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Throws(new string[] { "javax.jms.JMSException" })]
            public override bool validate(object value, object context)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQPriorityPropertyValidator", "validate(Object,Object)", new object[2] {value, context});
                }
                // Integer and Long inputs bypass string conversion and the keyword table, so in
                // domains 1 and 2 a number is range-checked directly rather than looked up.
                int isNumber = ((value is Integer || value is Long) ? 1 : 0);
                if (isNumber == 0)
                {
                    value = this.convertToString(value);
                }
                // Only a string takes the domain-specific conversion below; anything else left by
                // convertToString falls through to the final false.
                if (value is string)
                {
                    // Domains 1 and 2 accept only the table's keys, so "APP" and "7" are read here
                    // but "10" or "-2" as text are not.
                    if (this.mapperDomain == 1 || this.mapperDomain == 2)
                    {
                        HashMap mappings = (HashMap)this.valueToCanMappings.get(Integer.valueOf(1));
                        if (mappings.containsKey(value))
                        {
                            value = (Integer)mappings.get(value);
                        }
                        else
                        {
                            if (Trace.isOn)
                            {
                                // The trailing number tells trace output which exit point
                                // returned.
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPriorityPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 1);
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // Any other domain parses decimal text, so "-2" parses and is later
                        // accepted, while keywords such as "QDEF" fail to parse and return false.
                        try
                        {
                            value = Integer.valueOf((string)value);
                        }
                        catch (NumberFormatException nfe)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQPriorityPropertyValidator", "validate(Object,Object)", nfe);
                            }
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPriorityPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 2);
                            }
                            return false;
                        }
                    }
                }
                // After conversion, value is an Integer here unless a Long was passed in
                // unchanged.
                if (value is Integer || value is Long)
                {
                    int intValue;
                    // intValue keeps only the low 32 bits of a Long, and the range check below
                    // applies to that result.
                    if (value is Long)
                    {
                        intValue = ((Long)value).intValue();
                    }
                    else
                    {
                        intValue = ((Integer)value).intValue();
                    }
                    // The accepted set is -2, -1 and 0 through 9, which are exactly the values the
                    // keyword table produces.
                    if (intValue == -2 || intValue == -1 || (intValue >= 0 && intValue <= 9))
                    {
                        if (Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPriorityPropertyValidator", "validate(Object,Object)", Boolean.valueOf(true), 3);
                        }
                        return true;
                    }
                    // Unlike unreadable text, an out-of-range number throws; the inserts give the
                    // NLS message this domain's property name and the rejected value.
                    HashMap inserts = new HashMap();
                    inserts.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
                    inserts.put("XMSC_INSERT_VALUE", String.valueOf(intValue));
                    JMSException je = (JMSException)NLSServices.createException("JMSCMQ0004", inserts);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQPriorityPropertyValidator", "validate(Object,Object)", je);
                    }
                    throw je;
                }
                // Reached only when the value is neither a string after conversion nor an Integer
                // or Long.
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPriorityPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 4);
                }
                return false;
            }

            /// <summary>
            /// Serialization constructor; it only passes the stored state to the base class.
            /// </summary>
            [HideFromJava]
            protected WMQPriorityPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
        }

        /// <summary>
        /// Validates the PUTASYNCALLOWED / PAALD / putAsyncAllowed property, accepting the integers
        /// -1, 0 and 1.
        /// </summary>
        [global::System.Serializable]
        [Modifiers(Modifiers.Super)]
        [SourceFile("WMQDestination.java")]
        [InnerClass(null, Modifiers.Static)]
        internal sealed class WMQPutAsyncAllowedPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = -4617294089836628163L;

            /// <summary>
            /// Follows the same steps as the priority constructor: names per domain, then one
            /// keyword table shared by domains 1 and 2, then reverseValueMappings.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQPutAsyncAllowedPropertyValidator(int domain)
                : base(domain)
            {
                this.domainNames.put(Integer.valueOf(1), "PUTASYNCALLOWED");
                this.domainNames.put(Integer.valueOf(2), "PAALD");
                this.domainNames.put(Integer.valueOf(4), "putAsyncAllowed");
                this.applicablePropertyName = (string)this.domainNames.get(Integer.valueOf(domain));
                // YES maps to 1 and NO maps to 0, while AS_DEST, AS_Q_DEF and AS_TOPIC_DEF all map
                // to -1, so those three cannot be told apart once converted.
                WMQStandardValidators.CaseInsentiveHashmap valueMappings = new WMQStandardValidators.CaseInsentiveHashmap();
                valueMappings.put("YES", Integer.valueOf(1));
                valueMappings.put("NO", Integer.valueOf(0));
                valueMappings.put("AS_DEST", Integer.valueOf(-1));
                valueMappings.put("AS_Q_DEF", Integer.valueOf(-1));
                valueMappings.put("AS_TOPIC_DEF", Integer.valueOf(-1));
                this.valueToCanMappings.put(Integer.valueOf(1), valueMappings);
                this.valueToCanMappings.put(Integer.valueOf(2), valueMappings);
                this.reverseValueMappings();
            }

            /// <summary>
            /// In domain 2, "NO" maps to 0 and passes, and "TRUE" is not a key and returns false.
            /// In domain 4, the text "1" parses to 1 and passes, but "YES" fails to parse and
            /// returns false. Integer 2 throws JMSCMQ0004 in any domain.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Throws(new string[] { "javax.jms.JMSException" })]
            public override bool validate(object value, object context)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQPutAsyncAllowedPropertyValidator", "validate(Object,Object)", new object[2] {value, context});
                }
                // Numbers skip the keyword table entirely and go straight to the range check.
                int isNumber = ((value is Integer || value is Long) ? 1 : 0);
                if (isNumber == 0)
                {
                    value = this.convertToString(value);
                }
                if (value is string)
                {
                    // Keyword lookup for domains 1 and 2; the table under key 1 is the same object
                    // that is registered under key 2.
                    if (this.mapperDomain == 1 || this.mapperDomain == 2)
                    {
                        HashMap mappings = (HashMap)this.valueToCanMappings.get(Integer.valueOf(1));
                        if (mappings.containsKey(value))
                        {
                            value = (Integer)mappings.get(value);
                        }
                        else
                        {
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPutAsyncAllowedPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 1);
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // Other domains accept only decimal text; a parse failure is reported as
                        // false, not as an exception.
                        try
                        {
                            value = Integer.valueOf((string)value);
                        }
                        catch (NumberFormatException nfe)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQPutAsyncAllowedPropertyValidator", "validate(Object,Object)", nfe);
                            }
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPutAsyncAllowedPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 2);
                            }
                            return false;
                        }
                    }
                }
                if (value is Integer || value is Long)
                {
                    int intValue;
                    // A Long is narrowed to its low 32 bits before the switch.
                    if (value is Long)
                    {
                        intValue = ((Long)value).intValue();
                    }
                    else
                    {
                        intValue = ((Integer)value).intValue();
                    }
                    // -1, 0 and 1 are exactly the values the keyword table yields; any other
                    // number is rejected with an exception naming the property and value.
                    switch (intValue)
                    {
                        case -1:
                        case 0:
                        case 1:
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPutAsyncAllowedPropertyValidator", "validate(Object,Object)", Boolean.valueOf(true), 3);
                            }
                            return true;
                        default:
                        {
                            HashMap inserts = new HashMap();
                            inserts.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
                            inserts.put("XMSC_INSERT_VALUE", String.valueOf(intValue));
                            JMSException je = (JMSException)NLSServices.createException("JMSCMQ0004", inserts);
                            if (Trace.isOn)
                            {
                                Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQPutAsyncAllowedPropertyValidator", "validate(Object,Object)", je);
                            }
                            throw je;
                        }
                    }
                }
                // Reached only when the value is neither a string after conversion nor an Integer
                // or Long.
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPutAsyncAllowedPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 4);
                }
                return false;
            }

            /// <summary>
            /// Serialization constructor; it only passes the stored state to the base class.
            /// </summary>
            [HideFromJava]
            protected WMQPutAsyncAllowedPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
        }

        /// <summary>
        /// Validates the queue manager name by length and pattern only. It keeps no keyword table,
        /// so its constructor never calls reverseValueMappings.
        /// </summary>
        [global::System.Serializable]
        [Modifiers(Modifiers.Super)]
        [SourceFile("WMQDestination.java")]
        [InnerClass(null, Modifiers.Static)]
        internal sealed class WMQQueueManagerNamePropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = -6200113082501515211L;

            /// <summary>
            /// Only the per-domain property names are set; there is nothing to map.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQQueueManagerNamePropertyValidator(int domain)
                : base(domain)
            {
                this.domainNames.put(Integer.valueOf(1), "QMANAGER");
                this.domainNames.put(Integer.valueOf(2), "QMGR");
                this.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_QUEUE_MANAGER");
                this.applicablePropertyName = (string)this.domainNames.get(Integer.valueOf(domain));
            }

            /// <summary>
            /// A 49-character name returns false before the pattern is consulted. A name of at most
            /// 48 characters is accepted only if the whole string matches getValidNamePattern.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Throws(new string[] { "javax.jms.JMSException" })]
            public override bool validate(object value, object context)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQQueueManagerNamePropertyValidator", "validate(Object,Object)", new object[2] {value, context});
                }
                string text = this.convertToString(value);
                // 48 characters is the longest name accepted; a null result from convertToString
                // is rejected here as well.
                if (text == null || text.Length > 48)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQQueueManagerNamePropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 1);
                    }
                    return false;
                }
                // Matcher.matches requires the pattern to cover the entire name, not just a
                // prefix, so one bad trailing character fails the check.
                Pattern namePattern = WMQDestination.getValidNamePattern();
                string name = (string)value;
                CharSequence nameSequence = (CharSequence)name;
                if (!namePattern.matcher(nameSequence).matches())
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQQueueManagerNamePropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 2);
                    }
                    return false;
                }
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQQueueManagerNamePropertyValidator", "validate(Object,Object)", Boolean.valueOf(true), 3);
                }
                return true;
            }

            [HideFromJava]
            protected WMQQueueManagerNamePropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
        }

        /// <summary>
        /// Validates the read-ahead property with the same keywords and accepted integers as the
        /// asynchronous put validator, and adds a check against XMSC_WMQ_CONNECTION_MODE.
        /// </summary>
        [global::System.Serializable]
        [Modifiers(Modifiers.Super)]
        [SourceFile("WMQDestination.java")]
        [InnerClass(null, Modifiers.Static)]
        internal sealed class WMQReadAheadAllowedPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = 2594030826556403515L;

            /// <summary>
            /// Records the names READAHEADALLOWED, RAALD and readAheadAllowed for domains 1, 2 and
            /// 4, then builds the keyword table shared by domains 1 and 2.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WMQReadAheadAllowedPropertyValidator(int domain)
                : base(domain)
            {
                this.domainNames.put(Integer.valueOf(1), "READAHEADALLOWED");
                this.domainNames.put(Integer.valueOf(2), "RAALD");
                this.domainNames.put(Integer.valueOf(4), "readAheadAllowed");
                this.applicablePropertyName = (string)this.domainNames.get(Integer.valueOf(domain));
                // This keyword table is the same as the asynchronous put one: YES is 1, NO is 0,
                // and the three AS_ keywords are -1.
                WMQStandardValidators.CaseInsentiveHashmap valueMappings = new WMQStandardValidators.CaseInsentiveHashmap();
                valueMappings.put("YES", Integer.valueOf(1));
                valueMappings.put("NO", Integer.valueOf(0));
                valueMappings.put("AS_DEST", Integer.valueOf(-1));
                valueMappings.put("AS_Q_DEF", Integer.valueOf(-1));
                valueMappings.put("AS_TOPIC_DEF", Integer.valueOf(-1));
                this.valueToCanMappings.put(Integer.valueOf(1), valueMappings);
                this.valueToCanMappings.put(Integer.valueOf(2), valueMappings);
                this.reverseValueMappings();
            }

            /// <summary>
            /// In domain 1, "AS_DEST" maps to -1 and passes, and "MAYBE" returns false. In domain
            /// 4, "0" parses and passes. Long 5 narrows to 5 and throws JMSCMQ0004.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Throws(new string[] { "javax.jms.JMSException" })]
            public override bool validate(object value, object context)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadAllowedPropertyValidator", "validate(Object,Object)", new object[2] {value, context});
                }
                // Integer and Long inputs skip string conversion and the keyword table.
                int isNumber = ((value is Integer || value is Long) ? 1 : 0);
                if (isNumber == 0)
                {
                    value = this.convertToString(value);
                }
                if (value is string)
                {
                    // Keyword lookup for domains 1 and 2; unknown text returns false rather than
                    // throwing.
                    if (this.mapperDomain == 1 || this.mapperDomain == 2)
                    {
                        HashMap mappings = (HashMap)this.valueToCanMappings.get(Integer.valueOf(1));
                        if (mappings.containsKey(value))
                        {
                            value = (Integer)mappings.get(value);
                        }
                        else
                        {
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadAllowedPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 1);
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // Other domains accept only decimal text; non-numeric text returns false.
                        try
                        {
                            value = Integer.valueOf((string)value);
                        }
                        catch (NumberFormatException nfe)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadAllowedPropertyValidator", "validate(Object,Object)", nfe);
                            }
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadAllowedPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 2);
                            }
                            return false;
                        }
                    }
                }
                if (value is Integer || value is Long)
                {
                    int intValue;
                    // A Long is narrowed to its low 32 bits before the switch.
                    if (value is Long)
                    {
                        intValue = ((Long)value).intValue();
                    }
                    else
                    {
                        intValue = ((Integer)value).intValue();
                    }
                    // Only -1, 0 and 1 pass; any other readable number throws with this domain's
                    // property name.
                    switch (intValue)
                    {
                        case -1:
                        case 0:
                        case 1:
                            if (Trace.isOn)
                            {
                                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadAllowedPropertyValidator", "validate(Object,Object)", Boolean.valueOf(true), 3);
                            }
                            return true;
                        default:
                        {
                            HashMap inserts = new HashMap();
                            inserts.put("XMSC_INSERT_PROPERTY", applicablePropertyName);
                            inserts.put("XMSC_INSERT_VALUE", String.valueOf(intValue));
                            JMSException je = (JMSException)NLSServices.createException("JMSCMQ0004", inserts);
                            if (Trace.isOn)
                            {
                                Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadAllowedPropertyValidator", "validate(Object,Object)", je);
                            }
                            throw je;
                        }
                    }
                }
                // Reached only when the value is neither a string after conversion nor an Integer
                // or Long.
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadAllowedPropertyValidator", "validate(Object,Object)", Boolean.valueOf(false), 4);
                }
                return false;
            }

            /// <summary>
            /// Checks readAheadAllowed against XMSC_WMQ_CONNECTION_MODE, both read from the same
            /// context. That context must be a JmsPropertyContext, or the cast fails before any
            /// check.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Throws(new string[] { "javax.jms.JMSException" })]
            public override bool crossPropertyValidate(object context)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadAllowedPropertyValidator", "crossPropertyValidate(Object)", new object[1] {context});
                }
                // Rejects a readAheadAllowed other than -1 or 0 when the connection mode is 0. For
                // example, readAheadAllowed 1 with mode 0 returns false, while readAheadAllowed 1
                // with mode 1, or readAheadAllowed -1 with mode 0, returns true.
                if (((JmsPropertyContext)context).getIntProperty("readAheadAllowed") != -1 && ((JmsPropertyContext)context).getIntProperty("readAheadAllowed") != 0 && ((JmsPropertyContext)context).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 0)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadAllowedPropertyValidator", "crossPropertyValidate(Object)", Boolean.valueOf(false), 1);
                    }
                    return false;
                }
                // Every other combination of the two properties passes this check.
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQReadAheadAllowedPropertyValidator", "crossPropertyValidate(Object)", Boolean.valueOf(true), 2);
                }
                return true;
            }

            /// <summary>
            /// Serialization constructor; it only passes the stored state to the base class.
            /// </summary>
            [HideFromJava]
            protected WMQReadAheadAllowedPropertyValidator(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
        }
    }
}
