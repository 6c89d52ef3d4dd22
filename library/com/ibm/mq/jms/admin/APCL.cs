/*
 * Converts the cleanup level of an MQConnectionFactory between its integer form and the words
 * ASPROP, NONE, SAFE and STRONG, so the setting can be read from and written to an administration
 * property map. stringToVal and valToString are inverse maps over the four values -1, 0, 1 and 2.
 * objToInt accepts either an Integer or a word, and it passes a word through stringToVal.
 * setObjectFromProperty takes the value from a map, converts it and applies it to the factory.
 * setPropertyFromObject reads the factory's level and writes its word back into the map.
 */
namespace com.ibm.mq.jms.admin
{
	using System;
	using javax.jms;
	using com.ibm.msg.client.commonservices.trace;

	/// <summary>
	/// Handles the property known by the long name CLEANUP and the short name CL by overriding the
	/// AP members for this one setting.
	/// </summary>
	public class APCL : com.ibm.mq.jms.admin.AP
	{
	    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - " + "Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	
	    private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q " + "pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCL.java";
	
	    public const string LONGNAME = "CLEANUP";
	
	    public const string SHORTNAME = "CL";
	
	    /// <summary>
	    /// stringToVal accepts these words in any letter case and maps ASPROP to -1, NONE to 0,
	    /// SAFE to 1 and STRONG to 2; valToString maps those numbers back to the same words.
	    /// </summary>
	    public const string CLEANUP_AS_PROPERTY = "ASPROP";
	
	    public const string CLEANUP_NONE = "NONE";
	
	    public const string CLEANUP_SAFE = "SAFE";
	
	    public const string CLEANUP_STRONG = "STRONG";
	
	    public APCL() : base()
	    {
	    }
	
	    public static int objToInt(object value)
	    {
	        if (Trace.isOn)
	            Trace.entry("com.ibm.mq.jms.admin.APCL", "objToInt(Object)", new object[]{value});
	        try
	        {
	            int result;
	            // An Integer is returned as it is, with no range check here. Integer 2 gives 2 and
	            // Integer 7 gives 7, so it is up to the caller to reject a bad number.
	            if (value is java.lang.Integer)
	            {
	                result = ((java.lang.Integer) value).intValue();
	            }
	            else if (value is string)
	            {
	                string s = (string)value;
	                // Words are matched by stringToVal, so "safe" gives 1, and an unknown word
	                // throws BAOException from there.
	                result = stringToVal(s);
	            }
	            else
	            {
	                // Any other type, including null, is rejected with a JMSException that carries
	                // the code JMSADM1016.
	                string detail = "value supplied as an unexpected object type";
	                string s2 = "JMSADM1016";
	                string message = ConfigEnvironment.getErrorMessage(s2, detail);
	                JMSException jMSException = new JMSException(message, s2);
	                if (Trace.isOn)
	                    Trace.throwing("com.ibm.mq.jms.admin.APCL", "objToInt(Object)", jMSException);
	                throw jMSException;
	            }
	            if (Trace.isOn)
	                Trace.exit("com.ibm.mq.jms.admin.APCL", "objToInt(Object)", java.lang.Integer.valueOf(result));
	            return result;
	        }
	        finally
	        {
	            if (Trace.isOn)
	                Trace.finallyBlock("com.ibm.mq.jms.admin.APCL", "objToInt(Object)");
	        }
	    }
	
	    public static string valToString(int i)
	    {
	        if (Trace.isOn)
	            Trace.entry("com.ibm.mq.jms.admin.APCL", "valToString(int)", new object[]{java.lang.Integer.valueOf(i)});
	        string s;
	        // Each of -1, 0, 1 and 2 maps to its word, so valToString(stringToVal("strong"))
	        // yields "STRONG". Any other int throws a JMSException with the code JMSADM1016.
	        if (i == -1)
	    {
	            s = CLEANUP_AS_PROPERTY;
	    }
	    else
	    {
	        if (i == 0)
	    {
	                s = CLEANUP_NONE;
	    }
	    else
	    {
	            if (i == 1)
	    {
	                    s = CLEANUP_SAFE;
	    }
	        else
	    {
	                if (i == 2)
	    {
	                        s = CLEANUP_STRONG;
	    }
	            else
	    {
	                        string s2 = "broker version unexpected value " + i;
	                        string code = "JMSADM1016";
	                        string message = ConfigEnvironment.getErrorMessage(code, s2);
	                        JMSException jMSException = new JMSException(message, code);
	                        if (Trace.isOn)
	                            Trace.throwing("com.ibm.mq.jms.admin.APCL", "valToString(int)", jMSException);
	                        throw jMSException;
	    }}}}
	        if (Trace.isOn)
	            Trace.exit("com.ibm.mq.jms.admin.APCL", "valToString(int)", s);
	        return s;
	    }
	
	    public static int stringToVal(string s)
	    {
	        if (Trace.isOn)
	            Trace.entry("com.ibm.mq.jms.admin.APCL", "stringToVal(String)", new object[]{s});
	        // Upper-casing first makes the match case-insensitive, so "Safe" and "SAFE" both give
	        // 1. s must not be null, because ToUpper is called on it directly.
	        string upper = s.ToUpper();
	        int j;
	        if (upper.Equals(CLEANUP_AS_PROPERTY))
	    {
	            j = -1;
	    }
	    else
	    {
	        if (upper.Equals(CLEANUP_NONE))
	    {
	                j = 0;
	    }
	    else
	    {
	            if (upper.Equals(CLEANUP_SAFE))
	    {
	                    j = 1;
	    }
	        else
	    {
	                if (upper.Equals(CLEANUP_STRONG))
	    {
	                        j = 2;
	    }
	            else
	    {
	                        // An unmatched word raises BAOException with the number 4 and the
	                        // short name CL, and it carries the upper-cased text rather than the
	                        // text as given.
	                        BAOException bAOException = new BAOException(4, SHORTNAME, upper);
	                        if (Trace.isOn)
	                            Trace.throwing("com.ibm.mq.jms.admin.APCL", "stringToVal(String)", bAOException);
	                        throw bAOException;
	    }}}}
	        if (Trace.isOn)
	            Trace.exit("com.ibm.mq.jms.admin.APCL", "stringToVal(String)", java.lang.Integer.valueOf(j));
	        return j;
	    }
	
	    public override void setObjectFromProperty(object obj, java.util.Map props)
	    {
	        if (Trace.isOn)
	            Trace.entry(this, "com.ibm.mq.jms.admin.APCL", "setObjectFromProperty(Object,Hashtable)", new object[]{obj, props});
	        try
	        {
	            // If the property is missing (null), the object is left untouched and the method
	            // returns normally.
	            object value = com.ibm.mq.jms.admin.AP.getProperty(SHORTNAME, props);
	            if (value != null)
	            {
	                // The value is converted before obj's type is checked, so a bad value is
	                // reported even when obj is also of the wrong type.
	                int j = objToInt(value);
	                if (obj is MQConnectionFactory)
	                {
	                    try
	                    {
	                        ((MQConnectionFactory) obj).setCleanupLevel(j);
	                    }
	                    catch (JMSException jMSException)
	                    {
	                        if (Trace.isOn)
	                            Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCL", "setObjectFromProperty(Object,Hashtable)", jMSException, 1);
	                        // A JMSException from setCleanupLevel is replaced by a BAOException
	                        // that names CL and the rejected integer, for example "7"; the first
	                        // exception is not attached to it.
	                        BAOException bAOException = new BAOException(4, SHORTNAME, java.lang.Integer.toString(j));
	                        if (Trace.isOn)
	                            Trace.throwing(this, "com.ibm.mq.jms.admin.APCL", "setObjectFromProperty(Object,Hashtable)", bAOException, 1);
	                        throw bAOException;
	                    }
	                }
	                else
	                {
	                    // Objects other than MQConnectionFactory are refused only when a value is
	                    // present; when there is no value, the type is never checked.
	                    string detail = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
	                    string s2 = "JMSADM1016";
	                    string message = ConfigEnvironment.getErrorMessage(s2, detail);
	                    JMSException jMSException = new JMSException(message, s2);
	                    if (Trace.isOn)
	                        Trace.throwing(this, "com.ibm.mq.jms.admin.APCL", "setObjectFromProperty(Object,Hashtable)", jMSException, 2);
	                    throw jMSException;
	                }
	            }
	        }
	        catch (BAOException bAOException)
	        {
	            // Both catch blocks only trace and rethrow the same exception object, so callers
	            // receive BAOException and JMSException with their types unchanged.
	            if (Trace.isOn)
	                Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCL", "setObjectFromProperty(Object,Hashtable)", bAOException, 2);
	            if (Trace.isOn)
	                Trace.throwing(this, "com.ibm.mq.jms.admin.APCL", "setObjectFromProperty(Object,Hashtable)", bAOException, 3);
	            throw bAOException;
	        }
	        catch (JMSException jMSException)
	        {
	            if (Trace.isOn)
	                Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCL", "setObjectFromProperty(Object,Hashtable)", jMSException, 3);
	            if (Trace.isOn)
	                Trace.throwing(this, "com.ibm.mq.jms.admin.APCL", "setObjectFromProperty(Object,Hashtable)", jMSException, 4);
	            throw jMSException;
	        }
	        finally
	        {
	            if (Trace.isOn)
	                Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCL", "setObjectFromProperty(Object,Hashtable)");
	        }
	        if (Trace.isOn)
	            Trace.exit(this, "com.ibm.mq.jms.admin.APCL", "setObjectFromProperty(Object,Hashtable)");
	    }
	
	    public override void setPropertyFromObject(java.util.Map props, object obj)
	    {
	        if (Trace.isOn)
	            Trace.entry(this, "com.ibm.mq.jms.admin.APCL", "setPropertyFromObject(Hashtable,Object)", new object[]{props, obj});
	        try
	        {
	            int j;
	            // Unlike in setObjectFromProperty, this type check always runs, because there is
	            // no missing-value case that could skip it.
	            if (obj is MQConnectionFactory)
	    {
	                    j = ((MQConnectionFactory) obj).getCleanupLevel();
	            }
	            else
	            {
	                string s = "object is an unexpected type";
	                string s2 = "JMSADM1016";
	                string message = ConfigEnvironment.getErrorMessage(s2, s);
	                JMSException jMSException = new JMSException(message, s2);
	                if (Trace.isOn)
	                    Trace.throwing(this, "com.ibm.mq.jms.admin.APCL", "setPropertyFromObject(Hashtable,Object)", jMSException);
	                throw jMSException;
	            }
	            // The word is stored under the key CLEANUP, not CL. If the level is outside -1 to
	            // 2, valToString throws and nothing is written to props.
	            props.put(LONGNAME, valToString(j));
	        }
	        finally
	        {
	            if (Trace.isOn)
	                Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCL", "setPropertyFromObject(Hashtable,Object)");
	        }
	        if (Trace.isOn)
	            Trace.exit(this, "com.ibm.mq.jms.admin.APCL", "setPropertyFromObject(Hashtable,Object)");
	    }
	
	    /// <summary>
	    /// Returns CLEANUP, the same constant that setPropertyFromObject uses as its map key.
	    /// </summary>
	    public override string longName()
	    {
	        if (Trace.isOn)
	            Trace.entry(this, "com.ibm.mq.jms.admin.APCL", "longName()");
	        if (Trace.isOn)
	            Trace.exit(this, "com.ibm.mq.jms.admin.APCL", "longName()", LONGNAME);
	        return LONGNAME;
	    }
	
	    /// <summary>
	    /// Returns CL, the name that setObjectFromProperty passes to AP.getProperty and that
	    /// appears in BAOException reports.
	    /// </summary>
	    public override string shortName()
	    {
	        if (Trace.isOn)
	            Trace.entry(this, "com.ibm.mq.jms.admin.APCL", "shortName()");
	        if (Trace.isOn)
	            Trace.exit(this, "com.ibm.mq.jms.admin.APCL", "shortName()", SHORTNAME);
	        return SHORTNAME;
	    }
	
	    /// <summary>
	    /// Runs once, when the type is first used, and logs the identification string only if
	    /// tracing is on at that moment.
	    /// </summary>
	    static APCL()
	    {
	        if (Trace.isOn)
	            Trace.data("com.ibm.mq.jms.admin.APCL", "static", "SCCS id", sccsid);
	    }
	}
}
