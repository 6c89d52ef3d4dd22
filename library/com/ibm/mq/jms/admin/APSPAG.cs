using System;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;

namespace com.ibm.mq.jms.admin
{

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

/// <summary>
/// Class com.ibm.mq.jms.admin.APSPAG
/// </summary>

	public class APSPAG : AP
	{

	  internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	  private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSPAG.java";

	  public const string LONGNAME = "SYNCPOINTALLGETS";

	  public const string SHORTNAME = "SPAG";


	  /// <summary>
	  /// This method converts a string, the YES or NO value (ignoring  case), 
	  /// into a boolean.
	  /// </summary>
	  /// <param name="s">
	  /// The string, the YES or NO value (ignoring  case)
	  /// </param>
	  /// <returns>The boolean value
	  /// </returns>
	  /// <exception cref="BAOException">
	  /// if the string is neither the YES nor the NO value.
	  /// </exception>
	  public static bool stringToVal(string s)
	  {
		if (Trace.isOn)
		{
		  Trace.entry("com.ibm.mq.jms.admin.APSPAG", "stringToVal(String)", new object[] {s});
		}
		bool val;
		// The input is upper-cased before it is compared with NO and YES, so "no", "No" and "NO"
		// all behave alike. The upper-cased text is also what the error reports, not the original
		// input.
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
		  // The error names the short attribute SPAG and the rejected value. Only NO and YES get
		  // past this point; anything else, including an empty string, is rejected here.
		  BAOException baoex = new BAOException(4, SHORTNAME, S);
		  if (Trace.isOn)
		  {
			Trace.throwing("com.ibm.mq.jms.admin.APSPAG", "stringToVal(String)", baoex);
		  }
		  throw baoex;
		}
		if (Trace.isOn)
		{
		  Trace.exit("com.ibm.mq.jms.admin.APSPAG", "stringToVal(String)", java.lang.Boolean.valueOf(val));
		}
		return val;
	  } // end stringToVal


	  /// <summary>
	  /// This method converts a boolean into a string, representing the value.
	  /// The value is either Yes or No.  
	  /// </summary>
	  /// <param name="spag">
	  /// The boolean value
	  /// </param>
	  /// <returns>
	  /// A String which represents the boolean. The value is either Yes or No.
	  /// </returns>
	  public static string valToString(bool spag)
	  {
		bool Spag = spag;
		if (Trace.isOn)
		{
		  Trace.entry("com.ibm.mq.jms.admin.APSPAG", "valToString(boolean)", new object[] {java.lang.Boolean.valueOf(Spag)});
		}
		string S;
		// true becomes YES and false becomes NO, matching what stringToVal accepts. A value
		// written here reads back as the same boolean, for example true → YES → true.
		if (Spag == true)
		{
		  S = YES;
		}
		else
		{
		  S = NO;
		}
		if (Trace.isOn)
		{
		  Trace.exit("com.ibm.mq.jms.admin.APSPAG", "valToString(boolean)", S);
		}
		return S;
	  } // end valToString


	  /// <summary>
	  /// Sets the value of the SPAG attribute for the specified object, corresponding
	  /// to its value in the specified properties (if it exists)
	  /// <para>
	  /// For the SPAG attribute (SYNCPOINTALLGETS)
	  /// </para>
	  /// </summary>
	  /// <param name="obj">
	  /// The object whose attribute is being set
	  /// (a MQConnectionFactory)
	  /// </param>
	  /// <param name="props">
	  /// The Hashtable continaing the value of the attribute. If this is
	  ///            passed as null, use Default values and do not throw an exception.
	  /// </param>
	  public override void setObjectFromProperty(object obj, java.util.Map props)
	  {
		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jms.admin.APSPAG", "setObjectFromProperty(Object,Hashtable)", new object[] {obj, props});
		}
		try
		{
		  // The value is looked up by SHORTNAME. A null result means the attribute is absent, and
		  // the factory keeps its current syncpoint setting.
		  object propval = getProperty(SHORTNAME, props);
		  if (propval != null)
		  {
			int iVal;
			bool bVal;
			// An Integer is accepted as well as a Boolean or a string. Only 1 means true; every
			// other number, for example 0, 2 or -1, gives false and raises no error.
			if (propval is java.lang.Integer)
			{
				iVal = ((java.lang.Integer) propval).intValue();
			  bVal = (iVal == 1);
			}
			else if (propval is java.lang.Boolean)
			{
			  bVal = ((java.lang.Boolean) propval).booleanValue();
			}
			else
			{
			  // Any value that is neither an Integer nor a Boolean is cast to string. A value of
			  // some other type therefore fails at the cast, not with a BAOException.
			  bVal = stringToVal((string) propval);
			}
			// The value is converted before the object type is checked. A bad value is reported
			// first, even when the object type is also wrong.
			if (obj is MQConnectionFactory)
			{
			  ((MQConnectionFactory) obj).setSyncpointAllGets(bVal);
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
				Trace.throwing(this, "com.ibm.mq.jms.admin.APSPAG", "setObjectFromProperty(Object,Hashtable)", jmsex, 2);
			  }
			  throw jmsex;
			}
		  }
		}
		catch (JMSException e)
		{
		// rethrow
		  if (Trace.isOn)
		  {
			Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSPAG", "setObjectFromProperty(Object,Hashtable)", e);
		  }
		  if (Trace.isOn)
		  {
			Trace.throwing(this, "com.ibm.mq.jms.admin.APSPAG", "setObjectFromProperty(Object,Hashtable)", e, 3);
		  }
		  throw e;
		}
		finally
		{
		  if (Trace.isOn)
		  {
		  Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSPAG", "setObjectFromProperty(Object,Hashtable)");
		  }
		}
		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jms.admin.APSPAG", "setObjectFromProperty(Object,Hashtable)");
		}
	  } // end setObjectFromProperty


	  /// <summary>
	  /// Sets the property in the Hashtable to the value of the SPAG attribute 
	  /// of the object. 
	  /// <para>
	  /// For the SPAG attribute (SYNCPOINTALLGETS).
	  /// </para>
	  /// </summary>
	  /// <param name="props">
	  /// The Hashtable containing the configuration properties
	  /// </param>
	  /// <param name="obj">
	  /// The JMS object supplying the values.
	  /// </param>
	  /// <exception cref="JMSException">
	  /// if an error occurs reading the JMS object fields.
	  /// </exception>
	  public override void setPropertyFromObject(java.util.Map props, object obj)
	  {
		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jms.admin.APSPAG", "setPropertyFromObject(Hashtable,Object)", new object[] {props, obj});
		}
		try
		{
		  string strVal;
		  // Only an MQConnectionFactory holds this attribute. Any other object raises JMSADM1016
		  // and props is left unchanged.
		  if (obj is MQConnectionFactory)
		  {
			bool bVal = ((MQConnectionFactory) obj).getSyncpointAllGets();
			// valToString yields only YES or NO, so the put below always runs when the object type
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
			  Trace.throwing(this, "com.ibm.mq.jms.admin.APSPAG", "setPropertyFromObject(Hashtable,Object)", jmsex);
			}
			throw jmsex;
		  }
		  if (strVal != null)
		  {
			// The value is stored under LONGNAME, SYNCPOINTALLGETS, while setObjectFromProperty
			// reads by SHORTNAME, SPAG.
			props.put(LONGNAME, strVal);
		  }
		}
		finally
		{
		  if (Trace.isOn)
		  {
		  Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSPAG", "setPropertyFromObject(Hashtable,Object)");
		  }
		}
		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jms.admin.APSPAG", "setPropertyFromObject(Hashtable,Object)");
		}

	  } // end setPropertyFromObject


	  /// <summary>
	  /// Returns the 'long' property name. 
	  /// 'Long' is relative - all properties names are short and we shorthand them
	  /// all further for the messages.... this is consistent with other
	  /// attribute classes, though...
	  /// <para>
	  /// For the SPAG attribute - SYNCPOINTALLGETS
	  /// </para>
	  /// </summary>
	  /// <returns>
	  /// the long name said as a <code>java.lang.String</code>
	  /// </returns>
	  public override string longName()
	  {
		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jms.admin.APSPAG", "longName()");
		}
		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jms.admin.APSPAG", "longName()", LONGNAME);
		}
		// This name is the key that setPropertyFromObject writes to props.
		return LONGNAME;
	  } // end longName


	  /// <summary>
	  /// Returns the short property name.
	  /// <para>
	  /// For the SPAG attributes SPAG.
	  /// </para>
	  /// </summary>
	  /// <returns>
	  /// The short name as a <code>java.lang.String</code>
	  /// </returns>
	  public override string shortName()
	  {
		if (Trace.isOn)
		{
		  Trace.entry(this, "com.ibm.mq.jms.admin.APSPAG", "shortName()");
		}
		if (Trace.isOn)
		{
		  Trace.exit(this, "com.ibm.mq.jms.admin.APSPAG", "shortName()", SHORTNAME);
		}
		return SHORTNAME;
	  } // end shortName

	  /// <summary>
	  /// When tracing is on at class load, the build id is traced once.
	  /// </summary>
	  static APSPAG()
	  {
		if (Trace.isOn)
		{
		  Trace.data("com.ibm.mq.jms.admin.APSPAG", "static", "SCCS id", sccsid);
		} // end static
	  }
	}

}
