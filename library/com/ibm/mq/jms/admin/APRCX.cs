using System;

namespace com.ibm.mq.jms.admin
{
    using javax.jms;
    using com.ibm.msg.client.commonservices.trace;

    /// <summary>
    /// Attribute handler for the receive exit name, moving it between the short name RCX and the
    /// long name RECEXIT on an MQConnectionFactory.
    /// </summary>
    public class APRCX : AP
    {
        static APRCX()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jms.admin.APRCX", "static", "SCCS id", sccsid);
            }
        }

        /// <summary>Constructor for APRCX. </summary>
        public APRCX()
        {
        }

        /// <summary>
        /// <p>Set objects attributes from a table of properties.</p>
        /// <p>The objects attributes will be set from the properties contained in
        /// a Hashtable.</p>
        /// </summary>
        /// <param name=" obj">the object to be configured.</param>
        /// <param name=" props">the properties.</param>
        /// <exception cref=" BAOException">identifies an invalid property value.</exception>
        /// <exception cref=" JMSException">a general exception which includes a JMS
        /// error code.</exception>
        public override void setObjectFromProperty(object obj, java.util.Map props)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APRCX", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
            }

            try
            {
                // The property is cast directly to string, so a non-string value fails the cast
                // rather than producing a BAOException.
                String source = (string)AP.getProperty(SHORTNAME, props);

                // An absent property leaves the connection factory's receive exit untouched. The
                // exit name is passed on unchecked, so an empty string is set as it stands.
                if (source != null)
                {
                    // Set the appropriate exit name
                    if (obj is MQConnectionFactory)
                    {
                        ((MQConnectionFactory)obj).setReceiveExit(source);
                    }
                    else
                    {
                        // Should be an MQConnectionFactory but is not so generate an error
                        String s = "object supplied as an unexpected type" + java.lang.Object.instancehelper_getClass(obj);
                        // We didn't expect object to be of this type so generate an exception
                        String reason = "JMSADM1016";
                        String text = ConfigEnvironment.getErrorMessage(reason, s);
                        JMSException ex = new JMSException(text, reason);
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.mq.jms.admin.APRCX", "setObjectFromProperty(Object,Hashtable)", ex, 2);
                        }
                        throw ex;
                    }
                }
            }
            catch (javax.jms.JMSException jmse)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCX", "setObjectFromProperty(Object,Hashtable)", jmse);
                }
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jms.admin.APRCX", "setObjectFromProperty(Object,Hashtable)", jmse, 3);
                }
                throw jmse;
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRCX", "setObjectFromProperty(Object,Hashtable)");
                }
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APRCX", "setObjectFromProperty(Object,Hashtable)");
            }
        }


        /// <summary>
        /// <p>Set properties from a given object.</p>
        /// <p>The receive exit of the given connection factory is written to
        /// the properties when it is set.</p>
        /// </summary>
        /// <param name=" props">the Hashtable of properties to be updated.</param>
        /// <param name=" obj">the object to be interrogated.</param>
        /// <exception cref=" JMSException">a general exception which includes a JMS
        /// error code.</exception>
        public override void setPropertyFromObject(java.util.Map props, object obj)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APRCX", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
            }

            try
            {
                // Set the attribute to null so it is not included in the config file
                String value = null;

                // Only connection factories carry a receive exit; any other object is rejected
                // before anything is written.
                if (obj is MQConnectionFactory)
                {
                    value = ((MQConnectionFactory)obj).getReceiveExit();
                }
                else
                {
                    // Should not get here - generate an exception
                    String s = "object is an unexpected type";
                    // We didn't expect object to be of this type so generate an exception
                    String reason = "JMSADM1016";
                    String text = ConfigEnvironment.getErrorMessage(reason, s);
                    JMSException ex = new JMSException(text, reason);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.jms.admin.APRCX", "setPropertyFromObject(Hashtable,Object)", ex);
                    }
                    throw ex;
                }

                // A null exit name writes nothing, so an unset exit leaves no RECEXIT entry rather
                // than a null one.
                if (value != null)
                {
                    // Set the value in the property handler ready for return
                    props.put(LONGNAME, value);
                }
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRCX", "setPropertyFromObject(Hashtable,Object)");
                }
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APRCX", "setPropertyFromObject(Hashtable,Object)");
            }
        }

        /// <summary>
        /// <p>Get the long name for the attribute.</p>
        /// </summary>
        public override String longName()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APRCX", "longName()");
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APRCX", "longName()", LONGNAME);
            }            
            return LONGNAME;
        }

        /// <summary>
        /// <p>Get the short name for the attribute.</p>
        /// </summary>
        public override String shortName()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APRCX", "shortName()");
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APRCX", "shortName()", SHORTNAME);
            }            
            return SHORTNAME;
        }

        /// <summary> Version/APAR identifier. </summary>
        private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRCX.java";

        /// <summary> Identifies the Copyright. </summary>
        internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        /// <summary>
        /// <p>Name of the property as passed by the application or administrator.</p>
        /// </summary>
        public const String LONGNAME = "RECEXIT";

        /// <summary>
        /// <p>Shortened name of the property as found in the JMSAdmin configuration file.</p>
        /// </summary>
        public const String SHORTNAME = "RCX";
    }
}
