/*
 * Converts the connection-options property of a connection factory between two forms: a
 * space-separated list of option keywords, and the integer bit mask that the factory stores.
 * stringToVal parses keywords into the mask, and valToString renders a mask back into keywords.
 * setObjectFromProperty reads the property from a map through the inherited getProperty and pushes
 * the mask into an MQConnectionFactory. setPropertyFromObject reads the mask back out and stores
 * its text form in the map. The class keeps no instance state; both directions share its keyword
 * and flag constants, and any target other than an MQConnectionFactory is rejected with a
 * JMSADM1016 JMSException.
 */
using System;

namespace com.ibm.mq.jms.admin
{
    public class APCNOPT : AP
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCNOPT.java";

        /// <summary>
        /// The property is read from the map under SHORTNAME but written back under LONGNAME, so
        /// the two directions use different keys.
        /// </summary>
        public const string LONGNAME = "CONNOPT";

        public const string SHORTNAME = "CNOPT";

        /// <summary>
        /// Keywords accepted by stringToVal and produced by valToString. Matching is exact after
        /// the input is upper-cased, so these constants must stay upper case or no input could
        /// match them.
        /// </summary>
        private const string RESTRICTQM = "RESTRICTQM";

        private const string RESTRICTQSG = "RESTRICTQSG";

        private const string SERIALQM = "SERIALQM";

        private const string SERIALQSG = "SERIALQSG";

        private const string STANDARD = "STANDARD";

        private const string FASTPATH = "FASTPATH";

        private const string SHARED = "SHARED";

        private const string ISOLATED = "ISOLATED";

        /// <summary>
        /// Flag values ORed into the options mask. Each is a distinct bit except STANDARD, which is
        /// zero: it sets nothing. A mask reads as standard binding whenever none of the fastpath,
        /// shared or isolated bits is set.
        /// </summary>
        private const int MQCNO_STANDARD_BINDING = 0;

        private const int MQCNO_FASTPATH_BINDING = 1;

        private const int MQCNO_SERIALIZE_CONN_TAG_Q_MGR = 2;

        private const int MQCNO_SERIALIZE_CONN_TAG_QSG = 4;

        private const int MQCNO_RESTRICT_CONN_TAG_Q_MGR = 8;

        private const int MQCNO_RESTRICT_CONN_TAG_QSG = 16;

        private const int MQCNO_SHARED_BINDING = 256;

        private const int MQCNO_ISOLATED_BINDING = 512;

        public APCNOPT()
        {
        }

        /// <summary>
        /// Parses a keyword list case-insensitively into the options mask by ORing the flag of each
        /// token. Repeated keywords are harmless because OR is idempotent, and an empty or
        /// all-blank string yields 0. For example "serialqm fastpath" becomes "SERIALQM FASTPATH",
        /// giving 2 | 1 = 3. Nothing checks that binding keywords exclude one another, so "SHARED
        /// ISOLATED" yields 256 | 512 = 768.
        /// </summary>
        public static int stringToVal(global::System.String s)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APCNOPT", "stringToVal(String)", new object[] {s});
            }
            int retval = 0;
            // Upper-casing before tokenizing is what makes the match case-insensitive. A
            // StringTokenizer built without a delimiter argument splits on spaces, tabs and line
            // breaks, so any run of whitespace separates keywords.
            global::java.util.StringTokenizer st = new global::java.util.StringTokenizer(s.ToUpper());
            while (st.hasMoreTokens())
            {
                global::System.String tok = st.nextToken();
                if (global::System.String.Equals(tok, RESTRICTQM))
                {
                    retval |= MQCNO_RESTRICT_CONN_TAG_Q_MGR;
                }
                else if (global::System.String.Equals(tok, RESTRICTQSG))
                {
                    retval |= MQCNO_RESTRICT_CONN_TAG_QSG;
                }
                else if (global::System.String.Equals(tok, SERIALQM))
                {
                    retval |= MQCNO_SERIALIZE_CONN_TAG_Q_MGR;
                }
                else if (global::System.String.Equals(tok, SERIALQSG))
                {
                    retval |= MQCNO_SERIALIZE_CONN_TAG_QSG;
                }
                else if (global::System.String.Equals(tok, STANDARD))
                {
                    // ORing zero leaves retval unchanged, so STANDARD is accepted but contributes
                    // nothing; this lets text from valToString, which can contain STANDARD, parse
                    // back.
                    retval |= MQCNO_STANDARD_BINDING;
                }
                else if (global::System.String.Equals(tok, FASTPATH))
                {
                    retval |= MQCNO_FASTPATH_BINDING;
                }
                else if (global::System.String.Equals(tok, SHARED))
                {
                    retval |= MQCNO_SHARED_BINDING;
                }
                else if (global::System.String.Equals(tok, ISOLATED))
                {
                    retval |= MQCNO_ISOLATED_BINDING;
                }
                else
                {
                    // The first unrecognised token aborts parsing with error code 4, naming the
                    // short property name and the offending token. Flags gathered from earlier
                    // tokens are discarded with the exception.
                    global::com.ibm.mq.jms.admin.BAOException e = new global::com.ibm.mq.jms.admin.BAOException(
                        4, SHORTNAME, tok);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APCNOPT", "stringToVal(String)", e);
                    }
                    throw e;
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                    "com.ibm.mq.jms.admin.APCNOPT", "stringToVal(String)", global::java.lang.Integer.valueOf(retval));
            }
            return retval;
        }

        /// <summary>
        /// Renders a mask as keywords in a fixed order, whatever order the mask was built in, each
        /// followed by a space. Bits outside the listed flags are ignored. STANDARD is appended,
        /// without a trailing space, when no binding bit is set, so the result is never empty. For
        /// example, 0 gives "STANDARD", 10 (8 | 2) gives "RESTRICTQM SERIALQM STANDARD", and 3
        /// gives "SERIALQM FASTPATH " with a trailing space. Passing the result to stringToVal
        /// returns the input mask without any unknown bits.
        /// </summary>
        public static global::System.String valToString(int mret)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(
                    "com.ibm.mq.jms.admin.APCNOPT", "valToString(int)", new object[] {global::java.lang.Integer.valueOf(mret)});
            }
            global::System.String s = "";
            if ((mret & MQCNO_RESTRICT_CONN_TAG_Q_MGR) != 0)
            {
                s = s + RESTRICTQM + " ";
            }
            if ((mret & MQCNO_RESTRICT_CONN_TAG_QSG) != 0)
            {
                s = s + RESTRICTQSG + " ";
            }
            if ((mret & MQCNO_SERIALIZE_CONN_TAG_Q_MGR) != 0)
            {
                s = s + SERIALQM + " ";
            }
            if ((mret & MQCNO_SERIALIZE_CONN_TAG_QSG) != 0)
            {
                s = s + SERIALQSG + " ";
            }
            if ((mret & MQCNO_FASTPATH_BINDING) != 0)
            {
                s = s + FASTPATH + " ";
            }
            if ((mret & MQCNO_SHARED_BINDING) != 0)
            {
                s = s + SHARED + " ";
            }
            if ((mret & MQCNO_ISOLATED_BINDING) != 0)
            {
                s = s + ISOLATED + " ";
            }
            // Tests the text built so far rather than the mask bits. This works because no other
            // keyword contains FASTPATH, SHARED or ISOLATED as a substring.
            if ((s.IndexOf(FASTPATH, global::System.StringComparison.Ordinal) == -1)
                && (s.IndexOf(SHARED, global::System.StringComparison.Ordinal) == -1)
                && (s.IndexOf(ISOLATED, global::System.StringComparison.Ordinal) == -1))
            {
                s = s + STANDARD;
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                    "com.ibm.mq.jms.admin.APCNOPT", "valToString(int)", s);
            }
            return s;
        }

        /// <summary>
        /// Reads the CNOPT entry through the inherited getProperty and, when a value is present,
        /// applies it to the factory; a null value leaves the object untouched. An Integer is used
        /// as the mask directly, while any other value is cast to String and parsed, so keyword
        /// errors surface as BAOException.
        /// </summary>
        public override void setObjectFromProperty(global::System.Object obj, global::java.util.Map props)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(
                     this, "com.ibm.mq.jms.admin.APCNOPT", "setObjectFromProperty(Object,Hashtable)", new object[] {obj, props});
            }
            try
            {
                global::System.Object val = getProperty(SHORTNAME, props);
                if (val != null)
                {
                    int mqconnoptval;
                    // An Integer skips keyword parsing, so its bits reach setMQConnectionOptions
                    // without any check in this method.
                    if (val is global::java.lang.Integer)
                    {
                        mqconnoptval = ((global::java.lang.Integer) val).intValue();
                    }
                    else
                    {
                        mqconnoptval = stringToVal((global::System.String) val);
                    }
                    if (obj is global::com.ibm.mq.jms.MQConnectionFactory)
                    {
                        // If the factory rejects the mask, its JMSException is replaced by a
                        // BAOException with code 4 that shows the mask as keywords, matching the
                        // error form for a bad keyword. Because valToString drops unknown bits,
                        // that text may not show every bit the factory rejected.
                        try
                        {
                            ((global::com.ibm.mq.jms.MQConnectionFactory) obj).setMQConnectionOptions(mqconnoptval);
                        }
                        catch (global::javax.jms.JMSException jmse)
                        {
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(
                                     this, "com.ibm.mq.jms.admin.APCNOPT", "setObjectFromProperty(Object,Hashtable)", jmse, 1);
                            }
                            global::com.ibm.mq.jms.admin.BAOException bao = new global::com.ibm.mq.jms.admin.BAOException(
                                4, SHORTNAME, valToString(mqconnoptval));
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
                                     this, "com.ibm.mq.jms.admin.APCNOPT", "setObjectFromProperty(Object,Hashtable)", bao, 2);
                            }
                            throw bao;
                        }
                    }
                    else
                    {
                        // A target of any other type raises JMSADM1016 with the object's runtime
                        // class in the message. This exception then passes through the outer
                        // JMSException handler below and is rethrown.
                        global::javax.jms.JMSException e = new global::javax.jms.JMSException(
                            global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage("JMSADM1016", "object supplied as an unexpected type " + global::ikvm.extensions.ExtensionMethods.getClass(obj)),
                            "JMSADM1016");
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
                                 this, "com.ibm.mq.jms.admin.APCNOPT", "setObjectFromProperty(Object,Hashtable)", e, 3);
                        }
                        throw e;
                    }
                }
            }
            catch (global::com.ibm.mq.jms.admin.BAOException e)
            {
                // The outer handlers only trace and then rethrow with a bare throw, so the caller
                // receives the original exception object and stack trace.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(
                         this, "com.ibm.mq.jms.admin.APCNOPT", "setObjectFromProperty(Object,Hashtable)", e, 2);
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
                         this, "com.ibm.mq.jms.admin.APCNOPT", "setObjectFromProperty(Object,Hashtable)", e, 4);
                }
                throw;
            }
            catch (global::javax.jms.JMSException e)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(
                         this, "com.ibm.mq.jms.admin.APCNOPT", "setObjectFromProperty(Object,Hashtable)", e, 3);
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
                         this, "com.ibm.mq.jms.admin.APCNOPT", "setObjectFromProperty(Object,Hashtable)", e, 5);
                }
                throw;
            }
            finally
            {
                // Runs on success and failure alike, so on a normal return the finally trace comes
                // before the exit trace, and on an exception it is the last trace written.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(
                         this, "com.ibm.mq.jms.admin.APCNOPT", "setObjectFromProperty(Object,Hashtable)");
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                     this, "com.ibm.mq.jms.admin.APCNOPT", "setObjectFromProperty(Object,Hashtable)");
            }
        }

        /// <summary>
        /// Reverse direction: reads the mask from the factory, converts it with valToString and
        /// stores the text under LONGNAME, not the SHORTNAME key that setObjectFromProperty reads.
        /// Because valToString always returns at least one keyword, every factory produces an
        /// entry. A non-factory object raises JMSADM1016, which no handler here catches, so it
        /// propagates after the finally trace.
        /// </summary>
        public override void setPropertyFromObject(global::java.util.Map props, global::System.Object obj)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(
                     this, "com.ibm.mq.jms.admin.APCNOPT", "setPropertyFromObject(Hashtable,Object)", new object[] {props, obj});
            }
            try
            {
                global::System.String val;
                if (obj is global::com.ibm.mq.jms.MQConnectionFactory)
                {
                    // The mask comes straight from the factory, so any bits it holds beyond the
                    // known flags are lost in the text written to the map.
                    int mqconnoptval = ((global::com.ibm.mq.jms.MQConnectionFactory) obj).getMQConnectionOptions();
                    val = valToString(mqconnoptval);
                }
                else
                {
                    global::javax.jms.JMSException e2 = new global::javax.jms.JMSException(
                        global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage("JMSADM1016", "object is an unexpected type"),
                        "JMSADM1016");
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
                             this, "com.ibm.mq.jms.admin.APCNOPT", "setPropertyFromObject(Hashtable,Object)", e2);
                    }
                    throw e2;
                }
                if (val != null
                        && !global::System.Object.ReferenceEquals(val, ""))
                {
                    props.put(LONGNAME, val);
                }
            }
            finally
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(
                         this, "com.ibm.mq.jms.admin.APCNOPT", "setPropertyFromObject(Hashtable,Object)");
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                     this, "com.ibm.mq.jms.admin.APCNOPT", "setPropertyFromObject(Hashtable,Object)");
            }
        }

        /// <summary>
        /// Returns CONNOPT, the key under which setPropertyFromObject writes the text form.
        /// </summary>
        public override global::System.String longName()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(
                     this, "com.ibm.mq.jms.admin.APCNOPT", "longName()");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                     this, "com.ibm.mq.jms.admin.APCNOPT", "longName()", LONGNAME);
            }
            return LONGNAME;
        }

        /// <summary>
        /// Returns CNOPT, the name passed to getProperty on input and carried in the BAOException
        /// errors raised here.
        /// </summary>
        public override global::System.String shortName()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(
                     this, "com.ibm.mq.jms.admin.APCNOPT", "shortName()");
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                     this, "com.ibm.mq.jms.admin.APCNOPT", "shortName()", SHORTNAME);
            }
            return SHORTNAME;
        }

        /// <summary>
        /// Runs once when the type is first used, recording the build identifier in the trace only
        /// if tracing is already on at that moment.
        /// </summary>
        static APCNOPT()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(
                    "com.ibm.mq.jms.admin.APCNOPT", "static", "SCCS id", sccsid);
            }
        }
    }
}
