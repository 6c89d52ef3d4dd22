using System;

namespace com.ibm.mq.jms.admin
{
    using javax.jms;
    using com.ibm.msg.client.commonservices.trace;

    /// <summary>
    /// Attribute handler for the receive conversion setting, moving it between the short
    /// configuration-file name RCNV and the long name RECEIVECONVERSION on an MQDestination. Values
    /// are 2 for queue manager conversion and 1 for client conversion.
    /// </summary>
    public class APRCNV : AP
    {
        static APRCNV()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jms.admin.APRCNV", "static", "SCCS id", sccsid);
            }
        }

        /// <summary>Constructor for APRCNV. </summary>
        public APRCNV()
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
                Trace.entry(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
            }

            try
            {
                string temp; // temporary String ref

                // A null result means the property is absent, so the destination is left unchanged
                // and the method returns without error.
                object objval = AP.getProperty(SHORTNAME, props);

                if (objval != null)
                {
                    // Definitely assigned on every path that reaches the destination setter,
                    // because the unrecognised-string branch throws first.
                    int val; // Actual value from int or enumeration

                    // String passed down could be an int value or an enumeration
                    if (objval is java.lang.Integer)
                    {
                        // An Integer is passed through without range checking here; a value the
                        // destination rejects surfaces as a BAOException from the setter's catch
                        // block below.
                        val = ((java.lang.Integer)objval).intValue();
                    }
                    else
                    {
                        // Anything that is not an Integer is cast to String, so another type fails
                        // the cast rather than producing a BAOException. Upper-casing makes the
                        // match case-insensitive, e.g. "qmgr" and "Client_Msg" are accepted.
                        temp = ((String)objval).ToUpper();
                        if (temp.Equals(QMGR))
                        {
                            // queue manager performs the conversion
                            val = 2;
                        }
                        else
                        {
                            if (temp.Equals(CLIENT_MSG))
                            {
                                // client performs the conversion
                                val = 1;
                            }
                            else
                            {
                                // Should not get here. If we do it is due to misuse
                                // of the string name.
                                BAOException exception = new BAOException(4, SHORTNAME, temp);
                                // The numeric last argument to the trace calls distinguishes the
                                // throw and catch points within this method, so each site keeps
                                // its own number.
                                if (Trace.isOn)
                                {
                                    Trace.throwing(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)", exception, 1);
                                }
                                throw exception;
                            }
                        }
                    }

                    // Can currently only set this on destinations
                    if (obj is MQDestination)
                    {
                        try
                        {
                            ((MQDestination)obj).setReceiveConversion(val);
                        }
                        catch (javax.jms.JMSException je)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)", je, 1);
                            }
                            // The rejected value is reported in its numeric form, e.g. "5", even
                            // when it came from a name, because only the integer survives to this
                            // point.
                            BAOException exception = new BAOException(4, SHORTNAME, java.lang.Integer.toString(val));
                            if (Trace.isOn)
                            {
                                Trace.throwing(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)", exception, 3);
                            }
                            throw exception;
                        }
                    }
                    else
                    {
                        // Should be an MQDestination but is not so generate an error
                        String s = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
                        // We didn't expect object to be of this type so generate an exception
                        String reason = "JMSADM1016";
                        // Wrong object types are reported as JMSADM1016 through a JMSException,
                        // not a BAOException, so callers can tell a bad object from a bad value.
                        String text = ConfigEnvironment.getErrorMessage(reason, s);
                        JMSException ex = new JMSException(text, reason);
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)", ex, 4);
                        }
                        throw ex;
                    }
                }
            }
            catch (BAOException bao)
            {
                // Both catch blocks only trace and rethrow the same exception, so callers see
                // exactly what was thrown inside the try.
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)", bao, 2);
                }
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)", bao, 5);
                }
                throw bao;
            }
            catch (javax.jms.JMSException jmse)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)", jmse, 3);
                }
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)", jmse, 6);
                }
                throw jmse;
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)");
                }
            }

            // The exit trace is reached only on normal completion; the finally trace runs on both
            // paths.
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APRCNV", "setObjectFromProperty(Object,Hashtable)");
            }
        }

        /// <summary>
        /// <p>Set properties from a given object.</p>
        /// <p>The receive conversion setting of the given destination is written
        /// to the properties.</p>
        /// </summary>
        /// <param name=" props">the Hashtable of properties to be updated.</param>
        /// <param name=" obj">the object to be interrogated.</param>
        /// <exception cref=" JMSException">a general exception which includes a JMS
        /// error code.</exception>
        public override void setPropertyFromObject(java.util.Map props, object obj)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APRCNV", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
            }

            try
            {
                String value = null;
                int intVal;

                // Only destinations carry this setting; any other object is rejected before
                // anything is written to the table.
                if (obj is MQDestination)
                {
                    intVal = ((MQDestination)obj).getReceiveConversion();
                }
                else
                {
                    // Should not get here ....
                    String s = "object is an unexpected type";
                    // We didn't expect object to be of this type so generate an exception
                    String reason = "JMSADM1016";
                    String text = ConfigEnvironment.getErrorMessage(reason, s);
                    JMSException ex = new JMSException(text, reason);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.jms.admin.APRCNV", "setPropertyFromObject(Hashtable,Object)", ex);
                    }
                    throw ex;
                }

                // Convert value to string for the table
                switch (intVal)
                {
                    case 2: 
                        // The written strings are the same constants accepted on input, so a value
                        // read back from a destination can be fed to setObjectFromProperty again.
                        value = QMGR;
                        break;

                    case 1: 
                        value = CLIENT_MSG;
                        break;
                    
                    default: 
                        break ;
                }

                // Set the value in the property handler ready for return
                props.put(LONGNAME, value);
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRCNV", "setPropertyFromObject(Hashtable,Object)");
                }
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APRCNV", "setPropertyFromObject(Hashtable,Object)");
            }
        }

        /// <summary>
        /// <p>Get the long name for the attribute.</p>
        /// </summary>
        public override String longName()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APRCNV", "longName()");
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APRCNV", "longName()", LONGNAME);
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
                Trace.entry(this, "com.ibm.mq.jms.admin.APRCNV", "shortName()");
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APRCNV", "shortName()", SHORTNAME);
            }            
            return SHORTNAME;
        }

        /// <summary> Version/APAR identifier. </summary>
        private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRCNV.java";

        /// <summary> Identifies the Copyright. </summary>
        internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        /// <summary>
        /// <p>Name of the property as passed by the application or administrator.</p>
        /// </summary>
        public const String LONGNAME = "RECEIVECONVERSION";

        /// <summary>
        /// <p>Shortened name of the property as found in the JMSAdmin configuration file.</p>
        /// </summary>
        public const String SHORTNAME = "RCNV";

        /// <summary>
        /// Value for the QMGR option for receive conversion, which tells
        /// the queue manager to perform the conversion.
        /// </summary>
        public const String QMGR = "QMGR";

        /// <summary>
        /// Value for the CLIENT_MSG option for receive conversion, which tells
        /// the client to perform the conversion.
        /// </summary>
        public const String CLIENT_MSG = "CLIENT_MSG";
    }
}
