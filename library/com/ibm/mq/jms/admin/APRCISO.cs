/*
 * Converts the receive-isolation setting between an administration property map and an
 * MQConnectionFactory, in both directions. To apply a setting, setObjectFromProperty fetches the
 * entry keyed by SHORTNAME and turns it into an int through objToInt. objToInt passes an Integer
 * through as is and sends a String to stringToVal; the int then goes to setReceiveIsolation. To
 * read a setting back, setPropertyFromObject takes getReceiveIsolation, turns it into a name
 * through valToString and stores it under LONGNAME, so reading and writing use different keys. Any
 * object other than an MQConnectionFactory is rejected with a JMSException carrying reason code
 * JMSADM1016. Every method is wrapped in entry, exit and throwing trace calls that run only while
 * Trace.isOn.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 109, 414, 1591, 3021
namespace com.ibm.mq.jms.admin
{
    /// <summary>
    /// Handler for a single setting: it carries the setting's long and short names and the three
    /// value words that can be given in text form, and the longName and shortName overrides hand
    /// these names back to callers.
    /// </summary>
    public class APRCISO : global::com.ibm.mq.jms.admin.AP
    {
        internal new const global::System.String copyright_notice = "Licensed Materials - Property of Example Corp. (c) Copyright Example Corp. 2008, 2011 All Rights Reserved.";

        /// <summary>
        /// Marked new to hide the base member of the same name; the static constructor writes this
        /// same literal text to trace.
        /// </summary>
        private new const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRCISO.java";

        /// <summary>
        /// Key that setPropertyFromObject writes to; setObjectFromProperty reads by SHORTNAME
        /// instead.
        /// </summary>
        public const global::System.String LONGNAME = "RECEIVEISOLATION";
        /// <summary>
        /// Key read by setObjectFromProperty, and the property name placed in every BAOException
        /// this class raises.
        /// </summary>
        public const global::System.String SHORTNAME = "RCVISOL";
        public const global::System.String RCVISOL_COMMITTED = "COMMITTED";
        public const global::System.String RCVISOL_UNCOMMITTED = "UNCOMMITTED";
        /// <summary>
        /// stringToVal maps DEFAULT to 0, the same number as COMMITTED, and valToString turns 0
        /// into COMMITTED. A factory set with "DEFAULT" is therefore written back as "COMMITTED".
        /// </summary>
        public const global::System.String RCVISOL_DEFAULT = "DEFAULT";
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(56)]
        public APRCISO()
        {
        }
        
        /// <summary>
        /// Turns a stored property value into the int setting. An Integer is returned with no range
        /// check here, so 7 comes back as 7. A String is resolved by name, and any other type is
        /// refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new global::System.String[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            160, 175, 103, 249, 69, 104, 140, 101, 104, 103,
            135, 162, 102, 102, 104, 105, 103, 145, 168, 103,
            149, 199, 103, 143, 227, 61, 162
        })]
        public new static int objToInt(object value)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APRCISO", "objToInt(Object)", new object[]
                {
                    value
                });
            }
            // The try exists only so the finally block can record the trace; exceptions leave this
            // method unchanged.
            try
            {
                int num2;
                if (value is global::java.lang.Integer)
                {
                    // Integer values bypass name matching entirely, so both the text "UNCOMMITTED"
                    // and the Integer 1 yield 1.
                    num2 = ((global::java.lang.Integer)value).intValue();
                }
                else if (value is global::System.String)
                {
                    global::System.String s = (global::System.String)value;
                    // A BAOException for an unknown name comes from stringToVal and is not caught
                    // here. For example, "uncommitted" yields 1.
                    num2 = global::com.ibm.mq.jms.admin.APRCISO.stringToVal(s);
                }
                else
                {
                    // A null value also ends up here, because it is neither an Integer nor a
                    // String.
                    string text = "value supplied as an unexpected object type";
                    global::System.String reasonCode = "JMSADM1016";
                    // The reason code and detail text are passed to getErrorMessage, and its
                    // result becomes the exception message; the same code is also set on the
                    // exception.
                    string runtimeError = ConfigEnvironment.getErrorMessage(reasonCode, text);
                    global::javax.jms.JMSException ex = new global::javax.jms.JMSException(runtimeError, reasonCode);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APRCISO", "objToInt(Object)", ex);
                    }
                    throw ex;
                }
                int result = num2;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APRCISO", "objToInt(Object)", global::java.lang.Integer.valueOf(result));
                }
                return result;
            }
            finally
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock("com.ibm.mq.jms.admin.APRCISO", "objToInt(Object)");
                }
            }
        }
        
        /// <summary>
        /// Reverse of stringToVal for output: 0 gives "COMMITTED", 1 gives "UNCOMMITTED", and any
        /// other number, such as 2 or -1, throws a JMSException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new global::System.String[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            161, 16, 103, 254, 69, 99, 102, 101, 100, 102,
            101, 99, 102, 162, 123, 102, 104, 105, 103, 145,
            168, 103, 144
        })]
        public new static global::System.String valToString(int i)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APRCISO", "valToString(int)", new object[]
                {
                    global::java.lang.Integer.valueOf(i)
                });
            }
            global::System.String result;
            if (i == 0)
            {
                result = global::com.ibm.mq.jms.admin.APRCISO.RCVISOL_COMMITTED;
            }
            else if (i == 1)
            {
                result = global::com.ibm.mq.jms.admin.APRCISO.RCVISOL_UNCOMMITTED;
            }
            else if (i == 0)
            {
                result = global::com.ibm.mq.jms.admin.APRCISO.RCVISOL_DEFAULT;
            }
            else
            {
                // The offending number is appended to the detail text, so 5 produces text ending
                // in "value 5".
                global::System.String s = "broker version unexpected value " + i;
                global::System.String reasonCode = "JMSADM1016";
                string runtimeError = ConfigEnvironment.getErrorMessage(reasonCode, s);
                global::javax.jms.JMSException ex = new global::javax.jms.JMSException(runtimeError, reasonCode);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APRCISO", "valToString(int)", ex);
                }
                throw ex;
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APRCISO", "valToString(int)", result);
            }
            return result;
        }
        
        /// <summary>
        /// Resolves a value name to its int without regard to case, because the input is
        /// upper-cased before it is compared with the constants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new global::System.String[] { "com.ibm.mq.jms.admin.BAOException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            160, 229, 103, 185, 135, 109, 98, 98, 109, 98,
            98, 109, 98, 130, 109, 103, 144, 167, 103, 149
        })]
        public new static int stringToVal(global::System.String s)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APRCISO", "stringToVal(String)", new object[]
                {
                    s
                });
            }
            // Upper-casing first lets "committed", "Committed" and "COMMITTED" all match. The
            // upper-cased form is also the text that any error reports.
            global::System.String text = global::java.lang.String.instancehelper_toUpperCase(s);
            int num;
            if (global::java.lang.String.instancehelper_equals(text, global::com.ibm.mq.jms.admin.APRCISO.RCVISOL_COMMITTED))
            {
                num = 0;
            }
            else if (global::java.lang.String.instancehelper_equals(text, global::com.ibm.mq.jms.admin.APRCISO.RCVISOL_UNCOMMITTED))
            {
                num = 1;
            }
            else if (global::java.lang.String.instancehelper_equals(text, global::com.ibm.mq.jms.admin.APRCISO.RCVISOL_DEFAULT))
            {
                // DEFAULT resolves to 0, the same number as COMMITTED.
                num = 0;
            }
            else
            {
                // The exception names SHORTNAME and the upper-cased input, so an input of "foo" is
                // reported as "FOO".
                global::com.ibm.mq.jms.admin.BAOException ex = new BAOException(4, global::com.ibm.mq.jms.admin.APRCISO.SHORTNAME, text);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APRCISO", "stringToVal(String)", ex);
                }
                throw ex;
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APRCISO", "stringToVal(String)", global::java.lang.Integer.valueOf(num));
            }
            return num;
        }
        
        /// <summary>
        /// Applies the mapped value to the target factory. If the map has no entry under SHORTNAME,
        /// the lookup returns null and the method returns without changing obj. The value is
        /// converted before obj's type is checked, so a bad value is reported even when obj has the
        /// wrong type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new global::System.String[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            55, 103, 254, 70, 204, 131, 167, 136, 251, 78,
            249, 106, 103, 176, 255, 8, 6, 98, 103, 211,
            120, 103, 179, 252, 107, 103, 176, 239, 22, 127,
            2, 103, 107, 107, 103, 179, 252, 94, 103, 176,
            236, 60, 106, 144, 233, 36, 98, 103, 179, 103,
            179, 232, 80, 103, 176, 229, 47, 98, 103, 179,
            103, 179, 200, 103, 176, 129, 103, 144
        })]
        [global::IKVM.Attributes.Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
        public override void setObjectFromProperty(object obj, global::java.util.Map props)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRCISO", "setObjectFromProperty(Object,Hashtable)", new object[]
                {
                    obj,
                    props
                });
            }
            try
            {
                // The lookup is given SHORTNAME and the map; only a non-null result leads to any
                // change.
                global::System.Object property = global::com.ibm.mq.jms.admin.AP.getProperty(global::com.ibm.mq.jms.admin.APRCISO.SHORTNAME, props);
                if (property != null)
                {
                    // This conversion can throw a BAOException for an unknown name or a
                    // JMSException for an unsupported value type. Either one leaves the factory
                    // untouched.
                    int i = global::com.ibm.mq.jms.admin.APRCISO.objToInt(property);
                    if (obj is MQConnectionFactory)
                    {
                        try
                        {
                            ((MQConnectionFactory)obj).setReceiveIsolation(i);
                        }
                        catch (global::javax.jms.JMSException ex2)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCISO", "setObjectFromProperty(Object,Hashtable)", ex2, 1);
                            }
                            // After this, the factory's JMSException is replaced by a BAOException
                            // naming SHORTNAME and the int as text, for example "7". The original
                            // exception is only traced, not attached.
                            global::com.ibm.mq.jms.admin.BAOException.qc();
                            global::com.ibm.mq.jms.admin.BAOException ex3 = new BAOException(4, global::com.ibm.mq.jms.admin.APRCISO.SHORTNAME, global::java.lang.Integer.toString(i));
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRCISO", "setObjectFromProperty(Object,Hashtable)", ex3, 1);
                            }
                            throw ex3;
                        }
                    }
                    else
                    {
                        // The message includes the runtime class of obj, to help tell which object
                        // was passed in.
                        string text = "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
                        global::System.String reasonCode = "JMSADM1016";
                        string runtimeError = ConfigEnvironment.getErrorMessage(reasonCode, text);
                        global::javax.jms.JMSException ex = new global::javax.jms.JMSException(runtimeError, reasonCode);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRCISO", "setObjectFromProperty(Object,Hashtable)", ex, 2);
                        }
                        throw ex;
                    }
                }
            }
            catch (global::com.ibm.mq.jms.admin.BAOException ex4)
            {
                // Both catch blocks only trace and rethrow the same instance, so callers get the
                // original BAOException or JMSException.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCISO", "setObjectFromProperty(Object,Hashtable)", ex4, 2);
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRCISO", "setObjectFromProperty(Object,Hashtable)", ex4, 3);
                }
                throw ex4;
            }
            catch (global::javax.jms.JMSException ex6)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCISO", "setObjectFromProperty(Object,Hashtable)", ex6, 3);
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRCISO", "setObjectFromProperty(Object,Hashtable)", ex6, 4);
                }
                throw ex6;
            }
            finally
            {
                // Runs on both the normal and the exceptional path, before the exit trace below.
                // The exit trace is reached only when nothing was thrown.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRCISO", "setObjectFromProperty(Object,Hashtable)");
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRCISO", "setObjectFromProperty(Object,Hashtable)");
            }
        }
        
        /// <summary>
        /// Reads the factory's receive isolation and writes its name into the map under LONGNAME.
        /// For example, a factory value of 1 stores "UNCOMMITTED" under "RECEIVEISOLATION",
        /// replacing any earlier value under that key. The map is written only after both steps
        /// succeed, so a failure leaves it unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new global::System.String[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            160, 89, 103, 254, 71, 104, 108, 162, 102, 102,
            104, 105, 103, 178, 232, 69, 167, 209, 103, 176,
            227, 60, 103, 144, 162, 103, 144
        })]
        public override void setPropertyFromObject(global::java.util.Map props, object obj)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRCISO", "setPropertyFromObject(Hashtable,Object)", new object[]
                {
                    props,
                    obj
                });
            }
            try
            {
                int num;
                global::System.String text;
                // Only MQConnectionFactory is handled; any other type throws a JMSException before
                // the map is touched.
                if (obj is MQConnectionFactory)
                {
                    num = ((MQConnectionFactory)obj).getReceiveIsolation();
                }
                else
                {
                    text = "object is an unexpected type";
                    global::System.String reasonCode = "JMSADM1016";
                    string runtimeError = ConfigEnvironment.getErrorMessage(reasonCode, text);
                    global::javax.jms.JMSException ex = new global::javax.jms.JMSException(runtimeError, reasonCode);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRCISO", "setPropertyFromObject(Hashtable,Object)", ex);
                    }
                    throw ex;
                }
                // valToString throws for any number other than 0 or 1, so an out-of-range value
                // stored in the factory stops the write here.
                text = global::com.ibm.mq.jms.admin.APRCISO.valToString(num);
                // The map is written under the long name, while setObjectFromProperty reads the
                // short name.
                props.put(global::com.ibm.mq.jms.admin.APRCISO.LONGNAME, text);
            }
            finally
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRCISO", "setPropertyFromObject(Hashtable,Object)");
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRCISO", "setPropertyFromObject(Hashtable,Object)");
            }
        }
        
        /// <summary>
        /// Returns the LONGNAME constant; apart from that it only traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            160, 141, 103, 144, 103, 149
        })]
        public override global::System.String longName()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRCISO", "longName()");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRCISO", "longName()", global::com.ibm.mq.jms.admin.APRCISO.LONGNAME);
            }
            return global::com.ibm.mq.jms.admin.APRCISO.LONGNAME;
        }
        
        /// <summary>
        /// Returns the SHORTNAME constant; apart from that it only traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            160, 157, 103, 144, 103, 149
        })]
        public override global::System.String shortName()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRCISO", "shortName()");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRCISO", "shortName()", global::com.ibm.mq.jms.admin.APRCISO.SHORTNAME);
            }
            return global::com.ibm.mq.jms.admin.APRCISO.SHORTNAME;
        }
        
        /// <summary>
        /// Runs once, when the class is first initialized, and writes the SCCS id to trace only if
        /// tracing is already on at that moment.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTable(new byte[]
        {
            159, 128, 165, 103, 155
        })]
        static APRCISO()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APRCISO", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRCISO.java");
            }
        }
    }
}
#pragma warning restore 109, 414, 1591, 3021
