using System;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;

namespace com.ibm.mq.jms.admin
{

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

/// <summary>
/// Class com.ibm.mq.jms.admin.APSFIPS </summary>

	public class APSFIPS : AP
	{

	  internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	  private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSFIPS.java";

	  public const string LONGNAME = "SSLFIPSREQUIRED";

	  public const string SHORTNAME = "SFIPS";




	  /// <summary>
	  /// Converts a string into a boolean.
	  /// </summary>
	  /// <param name="s"> The string to convert </param>
	  /// <returns> The boolean value of the string </returns>
	  /// <exception cref="BAOException"> if the string is neither the YES nor the NO value
	  ///  </exception>
	  public static bool stringToVal(string s)
	  {
		if (Trace.isOn)
		{
		  Trace.entry("com.ibm.mq.jms.admin.APSFIPS", "stringToVal(String)", new object[] {s});
		}
		bool val;
		// The input is upper-cased before it is compared with NO and YES, so the match ignores the
		// case of what the administrator typed. The upper-cased form, not the original text, is
		// also what goes into the error below.
		string S = s.ToUpper();
		if (S.Equals(NO))
		{
		  val = false;
		}
		else if (S.Equals(YES))
		{
		  val = true;
		}
		else
		{
		  // The error carries the short name SFIPS and the rejected value, so the message names
		  // the attribute in the form used on the command line. Only NO and YES are accepted; any
		  // other text, including an empty string, ends here.
		  BAOException baoex = new BAOException(4, SHORTNAME, S);
		  if (Trace.isOn)
		  {
			Trace.throwing("com.ibm.mq.jms.admin.APSFIPS", "stringToVal(String)", baoex);
		  }
		  throw baoex;
		}
		if (Trace.isOn)
		{
		  Trace.exit("com.ibm.mq.jms.admin.APSFIPS", "stringToVal(String)", java.lang.Boolean.valueOf(val));
		}
		return val;
	  } // end stringToVal


	  /// <summary>
	  /// Converts a boolean into a string.
	  /// </summary>
	  /// <param name="bVal"> The boolean to convert </param>
	  /// <returns> The string value of the boolean
	  /// </returns>
	  public static string valToString(bool bVal)
	  {
		bool B = bVal;
		if (Trace.isOn)
		{
		  Trace.entry("com.ibm.mq.jms.admin.APSFIPS", "valToString(boolean)", new object[] {java.lang.Boolean.valueOf(B)});
		}
		string S;
		// Maps true to YES and false to NO, the exact pair that stringToVal accepts. Reading back
		// a written value therefore gives the same boolean.
		if (B == true)
		{
		  S = YES;
		}
		else
		{
		  S = NO;
		}
		if (Trace.isOn)
		{
		  Trace.exit("com.ibm.mq.jms.admin.APSFIPS", "valToString(boolean)", S);
		}
		return S;
	  } // end valToString


	  /// <summary>
	  /// Sets the value of the SSL Fips Required attribute for the specified object, corresponding
	  /// to its value in the specified properties (if it exists).
	  /// <para>
	  /// For the SSL Fips Required attribute (SSLFIPSREQUIRED)
	  /// </para>
	  /// </summary>
	  /// <param name="obj"> The object whose attribute is being set (a MQConnectionFactory) </param>
	  /// <param name="props"> The Hashtable continaing the value of the attribute.  If this is
	  /// passed as null, use Default values and do not throw an exception.
	  ///  </param>
	  public override void setObjectFromProperty(object obj, java.util.Map props)
	  {
		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jms.admin.APSFIPS", "setObjectFromProperty(Object,Hashtable)", new object[] {obj, props});
		}
		try // JMSException
		{
		  // The value is looked up by SHORTNAME. A null result means the attribute was not
		  // supplied, and the factory is then left exactly as it was.
		  object propval = getProperty(SHORTNAME, props);
		  if (propval != null)
		  {
			bool bVal;
			// A value that is already a Boolean is used as it is. Any other value is cast to
			// string, so a value of a different type fails at the cast rather than with a
			// BAOException.
			if (propval is java.lang.Boolean)
			{
			  bVal = ((java.lang.Boolean) propval).booleanValue();
			}
			else
			{
			  bVal = stringToVal((string) propval);
			}
			// The value is converted before the object type is checked. A bad value is therefore
			// reported even when the object is also of the wrong type.
			if (obj is MQConnectionFactory)
			{
			  ((MQConnectionFactory) obj).setSSLFipsRequired(bVal);
			}
			else
			{
			  // Prepare throw of JMSADM1016 "object supplied as an unexpected type &1"
			  string inserts = "object supplied as an unexpected type " + obj.GetType();
			  string exceptionId = "JMSADM1016";
			  string errormsg = ConfigEnvironment.getErrorMessage(exceptionId, inserts);
			  JMSException jmsex = new JMSException(errormsg, exceptionId);
			  if (Trace.isOn)
			  {
				Trace.throwing(this, "com.ibm.mq.jms.admin.APSFIPS", "setObjectFromProperty(Object,Hashtable)", jmsex, 2);
			  }
			  throw jmsex;
			}
		  }
		} // End JMSException
		catch (JMSException e)
		{
		// rethrow
		  if (Trace.isOn)
		  {
			Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSFIPS", "setObjectFromProperty(Object,Hashtable)", e);
		  }
		  if (Trace.isOn)
		  {
			Trace.throwing(this, "com.ibm.mq.jms.admin.APSFIPS", "setObjectFromProperty(Object,Hashtable)", e, 3);
		  }
		  throw e;
		}
		finally
		{
		  if (Trace.isOn)
		  {
			Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSFIPS", "setObjectFromProperty(Object,Hashtable)");
		  }
		}
		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jms.admin.APSFIPS", "setObjectFromProperty(Object,Hashtable)");
		}
	  } // end setObjectFromProperty


	  /// <summary>
	  /// Sets the property in the Hashtable to the value of the SSL Fips Required attribute of the object.
	  /// <para>
	  /// For the SSL FIPS required attribute (SSLFIPSREQUIRED).
	  /// </para>
	  /// </summary>
	  /// <param name="props"> The Hashtable containing the configuration properties </param>
	  /// <param name="obj"> The JMS object supplying the values </param>
	  /// <exception cref="JMSException"> if an error occurs reading the JMS object fields.
	  ///  </exception>
	  public override void setPropertyFromObject(java.util.Map props, object obj)
	  {
		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jms.admin.APSFIPS", "setPropertyFromObject(Hashtable,Object)", new object[] {props, obj});
		}
		try
		{
		  string strVal;
		  // Only an MQConnectionFactory carries this attribute. Any other object raises JMSADM1016
		  // and leaves props untouched.
		  if (obj is MQConnectionFactory)
		  {
			bool bVal = ((MQConnectionFactory) obj).getSSLFipsRequired();
			// valToString always returns YES or NO, so the put below runs whenever the object type
			// is accepted.
			strVal = valToString(bVal);
		  }
		  else
		  {
			// Prepare throw of JMSADM1016 "object is an unexpected type"
			string inserts = "object is an unexpected type";
			string exceptionId = "JMSADM1016";
			string errormsg = ConfigEnvironment.getErrorMessage(exceptionId, inserts);
			JMSException jmsex = new JMSException(errormsg, exceptionId);
			if (Trace.isOn)
			{
			  Trace.throwing(this, "com.ibm.mq.jms.admin.APSFIPS", "setPropertyFromObject(Hashtable,Object)", jmsex);
			}
			throw jmsex;
		  }
		  if (strVal != null)
		  {
			// The value is written under LONGNAME, although setObjectFromProperty reads it by
			// SHORTNAME.
			props.put(LONGNAME, strVal);
		  }
		}
		finally
		{
		  if (Trace.isOn)
		  {
		  Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSFIPS", "setPropertyFromObject(Hashtable,Object)");
		  }
		}
		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jms.admin.APSFIPS", "setPropertyFromObject(Hashtable,Object)");
		}
	  } // end setPropertyFromObject


	  /// <summary>
	  /// Returns the 'long' property name. 'Long' is relative - all properties names are short and
	  /// we shorthand them all further for the messages... this is consistent with other
	  /// attribute classes in the package
	  /// <para>
	  /// For the SSL Fips Required attribute - SSLFIPSREQUIRED
	  /// </para>
	  /// </summary>
	  /// <returns> the long name as a <code>java.lang.String</code>
	  /// </returns>
	  public override string longName()
	  {
		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jms.admin.APSFIPS", "longName()");
		}
		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jms.admin.APSFIPS", "longName()", LONGNAME);
		}
		// The name returned here is the key under which setPropertyFromObject stores the value.
		return LONGNAME;
	  } // end longName


	  /// <summary>
	  /// Returns the short property name.
	  /// <para>
	  /// For the SSL Fips Required attribute - SFIPS
	  /// </para>
	  /// </summary>
	  /// <returns> The short name as a <code>java.lang.String</code>
	  /// </returns>
	  public override string shortName()
	  {
		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jms.admin.APSFIPS", "shortName()");
		}
		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jms.admin.APSFIPS", "shortName()", SHORTNAME);
		}
		return SHORTNAME;
	  } // end shortName

	  /// <summary>
	  /// When tracing is on at class load, the build id is written to the trace once.
	  /// </summary>
	  static APSFIPS()
	  {
		if (Trace.isOn)
		{
		  Trace.data("com.ibm.mq.jms.admin.APSFIPS", "static", "SCCS id", sccsid);
		} // end static
	  }
	}

}
