using System;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;
using java.util;
namespace com.ibm.mq.jms.admin
{
    /// <summary>
    /// Maps the SPARSESUBS property (short form SSUBS) between YES/NO text and the
    /// sparse-subscription flag on an MQConnectionFactory.
    /// </summary>
    public class APSBRWS : AP
    {
        internal const string copyright_notice1 = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSBRWS.java";
        public new const string LONGNAME = "SPARSESUBS";
        public new const string SHORTNAME = "SSUBS";

        /// <summary>Constructor</summary>
        public APSBRWS()
            : base()
        {
        }
        /// <summary>
        /// stringToVal
        /// </summary>
        /// <param name="s">Input parameter s of type String.</param>
        /// <returns>boolean</returns>
        public static bool stringToVal(string s) //throws BAOException
        {
            // ---------------------------------------------------------------------
            // Start of method
            if (Trace.isOn) Trace.entry("com.ibm.mq.jms.admin.APSBRWS", "stringToVal(String)", new Object[] { s });
            // ---------------------------------------------------------------------
            string s2 = s.ToUpper();
            // Assigned on every path that does not throw.
            bool x; // Return value
            // ---------------------------------------------------------------------
            // convert this value to its enum equivalent
            // ---------------------------------------------------------------------
            if (s2.Equals(NO)) x = false;
            else if (s2.Equals(YES)) x = true;
            else
            {
                // Only the YES and NO constants from the base class are accepted, compared after
                // upper-casing; for example "true" or "1" as text is rejected with the upper-cased
                // value in the error.
                BAOException baoe = new BAOException(4, SHORTNAME, s2);
                // -----------------------------------------------------------------
                // Method exit
                if (Trace.isOn) Trace.throwing("com.ibm.mq.jms.admin.APSBRWS", "stringToVal(String)", baoe);
                // -----------------------------------------------------------------
                throw (baoe);
            }
            // ---------------------------------------------------------------------
            // Method exit
            if (Trace.isOn) Trace.exit("com.ibm.mq.jms.admin.APSBRWS", "stringToVal(String)", java.lang.Boolean.valueOf(x));
            return x;
        }
        /// <summary>
        /// valToString
        /// </summary>
        /// <param name="x">Input parameter x of type boolean.</param>
        /// <returns>String</returns>
        public static string valToString(bool x) //throws JMSException 
        {
            // ---------------------------------------------------------------------
            // Start of method
            if (Trace.isOn) Trace.entry("com.ibm.mq.jms.admin.APSBRWS", "valToString(boolean)", new Object[] { java.lang.Boolean.valueOf(x) });
            // -----------------------------------------------------------------
            // Now convert this boolean to a String
            string toString;
            // Always returns YES or NO and never null.
            if (x)
            {
                toString = YES;
            }
            else
            {
                toString = NO;
            }
            if (Trace.isOn) Trace.exit("com.ibm.mq.jms.admin.APSBRWS", "valToString(boolean)", toString);
            return toString;
        }

        /// <summary>
        /// setObjectFromProperty
        /// </summary>
        /// <param name="obj">Input parameter obj of type Object.</param>
        /// <param name="props">Input parameter props of type Hashtable.</param>
        /// <returns>void</returns>
        public override void setObjectFromProperty(object obj, Map props)
        {
            try
            {
                // -----------------------------------------------------------------
                // Start of method
                if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jms.admin.APSBRWS", "setObjectFromProperty(Object,Hashtable)", new Object[] { obj, props });
                // -----------------------------------------------------------------
                object rta = getProperty(SHORTNAME, props);
                // A missing property leaves the factory flag unchanged, so an update that omits it
                // keeps the current setting.
                if (rta != null) //in case this is an MO_UPDATE Config Change Event
                {
                    // Three input forms are accepted: Integer, Boolean and string, in that order
                    // of checking.
                    bool rt;
                    // --------------------------------------------------------------
                    // convert to an Bool because this format used by the object
                    if (rta is java.lang.Integer)
                    {
                        // Only exactly 1 means true; 0, 2 and -1 all give false, so this is not a
                        // general zero/nonzero test.
                        int j = ((java.lang.Integer)rta).intValue();
                        if (j == 1) rt = true;
                        else rt = false;
                    }
                    else if (rta is java.lang.Boolean)
                    {
                        java.lang.Boolean b = (java.lang.Boolean)rta;
                        // A Boolean is taken as is, with no string conversion.
                        rt = b.booleanValue();
                    }
                    // or convert from a string which might be enum equiv or int equiv.
                    else rt = stringToVal((string)rta);
                    // -------------------------------------------------------------
                    // make appropriate calls
                    // We have to check the type of the object here, because this method
                    // is used by the listener, so we can't guarantee that we only see
                    // MQConnectionFactories!
                    if (obj is MQConnectionFactory) ((MQConnectionFactory)obj).setSparseSubscriptions(rt);
                    else
                    {
                        // Setting the flag is accepted only for MQConnectionFactory and its
                        // subclasses; anything else is rejected here.
                        string x1 = "object supplied as an unexpected " + "type " + obj.GetType();
                        String rn = "JMSADM1016";
                        string s = ConfigEnvironment.getErrorMessage(rn, x1);
                        JMSException jmse = new JMSException(s, rn);
                        if (Trace.isOn) Trace.throwing(this, "com.ibm.mq.jms.admin.APSBRWS", "setObjectFromProperty(Object,Hashtable)", jmse, 2);
                        throw (jmse);
                    }
                }
            }
            catch (JMSException exception)
            {
                // A BAOException from stringToVal is not a JMSException in this catch, so if it
                // propagates it does so without this catch-block trace.
                if (Trace.isOn) Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSBRWS", "setObjectFromProperty(Object,Hashtable)", exception);
                if (Trace.isOn) Trace.throwing(this, "com.ibm.mq.jms.admin.APSBRWS", "setObjectFromProperty(Object,Hashtable)", exception, 3);
                throw (exception);
            }
            finally
            {
                if (Trace.isOn) Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSBRWS", "setObjectFromProperty(Object,Hashtable)");
            }
            // ---------------------------------------------------------------------
            // Method exit
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jms.admin.APSBRWS", "setObjectFromProperty(Object,Hashtable)");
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
                if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jms.admin.APSBRWS", "setPropertyFromObject(Hashtable,Object)", new Object[] { props, obj });
                // -----------------------------------------------------------------
                bool froms; // Type required by JMS interface
                // We have to check the type of the object here, because this method
                // is used by the listener, so we can't guarantee that we only see
                // MQConnectionFactories!
                if (obj is MQTopicConnectionFactory || obj is MQConnectionFactory)
                    froms = ((MQConnectionFactory)obj).getSparseSubscriptions();
                else
                {
                    // The message lacks the runtime type, unlike the one in setObjectFromProperty,
                    // so the trace alone does not show what was passed.
                    string x1 = "object is an unexpected type";

                    String rn = "JMSADM1016";
                    string s = ConfigEnvironment.getErrorMessage(rn, x1);
                    JMSException jmse = new JMSException(s, rn);
                    if (Trace.isOn) Trace.throwing(this, "com.ibm.mq.jms.admin.APSBRWS", "setPropertyFromObject(Hashtable,Object)", jmse);
                    throw (jmse);
                }
                // --------------------------------------------------------------------
                // Now convert this boolean to a String
                string toString = null;
                // valToString never returns null, so the null check below always passes and the
                // property is always written.
                toString = valToString(froms);
                // -----------------------------------------------------------------
                // put into hashtable, unless there is no value to store
                if (toString != null)
                {
                    // The value is stored under the long name, although it is read under the short
                    // name in setObjectFromProperty; the two sides depend on getProperty resolving
                    // either name.
                    props.put(LONGNAME, toString);
                }
            }
            finally
            {
                if (Trace.isOn) Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSBRWS", "setPropertyFromObject(Hashtable,Object)");
            }
            // -------------------------------------------------------------------------
            // Method exit
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jms.admin.APSBRWS", "setPropertyFromObject(Hashtable,Object)");
        }
        /// <summary>
        /// longName
        /// </summary>
        /// <returns>String</returns>
        public override string longName()
        {
            // -----------------------------------------------------------------
            // Start of method
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jms.admin.APSBRWS", "longName()");
            // -----------------------------------------------------------------
            // Method exit
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jms.admin.APSBRWS", "longName()", LONGNAME);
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
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jms.admin.APSBRWS", "shortName()");
            // -----------------------------------------------------------------
            // Method exit
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jms.admin.APSBRWS", "shortName()", SHORTNAME);
            return SHORTNAME;
        }
        // ------------------------------------------------------------------
        // class constructor - echo SCCS ID
        static APSBRWS()
        {
            // Runs once when the type is first used, and only writes the build identifier when
            // tracing is already on at that moment.
            if (Trace.isOn) Trace.data("com.ibm.mq.jms.admin.APSBRWS", "static", "SCCS id", sccsid);
        }
    }
}
