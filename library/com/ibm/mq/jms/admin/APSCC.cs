/*
 * Maps the send-check-count property between an administration property map and an
 * MQConnectionFactory. setObjectFromProperty accepts an Integer or decimal text stored under the
 * short name and passes the number to setSendCheckCount. setPropertyFromObject writes the
 * factory's count back as decimal text under the long name. A target of any other type raises
 * JMSException; in the setter direction, that error and any unparsable text surface as
 * BAOException.
 */
using com.ibm.msg.client.commonservices.trace;
using ikvm.extensions;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
    public class APSCC : AP
    {
        static APSCC()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jms.admin.APSCC", "static", "SCCS id", sccsid);
            }
        }

        /// <summary>
        /// Applies the count found under the short name to the factory. A null entry leaves the
        /// factory unchanged.
        /// </summary>
        public override void setObjectFromProperty(object obj, Map props)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APSCC", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
            }
            object property = getProperty(SHORTNAME, props);
            try
            {
                if (property != null)
                {
                    int num;
                    // An Integer is used directly. Anything else is cast to string, so only an
                    // Integer or text is expected here.
                    if (property is Integer)
                    {
                        num = ((Integer) property).intValue();
                    }
                    else
                    {
                        try
                        {
                            // Decimal text is converted strictly: "10" gives 10, while "ten" or "
                            // 10" with a space throws NumberFormatException.
                            num = Integer.parseInt((string) property);
                        }
                        catch (NumberFormatException formatException)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSCC", "setObjectFromProperty(Object,Hashtable)", formatException,
                                    1);
                            }
                            // The error carries the unparsed property object, so the message shows
                            // exactly what was supplied.
                            BAOException invalidValue = new BAOException(4, SHORTNAME, property);
                            if (Trace.isOn)
                            {
                                Trace.throwing(this, "com.ibm.mq.jms.admin.APSCC", "setObjectFromProperty(Object,Hashtable)",
                                    invalidValue, 1);
                            }
                            throw invalidValue;
                        }
                    }
                    // No range check is made here; a value such as -1 is passed to
                    // setSendCheckCount as is.
                    if (obj is MQConnectionFactory)
                    {
                        ((MQConnectionFactory) obj).setSendCheckCount(num);
                    }
                    else
                    {
                        // Thrown inside the try, so the catch below turns it into a BAOException
                        // for the caller.
                        string msg = "object supplied as an unexpected type " + obj.getClass();
                        string code = "JMSADM1016";
                        string errorMessage = ConfigEnvironment.getErrorMessage(code, msg);
                        JMSException wrongType = new JMSException(errorMessage, code);
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.mq.jms.admin.APSCC", "setObjectFromProperty(Object,Hashtable)",
                                wrongType, 3);
                        }
                        throw wrongType;
                    }
                }
            }
            catch (JMSException exception)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSCC", "setObjectFromProperty(Object,Hashtable)", exception, 2);
                }
                // Reached for the wrong-type error and for any JMSException from
                // setSendCheckCount. Either way, the caller gets the raw property value rather
                // than the parsed number.
                BAOException baoException = new BAOException(4, SHORTNAME, property);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jms.admin.APSCC", "setObjectFromProperty(Object,Hashtable)", baoException,
                        4);
                }
                throw baoException;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APSCC", "setObjectFromProperty(Object,Hashtable)");
            }
        }

        /// <summary>
        /// Writes the factory's count as decimal text, for example 5 becomes "5". That text parses
        /// back through the string branch of setObjectFromProperty.
        /// </summary>
        public override void setPropertyFromObject(Map props, object obj)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APSCC", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
            }
            string text;
            if (obj is MQConnectionFactory)
            {
                text = Integer.toString(((MQConnectionFactory) obj).getSendCheckCount());
            }
            else
            {
                string msg = "object is an unexpected type";
                string code = "JMSADM1016";
                string errorMessage = ConfigEnvironment.getErrorMessage(code, msg);
                JMSException wrongType = new JMSException(errorMessage, code);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jms.admin.APSCC", "setPropertyFromObject(Hashtable,Object)",
                        wrongType);
                }
                // Not caught in this method, so the caller sees the JMSException itself.
                throw wrongType;
            }
            if (text != null)
            {
                // Stored under the long name; the reverse direction reads the short name.
                props.put(LONGNAME, text);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APSCC", "setPropertyFromObject(Hashtable,Object)");
            }
        }

        public override string longName()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APSCC", "longName()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APSCC", "longName()", LONGNAME);
            }
            return LONGNAME;
        }

        /// <summary>
        /// Returns the short property name, with entry and exit traced.
        /// </summary>
        public override string shortName()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APSCC", "shortName()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APSCC", "shortName()", SHORTNAME);
            }
            return SHORTNAME;
        }

        internal const string copyright_notice =
            "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSCC.java";

        /// <summary>
        /// Both constants hide the base class members of the same names through new.
        /// </summary>
        public new const string LONGNAME = "SENDCHECKCOUNT";

        public new const string SHORTNAME = "SCC";
    }
}
