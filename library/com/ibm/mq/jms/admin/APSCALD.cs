/*
 * Maps one administration property onto a connection factory and back: it turns a YES/NO text into
 * the numeric share-conversation setting and that number back into YES/NO text.
 * setObjectFromProperty reads the entry through the inherited getProperty using the short name,
 * validates it and pushes the number into an MQConnectionFactory. setPropertyFromObject reads the
 * number from the factory and writes the matching text under the long name. Any other target type
 * is rejected with a JMSException. Every trace call is guarded by Trace.isOn, so tracing costs
 * nothing when it is off.
 */
using com.ibm.msg.client.commonservices.trace;
using ikvm.extensions;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
    public class APSCALD : AP
    {
        /// <summary>
        /// Runs once, when the class is first used, and records the sccsid string in the trace only
        /// if tracing is already on at that moment.
        /// </summary>
        static APSCALD()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jms.admin.APSCALD", "static", "SCCS id", sccsid);
            }
        }

        /// <summary>
        /// Parses the YES/NO text found under the short name into 1 or 0 and stores it on the
        /// factory. A missing (null) entry leaves the factory unchanged and returns normally.
        /// </summary>
        public override void setObjectFromProperty(object obj, Map props)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APSCALD", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
            }

            // The cast assumes the stored value is text; only the short name is used for the
            // lookup.
            string value = (string) getProperty(SHORTNAME, props);
            try
            {
                if (value != null)
                {
                    // The comparison uses the upper-cased text, and that upper-cased form, not the
                    // raw value, is what goes into the error for an unknown value.
                    string text = value.ToUpper();
                    int num;

                    if (text.Equals(YES))
                    {
                        num = 1;
                    }
                    else
                    {
                        if (text.Equals(NO))
                        {
                            num = 0;
                        }
                        else
                        {
                            // Any text other than YES or NO is rejected before the factory is
                            // touched, so a bad value never half-applies.
                            BAOException invalidValue = new BAOException(4, SHORTNAME, text);

                            if (Trace.isOn)
                            {
                                Trace.throwing(this, "com.ibm.mq.jms.admin.APSCALD", "setObjectFromProperty(Object,Hashtable)",
                                    invalidValue, 1);
                            }
                            throw invalidValue;
                        }
                    }
                    // Only MQConnectionFactory carries this setting; num is already 0 or 1 at this
                    // point.
                    if (obj is MQConnectionFactory)
                    {
                        ((MQConnectionFactory) obj).setShareConvAllowed(num);
                    }
                    else
                    {
                        // This JMSException is thrown inside the try, so the catch below replaces
                        // it, and callers see a BAOException rather than this message.
                        string msg = "object supplied as an unexpected type " + obj.getClass();
                        string code = "JMSADM1016";
                        string errorMessage = ConfigEnvironment.getErrorMessage(code, msg);
                        JMSException wrongType = new JMSException(errorMessage, code);
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.mq.jms.admin.APSCALD", "setObjectFromProperty(Object,Hashtable)",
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
                    Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSCALD", "setObjectFromProperty(Object,Hashtable)", exception);
                }
                // The replacement carries the original value as read, before upper-casing. A
                // JMSException raised by setShareConvAllowed also ends up here.
                BAOException baoException = new BAOException(4, SHORTNAME, value);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jms.admin.APSCALD", "setObjectFromProperty(Object,Hashtable)",
                        baoException, 4);
                }
                throw baoException;
            }
            finally
            {
                // Runs on every exit path, including the null case and both thrown errors, so the
                // trace always shows the method being left.
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSCALD", "setObjectFromProperty(Object,Hashtable)");
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APSCALD", "setObjectFromProperty(Object,Hashtable)");
            }
        }

        /// <summary>
        /// Reads the numeric setting from the factory and writes YES for 1 or NO for 0. Any other
        /// number writes nothing, so an existing entry in props is left as it was.
        /// </summary>
        public override void setPropertyFromObject(Map props, object obj)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APSCALD", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
            }
            try
            {
                string text = null;
                int num;

                if (obj is MQConnectionFactory)
                {
                    num = ((MQConnectionFactory) obj).getShareConvAllowed();
                }
                else
                {
                    // Unlike the setter direction, this JMSException is not caught here and
                    // reaches the caller unchanged.
                    string msg = "object is an unexpected type";
                    string code = "JMSADM1016";
                    string errorMessage = ConfigEnvironment.getErrorMessage(code, msg);
                    JMSException wrongType = new JMSException(errorMessage, code);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.jms.admin.APSCALD", "setPropertyFromObject(Hashtable,Object)",
                            wrongType);
                    }
                    throw wrongType;
                }
                if (num == 0)
                {
                    text = NO;
                }
                else if (num == 1)
                {
                    text = YES;
                }
                // text stays null only for values other than 0 and 1, for example 2, which are
                // skipped silently.
                if (text != null)
                {
                    // The result is stored under the long name, while setObjectFromProperty looks
                    // the value up by the short name.
                    props.put(LONGNAME, text);
                }
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSCALD", "setPropertyFromObject(Hashtable,Object)");
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APSCALD", "setPropertyFromObject(Hashtable,Object)");
            }
        }

        /// <summary>
        /// Returns the long property name, with entry and exit traced.
        /// </summary>
        public override string longName()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APSCALD", "longName()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APSCALD", "longName()", LONGNAME);
            }
            return LONGNAME;
        }

        public override string shortName()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jms.admin.APSCALD", "shortName()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jms.admin.APSCALD", "shortName()", SHORTNAME);
            }
            return SHORTNAME;
        }

        internal const string copyright_notice =
            "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSCALD.java";

        /// <summary>
        /// new hides the base class members of the same names, so the code in this class uses these
        /// values.
        /// </summary>
        public new const string LONGNAME = "SHARECONVALLOWED";

        public new const string SHORTNAME = "SCALD";
    }
}
