/*
 * Converts a map-name-style setting between a property map and a connection factory. On read,
 * stringToVal turns the text STANDARD into true and COMPATIBLE into false, ignoring case.
 * setObjectFromProperty fetches the value by the short key, accepts either a java.lang.Boolean or
 * a string, and passes the flag to an MQConnectionFactory. setPropertyFromObject goes the other
 * way and stores the flag's text under the long key. Lookup uses SHORTNAME while output uses
 * LONGNAME, so a written map is not keyed the same way as the key used for reading.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using java.util;


namespace com.ibm.mq.jms.admin
{
    public class APMNST : AP
    {
        internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        private const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APMNST.java";

        private const String CLASSNAME = "APMNST";

        /// <summary>
        /// Key that setPropertyFromObject writes into the property map.
        /// </summary>
        public const String LONGNAME = "MAPNAMESTYLE";

        /// <summary>
        /// Key passed to getProperty when reading, and the property name carried by the
        /// BAOException for unrecognised text.
        /// </summary>
        public const String SHORTNAME = "MNST";


        /// <summary>
        /// Text for the true flag. It is upper case, so an upper-cased input can be compared with
        /// it directly.
        /// </summary>
        public const String MS_STANDARD = "STANDARD";

        /// <summary>
        /// Text for the false flag, compared and written the same way as MS_STANDARD.
        /// </summary>
        public const String MS_COMPATIBLE = "COMPATIBLE";

        /// <summary>
        /// Runs once before the type is first used. It calls AP.lo() first and then records the
        /// sccsid in the trace only when tracing is on.
        /// </summary>
        static APMNST()
        {
            AP.lo();
            // SCCS info
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jms.admin.APMNST", "static", "SCCS id", sccsid);
            }
        }


        public static void nl() //Must be first method in file 
        {
        }

        public APMNST()
        {
        }


        /// <summary>
        /// Parses the setting text into the flag. For example, "standard" becomes "STANDARD" and
        /// returns true, "Compatible" returns false, and "yes" throws BAOException(4, "MNST",
        /// "YES"). A null s fails at ToUpper before any check.
        /// </summary>
        public static bool stringToVal(String s)
        {
            bool res;
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jms.admin.APMNST", "stringToVal(String)",
                    new object[] { s });
            }
            if (Trace.isOn)
            {
                Trace.entry(CLASSNAME, "stringToVal");
            }
            // Upper-casing makes the match case-insensitive, so the exception reports the
            // upper-cased text rather than what the caller passed.
            String s1 = s.ToUpper();
            if (s1.Equals(MS_COMPATIBLE))
            {
                res = false;
            }
            else
            {
                if (s1.Equals(MS_STANDARD))
                {
                    res = true;
                }
                else
                {
                    var e = new BAOException(4, SHORTNAME, s1);
                    if (Trace.isOn)
                    {
                        Trace.throwing("com.ibm.mq.jms.admin.APMNST", "stringToVal(String)",
                            e);
                    }
                    throw e;
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(CLASSNAME, "stringToVal");
            }
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jms.admin.APMNST", "stringToVal(String)",
                    java.lang.Boolean.valueOf(res));
            }
            return res;
        }

        public override void setObjectFromProperty(Object obj,
            Map props)
        {
            if (Trace.isOn)
            {
                Trace.entry(this,
                    "com.ibm.mq.jms.admin.APMNST",
                    "setObjectFromProperty(Object,Hashtable)",
                    new object[] { obj, props });
            }
            try
            {
                // If no value is found, obj is left unchanged and the method returns normally.
                Object o = getProperty(SHORTNAME, props);
                if (o != null)
                {
                    // Check that it's a boolean
                    bool b;
                    // A value that is neither a Boolean nor a string fails the string cast with
                    // InvalidCastException, which neither catch block handles.
                    if (o is java.lang.Boolean)
                    {
                        b = ((java.lang.Boolean)o).booleanValue();
                    }
                    else
                    {
                        b = stringToVal((string)o);
                    }

                    // Only MQConnectionFactory instances, including subclasses, accept the flag.
                    // Any other object ends in a thrown java.lang.NoClassDefFoundError rather than
                    // a JMSException.
                    if (obj is MQConnectionFactory)
                    {
                        ((MQConnectionFactory)obj).setMapNameStyle(b);
                    }
                    else
                    {
                        var message = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
                        var messageId = "JMSADM1016";
                        throw new java.lang.NoClassDefFoundError("com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment");
                    }
                }

            }
            catch (BAOException e)
            {
                // Parse errors from stringToVal are traced here and rethrown unchanged to the
                // caller.
                if (Trace.isOn)
                {
                    Trace.catchBlock(this,
                        "com.ibm.mq.jms.admin.APMNST",
                        "setObjectFromProperty(Object,Hashtable)",
                        e, 1);
                }
                if (Trace.isOn)
                {
                    Trace.throwing(this,
                        "com.ibm.mq.jms.admin.APMNST",
                        "setObjectFromProperty(Object,Hashtable)", e,
                        2);
                }
                throw e;
            }
            catch (javax.jms.JMSException t)
            {
                // JMS errors from setMapNameStyle are likewise traced and rethrown unchanged.
                if (Trace.isOn)
                {
                    Trace.catchBlock(this,
                        "com.ibm.mq.jms.admin.APMNST",
                        "setObjectFromProperty(Object,Hashtable)",
                        t, 2);
                }
                if (Trace.isOn)
                {
                    Trace.throwing(this,
                        "com.ibm.mq.jms.admin.APMNST",
                        "setObjectFromProperty(Object,Hashtable)", t,
                        3);
                }
                throw t;
            }
            if (Trace.isOn)
            {
                Trace.exit(this,
                    "com.ibm.mq.jms.admin.APMNST",
                    "setObjectFromProperty(Object,Hashtable)");
            }
        }

        public override void setPropertyFromObject(Map props,
            Object obj)
        {
            if (Trace.isOn)
            {
                Trace.entry(this,
                    "com.ibm.mq.jms.admin.APMNST",
                    "setPropertyFromObject(Hashtable,Object)",
                    new object[] { props, obj });
            }
            int val;
            // The object type is checked before anything is written, so an unexpected type leaves
            // props untouched.
            if (obj is MQConnectionFactory)
            {
                 // The flag is reduced to 1 or 0. Only 0 selects COMPATIBLE below, so true writes
                 // STANDARD, which stringToVal reads back as true.
                 val = ((MQConnectionFactory)obj).getMapNameStyle()? 1 : 0;
            }
            else
            {
                var message = "object is an unexpected type";
                var messageId = "JMSADM1016";
                throw new java.lang.NoClassDefFoundError("com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment");
            }
            var s = MS_STANDARD;
            if (val == 0)
            {
                s = MS_COMPATIBLE;
            }
            // Map.put replaces any earlier value stored under MAPNAMESTYLE.
            props.put(LONGNAME, s);
            if (Trace.isOn)
            {
                Trace.exit(this,
                    "com.ibm.mq.jms.admin.APMNST",
                    "setPropertyFromObject(Hashtable,Object)");
            }
        }

        /// <summary>
        /// Always returns the constant LONGNAME, wrapped in entry and exit trace calls.
        /// </summary>
        public override String longName()
        {
            if (Trace.isOn)
            {
                Trace.entry(this,
                    "com.ibm.mq.jms.admin.APMNST", "longName()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this,
                    "com.ibm.mq.jms.admin.APMNST", "longName()",
                    LONGNAME);
            }
            return LONGNAME;
        }

        /// <summary>
        /// Always returns the constant SHORTNAME, the same key used for lookup in
        /// setObjectFromProperty.
        /// </summary>
        public override String shortName()
        {
            if (Trace.isOn)
            {
                Trace.entry(this,
                    "com.ibm.mq.jms.admin.APMNST", "shortName()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this,
                    "com.ibm.mq.jms.admin.APMNST", "shortName()",
                    SHORTNAME);
            }
            return SHORTNAME;
        }
    }
}
