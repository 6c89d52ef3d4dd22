/*
 * Converts the MQMD read flag of an MQDestination to and from a YES/NO property.
 * setObjectFromProperty takes the text found for the short name and matches it against the
 * inherited YES and NO constants without regard to case. It then calls setMQMDReadEnabled with the
 * result. setPropertyFromObject reads getMQMDReadEnabled and stores YES or NO under the long name.
 * Both methods reject any obj that is not an MQDestination, though only the reading direction
 * wraps that rejection in BAOException.
 */
namespace com.ibm.mq.jms.admin
{
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    public class APWMRE : AP
    {
        /// <summary>
        /// The static constructor sends this same text to trace at class initialisation when
        /// tracing is on.
        /// </summary>
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APWMRE.java";
        /// <summary>
        /// Key written by setPropertyFromObject and returned by longName.
        /// </summary>
        public const string LONGNAME = "MDREAD";
        /// <summary>
        /// Key used for the lookup in setObjectFromProperty and named in every BAOException raised
        /// here.
        /// </summary>
        public const string SHORTNAME = "MDR";

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(34)]
        public APWMRE()
        {
        }

        /// <summary>
        /// Runs once before the class is first used and logs the identification string only if
        /// tracing is on.
        /// </summary>
        [LineNumberTable(new byte[] { 
            0x9f, 0x85, 0x65, 0x67, 0x9b
         })]
        static APWMRE()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APWMRE", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APWMRE.java");
            }
        }

        /// <summary>
        /// Returns the key used when writing, tracing the returned value when tracing is on.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 80, 0x67, 0x90, 0x67, 0x95 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override string longName()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APWMRE", "longName()");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APWMRE", "longName()", "MDREAD");
            }
            return "MDREAD";
        }

        /// <summary>
        /// Returns the key used for lookup and in error reports.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 0x60, 0x67, 0x90, 0x67, 0x95 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override string shortName()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APWMRE", "shortName()");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APWMRE", "shortName()", "MDR");
            }
            return "MDR";
        }

        /// <summary>
        /// Applies the read flag from props to obj. A null lookup result makes the call a no-op.
        /// The value is cast to string, so unlike the context setter no Integer form is handled. It
        /// is uppercased and must then equal YES or NO. Errors found inside the try block reach the
        /// caller as BAOException.
        /// </summary>
        [SignatureAttribute("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V"), MethodImpl(MethodImplOptions.NoInlining), Throws("com.ibm.mq.jms.admin.BAOException"), LineNumberTable(new byte[] { 
            0x1a, 0x67, 0xde, 0x91, 0x62, 0x86, 0x67, 0x6d, 0x62, 0x62, 0x6d, 0x62, 130, 0x6d, 0x67, 0xb2, 
            0xc7, 0x68, 0x6c, 0xa2, 0x7f, 2, 0x67, 0x6b, 0x6b, 0x67, 0xb3, 250, 0x4f, 0xe2, 0x35, 0x62, 
            0x67, 0xb2, 110, 0x67, 0xb3, 0x88, 0x67, 0x90
         })]
        public override void setObjectFromProperty(object obj, java.util.Map props)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APWMRE", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
            }
            string property = (string) AP.getProperty("MDR", props);
            try
            {
                if (property != null)
                {
                    // Uppercasing lets "yes" or "Yes" match YES. That gives enabled = 1 and then
                    // setMQMDReadEnabled(true).
                    string value = java.lang.String.instancehelper_toUpperCase(property);
                    // Held as an int and turned into a boolean with enabled != 0 when applied.
                    int enabled;
                    if (java.lang.String.instancehelper_equals(value, YES))
                    {
                        enabled = 1;
                    }
                    else if (java.lang.String.instancehelper_equals(value, NO))
                    {
                        enabled = 0;
                    }
                    else
                    {
                        // Any text other than the two keywords stops here, before obj is
                        // inspected.
                        BAOException exception2 = new BAOException(4, SHORTNAME, value);
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APWMRE", "setObjectFromProperty(Object,Hashtable)", exception2, 1);
                        }
                        throw exception2;
                    }
                    // The type check follows parsing, so a bad keyword is reported first even when
                    // obj is also of the wrong type.
                    if (obj is com.ibm.mq.jms.MQDestination)
                    {
                        ((com.ibm.mq.jms.MQDestination) obj).setMQMDReadEnabled(enabled != 0);
                    }
                    else
                    {
                        // Caught by the handler below and rethrown to the caller as a
                        // BAOException.
                        string detail = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
                        string messageId = "JMSADM1016";
                        javax.jms.JMSException wrongType = new javax.jms.JMSException(ConfigEnvironment.getErrorMessage(messageId, detail), messageId);
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APWMRE", "setObjectFromProperty(Object,Hashtable)", wrongType, 3);
                        }
                        throw wrongType;
                    }
                }
            }
            catch (javax.jms.JMSException exception)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APWMRE", "setObjectFromProperty(Object,Hashtable)", exception);
                }
                // Built from the original property text rather than the uppercased copy, so the
                // error shows the caller's spelling.
                BAOException exception4 = new BAOException(4, SHORTNAME, property);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APWMRE", "setObjectFromProperty(Object,Hashtable)", exception4, 4);
                }
                throw exception4;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APWMRE", "setObjectFromProperty(Object,Hashtable)");
            }
        }

        /// <summary>
        /// Stores YES or NO under LONGNAME from getMQMDReadEnabled. For every MQDestination the key
        /// is written, replacing any earlier value in props.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0x65, 0x67, 0xfe, 0x46, 0x68, 0x8c, 0x63, 0x66, 0x82, 0x86, 0xa2, 0x66, 0x66, 0x69, 0x6a, 0x67, 
            0xb2, 136, 0x6d, 0x67, 0x92
         }), ThrowsAttribute("javax.jms.JMSException"), Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
        public override void setPropertyFromObject(java.util.Map props, object obj)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APWMRE", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
            }
            if (obj is com.ibm.mq.jms.MQDestination)
            {
                string value = ((com.ibm.mq.jms.MQDestination) obj).getMQMDReadEnabled() ? YES : NO;
                props.put(LONGNAME, value);
            }
            else
            {
                // Any other obj gets a JMSException thrown straight to the caller; this method has
                // no conversion to BAOException.
                string detail = "object is an unexpected type";
                string messageId = "JMSADM1016";
                javax.jms.JMSException wrongType = new javax.jms.JMSException(ConfigEnvironment.getErrorMessage(messageId, detail), messageId);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APWMRE", "setPropertyFromObject(Hashtable,Object)", wrongType);
                }
                throw wrongType;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APWMRE", "setPropertyFromObject(Hashtable,Object)");
            }
        }
    }
}
