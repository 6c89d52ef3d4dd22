/*
 * Converts the MQMD message context setting of an MQDestination to and from a property map, in
 * both directions. setObjectFromProperty takes the value found for the short name. It accepts
 * either an Integer or a keyword matched without regard to case, turns it into a context code of
 * 0, 1 or 2, and stores the code on the destination. setPropertyFromObject reads the code back and
 * writes the matching keyword under the long name. Both directions share the three keyword
 * constants, so the text accepted on input is the same text produced on output.
 */
namespace com.ibm.mq.jms.admin
{
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    public class APWMMC : AP
    {
        /// <summary>
        /// The static constructor writes this same text to trace when the class is initialised with
        /// tracing on.
        /// </summary>
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APWMMC.java";
        /// <summary>
        /// Key under which setPropertyFromObject stores the keyword; longName returns the same
        /// text.
        /// </summary>
        public const string LONGNAME = "MDMSGCTX";
        /// <summary>
        /// Key passed to AP.getProperty when reading. It is also the parameter name given to every
        /// BAOException raised by this class.
        /// </summary>
        public const string SHORTNAME = "MDCTX";
        /// <summary>
        /// DEFAULT pairs with code 0, SET_IDENTITY_CONTEXT with 1 and SET_ALL_CONTEXT with 2, and
        /// both conversion methods use these same pairs.
        /// </summary>
        public const string DEFAULT = "DEFAULT";
        public const string SET_IDENTITY_CONTEXT = "SET_IDENTITY_CONTEXT";
        public const string SET_ALL_CONTEXT = "SET_ALL_CONTEXT";

        [LineNumberTable(36), MethodImpl(MethodImplOptions.NoInlining)]
        public APWMMC()
        {
        }

        /// <summary>
        /// Applies the context setting from props to obj, which must be an MQDestination. A null
        /// lookup result leaves obj untouched and the method returns normally. An unknown keyword
        /// throws BAOException directly. The JMSException raised for a wrong obj type is caught
        /// below and replaced by a BAOException that carries the raw property value.
        /// </summary>
        [Throws("com.ibm.mq.jms.admin.BAOException"), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0x21, 0x67, 0xde, 140, 0x62, 0x86, 0x68, 0x6c, 0x85, 0x6c, 0x6d, 0x62, 0x62, 0x6d, 0x62, 0x62, 
            0x6d, 0x62, 130, 0x6d, 0x67, 0xb2, 0xe7, 0x45, 0x68, 0x6c, 0xa2, 0x7f, 1, 0x67, 0x6a, 0x6b, 
            0x67, 0xb3, 250, 0x4f, 0xe2, 0x35, 0x62, 0x67, 0xb2, 110, 0x67, 0xb3, 0x88, 0x67, 0x90
         }), Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
        public override void setObjectFromProperty(object obj, java.util.Map props)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APWMMC", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
            }
            // The lookup uses the short name. The result is handled either as an Integer or,
            // failing that, cast to string.
            object property = AP.getProperty("MDCTX", props);
            try
            {
                if (property != null)
                {
                    int context;
                    // An Integer is used as the context code directly, with no check that it is 0,
                    // 1 or 2; only the keyword path rejects unknown input.
                    if (property is java.lang.Integer)
                    {
                        context = ((java.lang.Integer) property).intValue();
                    }
                    else
                    {
                        // Uppercasing makes the match ignore case. For example,
                        // "set_identity_context" becomes SET_IDENTITY_CONTEXT and yields code 1.
                        string value = java.lang.String.instancehelper_toUpperCase((string) property);
                        if (java.lang.String.instancehelper_equals(value, DEFAULT))
                        {
                            context = 0;
                        }
                        else if (java.lang.String.instancehelper_equals(value, SET_IDENTITY_CONTEXT))
                        {
                            context = 1;
                        }
                        else if (java.lang.String.instancehelper_equals(value, SET_ALL_CONTEXT))
                        {
                            context = 2;
                        }
                        else
                        {
                            // Any text other than the three keywords stops here, before obj is
                            // inspected. The error names SHORTNAME and the uppercased text.
                            BAOException invalidValue = new BAOException(4, SHORTNAME, value);
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APWMMC", "setObjectFromProperty(Object,Hashtable)", invalidValue, 1);
                            }
                            throw invalidValue;
                        }
                    }
                    // Parsing comes before the type check, so a bad keyword is reported even when
                    // obj is also of the wrong type.
                    if (obj is com.ibm.mq.jms.MQDestination)
                    {
                        ((com.ibm.mq.jms.MQDestination) obj).setMQMDMessageContext(context);
                    }
                    else
                    {
                        // This JMSException does not leave the method as it is: the catch block
                        // below turns it into a BAOException.
                        string detail = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
                        string messageId = "JMSADM1016";
                        javax.jms.JMSException wrongType = new javax.jms.JMSException(ConfigEnvironment.getErrorMessage(messageId, detail), messageId);
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APWMMC", "setObjectFromProperty(Object,Hashtable)", wrongType, 3);
                        }
                        throw wrongType;
                    }
                }
            }
            catch (javax.jms.JMSException exception2)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APWMMC", "setObjectFromProperty(Object,Hashtable)", exception2);
                }
                // The replacement carries the original property object, not the uppercased text,
                // so the caller sees the Integer or their own spelling.
                BAOException exception = new BAOException(4, SHORTNAME, property);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APWMMC", "setObjectFromProperty(Object,Hashtable)", exception, 4);
                }
                throw exception;
            }
            // Reached only when the value was absent or was applied to the destination.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APWMMC", "setObjectFromProperty(Object,Hashtable)");
            }
        }

        /// <summary>
        /// Writes the destination's context code back into props as a keyword under LONGNAME. If
        /// obj is not an MQDestination, a JMSException goes straight to the caller; this direction
        /// has no conversion to BAOException.
        /// </summary>
        [ThrowsAttribute("javax.jms.JMSException"), Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V"), LineNumberTable(new byte[] { 
            0x73, 0x67, 0xde, 0x82, 0x68, 0x6c, 100, 0x66, 0x65, 100, 0x66, 0x62, 0x63, 0x66, 0xc2, 0x66, 
            0x66, 0x69, 0x6a, 0x67, 0xb2, 136, 0x83, 0x8d, 0x67, 0x92
         }), MethodImpl(MethodImplOptions.NoInlining)]
        public override void setPropertyFromObject(java.util.Map props, object obj)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APWMMC", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
            }
            // Stays null for any code outside 0 to 2, and then nothing is written.
            string contextName = null;
            if (!(obj is com.ibm.mq.jms.MQDestination))
            {
                string detail = "object is an unexpected type";
                string messageId = "JMSADM1016";
                javax.jms.JMSException wrongType = new javax.jms.JMSException(ConfigEnvironment.getErrorMessage(messageId, detail), messageId);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APWMMC", "setPropertyFromObject(Hashtable,Object)", wrongType);
                }
                throw wrongType;
            }
            // Example: a destination holding code 2 leaves props with MDMSGCTX mapped to
            // SET_ALL_CONTEXT.
            switch (((com.ibm.mq.jms.MQDestination) obj).getMQMDMessageContext())
            {
                case 0:
                    contextName = DEFAULT;
                    break;

                case 1:
                    contextName = SET_IDENTITY_CONTEXT;
                    break;

                case 2:
                    contextName = SET_ALL_CONTEXT;
                    break;
            }
            // For an unrecognised code, any MDMSGCTX entry already in props is left as it was
            // rather than removed.
            if (contextName != null)
            {
                props.put(LONGNAME, contextName);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APWMMC", "setPropertyFromObject(Hashtable,Object)");
            }
        }

        /// <summary>
        /// Returns the key used when writing. With tracing on, entry and the returned value are
        /// recorded.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 99, 0x67, 0x90, 0x67, 0x95 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override string longName()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APWMMC", "longName()");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APWMMC", "longName()", "MDMSGCTX");
            }
            return "MDMSGCTX";
        }

        /// <summary>
        /// Returns the key used for lookup and in error reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 160, 0x73, 0x67, 0x90, 0x67, 0x95 })]
        public override string shortName()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APWMMC", "shortName()");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APWMMC", "shortName()", "MDCTX");
            }
            return "MDCTX";
        }

        /// <summary>
        /// Runs once before the class is first used and, with tracing on, logs the identification
        /// string.
        /// </summary>
        [LineNumberTable(new byte[] { 0x9f, 0x85, 0xa5, 0x67, 0x9b })]
        static APWMMC()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APWMMC", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APWMMC.java");
            }
        }
    }
}
