using System;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;
using java.util;
namespace com.ibm.mq.jms.admin
{
    /// <summary>
    /// Maps the REPLYTOSTYLE property (short form RTOST) between its stored text value and the
    /// reply-to style held on an MQDestination. Text values DEFAULT, MQMD and RFH2 correspond to
    /// the ints 0, 1 and 2.
    /// </summary>
    public class APRTOST : AP
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2001, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRTOST.java";
        /// <summary>
        /// The new modifier hides the base class constants; callers that read AP.LONGNAME get the
        /// base value, not this one, so use longName() for polymorphic access.
        /// </summary>
        public new const string LONGNAME = "REPLYTOSTYLE";
        public new const string SHORTNAME = "RTOST";
        public const string RS_DEFAULT = "DEFAULT";
        public const string RS_MQMD = "MQMD";
        public const string RS_RFH2 = "RFH2";
        /// <summary>Constructor</summary>
        public APRTOST() : base()
        {
        }
        /// <summary>
        /// stringToVal
        /// </summary>
        /// <param name="s">Input parameter s of type String.</param>
        /// <returns>int</returns>
        public static int stringToVal(string s) //throws BAOException
        {
            // ---------------------------------------------------------------------
            // Start of method
            if (Trace.isOn) Trace.entry("com.ibm.mq.jms.admin.APRTOST", "stringToVal(String)", new Object[] { s });
            // ---------------------------------------------------------------------
            string s2 = s.ToUpper();
            // Assigned on every path that does not throw, so no default is needed.
            int x; // Return value
            // ---------------------------------------------------------------------
            // convert this value to its enum equivalent
            // ---------------------------------------------------------------------
            if (s2.Equals(RS_DEFAULT)) x = 0;
            else if (s2.Equals(RS_MQMD)) x = 1;
            else if (s2.Equals(RS_RFH2)) x = 2;
            else
            {
                // Any value other than the three names is rejected, including digit strings such
                // as "1": only an Integer object takes the numeric path in setObjectFromProperty.
                // The upper-cased text is what appears in the error, so "mqmd2" is reported as
                // MQMD2.
                BAOException baoe = new BAOException(4, SHORTNAME, s2);
                // -----------------------------------------------------------------
                // Method exit
                if (Trace.isOn) Trace.throwing("com.ibm.mq.jms.admin.APRTOST", "stringToVal(String)", baoe);
                // -----------------------------------------------------------------
                throw (baoe);
            }
            // ---------------------------------------------------------------------
            // Method exit
            if (Trace.isOn) Trace.exit("com.ibm.mq.jms.admin.APRTOST", "stringToVal(String)", java.lang.Integer.valueOf(x));
            // Matching ignores case because the input is upper-cased first; for example "rfh2"
            // gives 2. A null s fails with a null reference before any check runs.
            return x;
        }

        /// <summary>
        /// setObjectFromProperty
        /// </summary>
        /// <param name="obj">Input parameter obj of type Object.</param>
        /// <param name="props">Input parameter props of type Hashtable.</param>
        /// <returns>void</returns>
        public override void setObjectFromProperty(object obj, Map props)
        {
            // Both catch blocks only trace and rethrow, so callers see the same exception; the
            // finally trace runs on success and on failure alike.
            try
            {
                // -----------------------------------------------------------------
                // Start of method
                if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jms.admin.APRTOST", "setObjectFromProperty(Object,Hashtable)", new Object[] { obj, props });
                // -----------------------------------------------------------------
                object rta = getProperty(SHORTNAME, props);
                // A missing property leaves the object untouched, so a partial update does not
                // reset the reply-to style to DEFAULT.
                if (rta != null) //in case this is an MO_UPDATE Config Change Event
                {
                    // An Integer is passed through unchecked, so a stored 7 reaches
                    // setReplyToStyle as 7; only string input is range-checked here.
                    int rt;
                    // -------------------------------------------------------------
                    // convert to an int because this format used by the object
                    if (rta is java.lang.Integer) rt = ((java.lang.Integer)rta).intValue();
                    // or convert from a string which might be enum equiv or int equiv.
                    else rt = stringToVal((string)rta);
                    // -------------------------------------------------------------
                    // make appropriate calls
                    // We have to check the type of the object here, because this method
                    // is used by the listener, so we can't guarantee that we only see
                    // MQDestinations!
                    if (obj is MQDestination) ((MQDestination)obj).setReplyToStyle(rt);
                    else
                    {
                        // The message names the actual runtime type so the listener's trace shows
                        // what was passed in.
                        string x1 = "object supplied as an unexpected " + "type " + obj.GetType();
                        String rn = "JMSADM1016";
                        string s = ConfigEnvironment.getErrorMessage(rn, x1);
                        JMSException jmse = new JMSException(s, rn);
                        if (Trace.isOn) Trace.throwing(this, "com.ibm.mq.jms.admin.APRTOST", "setObjectFromProperty(Object,Hashtable)", jmse, 1);
                        throw (jmse);
                    }
                }
            }
            catch (BAOException exception)
            {
                // The trailing numbers on trace calls tell apart the different throw and catch
                // sites within one method.
                if (Trace.isOn) Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRTOST", "setObjectFromProperty(Object,Hashtable)", exception, 1);
                if (Trace.isOn) Trace.throwing(this, "com.ibm.mq.jms.admin.APRTOST", "setObjectFromProperty(Object,Hashtable)", exception, 2);
                throw (exception);
            }
            catch (JMSException exception2)
            {
                if (Trace.isOn) Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRTOST", "setObjectFromProperty(Object,Hashtable)", exception2, 2);
                if (Trace.isOn) Trace.throwing(this, "com.ibm.mq.jms.admin.APRTOST", "setObjectFromProperty(Object,Hashtable)", exception2, 3);
                throw (exception2);
            }
            finally
            {
                if (Trace.isOn) Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRTOST", "setObjectFromProperty(Object,Hashtable)");
            }
            // ---------------------------------------------------------------------
            // Method exit
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jms.admin.APRTOST", "setObjectFromProperty(Object,Hashtable)");
        }
        /// <summary>
        /// setPropertyFromObject
        /// </summary>
        /// <param name="props">Input parameter props of type Hashtable.</param>
        /// <param name="obj">Input parameter obj of type Object.</param>
        /// <returns>void</returns>
        public override void setPropertyFromObject(Map props, Object obj)
        {
            try
            {
                // -----------------------------------------------------------------
                // Start of method
                if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jms.admin.APRTOST", "setPropertyFromObject(Hashtable,Object)", new Object[] { props, obj });
                // -----------------------------------------------------------------
                int froms; // Type required by JMS interface
                // We have to check the type of the object here, because this method
                // is used by the listener, so we can't guarantee that we only see
                // MQDestinations!
                if (obj is MQDestination) froms = ((MQDestination)obj).getReplyToStyle();
                else
                {
                    string x1 = "object is an unexpected type";
                    String rn = "JMSADM1016";
                    string s = ConfigEnvironment.getErrorMessage(rn, x1);
                    JMSException jmse = new JMSException(s, rn);
                    if (Trace.isOn) Trace.throwing(this, "com.ibm.mq.jms.admin.APRTOST", "setPropertyFromObject(Hashtable,Object)", jmse);
                    throw (jmse);
                }
                // --------------------------------------------------------------------
                // Now convert this back to a String
                String toString = RS_DEFAULT;
                // Any int other than 1 or 2, including out-of-range values, is written back as
                // DEFAULT, so a round trip of 7 stores "DEFAULT".
                if (froms == 1) toString = RS_MQMD;
                else if (froms == 2) toString = RS_RFH2;
                // -----------------------------------------------------------------
                // put into hashtable
                props.put(LONGNAME, toString);
            }
            finally
            {
                if (Trace.isOn) Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRTOST", "setPropertyFromObject(Hashtable,Object)");
            }
            // -------------------------------------------------------------------------
            // Method exit
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jms.admin.APRTOST", "setPropertyFromObject(Hashtable,Object)");
        }
        /// <summary>
        /// longName
        /// </summary>
        /// <returns>String</returns>
        public override string longName()
        {
            // -----------------------------------------------------------------
            // Start of method
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jms.admin.APRTOST", "longName()");
            // -----------------------------------------------------------------
            // Method exit
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jms.admin.APRTOST", "longName()", LONGNAME);
            return LONGNAME;
        }
        /// <summary>
        /// shortName
        /// </summary>
        /// <returns>String</returns>
        public override string shortName()
        {
            // -----------------------------------------------------------------
            // Start of method
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jms.admin.APRTOST", "shortName()");
            // -----------------------------------------------------------------
            // Method exit
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jms.admin.APRTOST", "shortName()", SHORTNAME);
            return SHORTNAME;
        }
        // ------------------------------------------------------------------
        // class constructor - echo SCCS ID
        static APRTOST()
        {
            if (Trace.isOn) Trace.data("com.ibm.mq.jms.admin.APRTOST", "static", "SCCS id", sccsid);
        }
    }
}
