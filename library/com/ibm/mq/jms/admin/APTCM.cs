/*
 * Copies one yes/no administration setting between a property map and the target-client-matching
 * flag of an MQConnectionFactory, in both directions. stringToVal and valToString convert between
 * the text form (the inherited NO and YES constants) and a bool. setObjectFromProperty reads the
 * value with getProperty under SHORTNAME, converts it, and applies it to the factory.
 * setPropertyFromObject reads the flag back and stores its text form under LONGNAME. Both report a
 * target that is not an MQConnectionFactory as a JMSException with message id JMSADM1016, and each
 * method writes trace records only while Trace.isOn is set.
 */
using System;
using System.Diagnostics;

using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.log;
using com.ibm.msg.client.commonservices.Log;
using com.ibm.msg.client.commonservices.nls;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jms.admin
{


	using JMSException = javax.jms.JMSException;


	public class APTCM : AP
	{

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted " + "Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTCM.java";


		/// <summary>
		/// LONGNAME is the key setPropertyFromObject writes into the map; SHORTNAME is the key
		/// handed to getProperty when reading, the name put into BAOException and the value
		/// shortName returns.
		/// </summary>
		public const string LONGNAME = "TARGCLIENTMATCHING";
		public const string SHORTNAME = "TCM";



  		// For the purposes of getting/setting these values, I need to convert to a boolean
		public static bool stringToVal(string s) 
		{
			if(Trace.isOn) 
			{
				Trace.entry("com.ibm.mq.jms.admin.APTCM", "stringToVal(String)", new object[] {s});
			}
   			// Only the upper-cased input is compared, so the caller's casing affects the result
   			// only relative to how NO and YES are spelled; a null s throws NullReferenceException
   			// here, before any validation.
   			string upper = s.ToUpper();
			// val is a 0/1 flag set by the branches below and turned back into a bool only at the
			// return.
			int val;

			if(upper.Equals(NO)) 
			{
				val = 0;
			}
			else if(upper.Equals(YES)) 
			{
				val = 1;
			}
			else
			{
				// Any text matching neither NO nor YES is rejected with code 4, the short name and
				// the upper-cased text, so the message shows the value after conversion rather
				// than as supplied.
				BAOException bax = new BAOException(4, SHORTNAME, upper);
  				if(Trace.isOn) 
				{
					Trace.throwing(
						"com.ibm.mq.jms.admin.APTCM",
						"stringToVal(String)",
						bax);
				}
				throw bax;

			}
			if(Trace.isOn) 
			{
				Trace.exit(
					"com.ibm.mq.jms.admin.APTCM", 
					"stringToVal(String)",
					java.lang.Boolean.valueOf(val != 0));
			}
			return (val != 0);
		}
		// And then convert back if necessary
		public static string valToString(bool bVal)
		{
  			// Inverse of stringToVal: false yields NO and true yields YES, so a value read from
  			// the map is written back as the exact constant, not in the caller's original
  			// spelling.
  			int val = bVal ? 1 : 0;
			if(Trace.isOn) 
			{
				Trace.entry("com.ibm.mq.jms.admin.APTCM", "valToString(boolean)",
					    new object[] {java.lang.Boolean.valueOf(val != 0)});
			}
 			string str = (val == 0) ? NO : YES;
			if(Trace.isOn) 
			{
				Trace.exit(
					"com.ibm.mq.jms.admin.APTCM", 
					"valToString(boolean)",
					str);
			}
			return str;
		}


  public override void setObjectFromProperty(object obj, java.util.Map props) 
		{
			if(Trace.isOn) 
			{
				Trace.entry(
					this, 
					"com.ibm.mq.jms.admin.APTCM", 
					"setObjectFromProperty(Object,Hashtable)", 
					new object[] {obj, props});
			}
			try
			{
   				// get property
				object newObj = getProperty(SHORTNAME, props);
				// A property that getProperty returns as null leaves the factory's current setting
				// unchanged.
				if(newObj != null)   // not there -> do nothing
				{
					int iVal;
					// A java.lang.Boolean is used as it is; any other value is cast to string and
					// parsed, so a value of a third type fails the cast with InvalidCastException,
					// which the JMSException catch below does not trace.
					if(newObj is java.lang.Boolean)
					{
						iVal = ((java.lang.Boolean) newObj).booleanValue() ? 1 : 0;
					}
					else // assume it's a string
					{
						iVal = APTCM.stringToVal((string)newObj) ? 1 : 0;
					}    
					// The value is parsed before the target type is checked, so a bad string on a
					// wrong target raises BAOException instead of JMSADM1016.
					if(obj is MQConnectionFactory)
					{
						((MQConnectionFactory) obj).setTargetClientMatching(iVal != 0);
					}
					else 
					{
						string inso = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);

						string msgId = "JMSADM1016";
						string msg = ConfigEnvironment.getErrorMessage(msgId, inso);
						JMSException jmse = new JMSException(msg, msgId);
						if(Trace.isOn) 
						{
							Trace.throwing(
								this, 
								"com.ibm.mq.jms.admin.APTCM", 
								"setObjectFromProperty(Object,Hashtable)", 
								jmse, 2);
						}
						throw jmse;
					}
				}
			} catch (JMSException jmse) {
				// Traces and rethrows any JMSException from the try, including the JMSADM1016
				// raised just above; the finally block still runs afterwards.
				if(Trace.isOn)
				{
				  Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTCM", "setObjectFromProperty(Object,Hashtable)", jmse);
				}
				if(Trace.isOn) 
				{
				  Trace.throwing(
  					this, 
					"com.ibm.mq.jms.admin.APTCM", 
					"setObjectFromProperty(Object,Hashtable)", 
					jmse, 3);
				}
				throw jmse;
			}				
			finally
			{
				if(Trace.isOn) 
				{
					Trace.finallyBlock(
						this,
						"com.ibm.mq.jms.admin.APTCM", 
						"setObjectFromProperty(Object,Hashtable)");
				}
			}
			if(Trace.isOn) 
			{
			    Trace.exit(
					this, 
					"com.ibm.mq.jms.admin.APTCM", 
					"setObjectFromProperty(Object,Hashtable)");
			}
		}

 		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if(Trace.isOn) 
			{
				Trace.entry(
					this, 
					"com.ibm.mq.jms.admin.APTCM", 
					"setPropertyFromObject(Hashtable,Object)", 
					new object[] {props, obj});
			}
			try	
			{
				int iVal;
				string val;
				// Unlike setObjectFromProperty, this method has no catch block, so the JMSADM1016
				// exception propagates after only the finally trace.
				if(obj is MQConnectionFactory)
				{
					iVal = ((MQConnectionFactory)obj).getTargetClientMatching() ? 1 : 0;
					val = valToString(iVal != 0);
				}
				else
				{
 					string inso = "object is an unexpected type";
					string msgId = "JMSADM1016";
					string msg = ConfigEnvironment.getErrorMessage(msgId, inso);
					JMSException jmse = new JMSException(msg, msgId);

					if(Trace.isOn) 
					{
						Trace.throwing(
							this, 
							"com.ibm.mq.jms.admin.APTCM", 
							"setPropertyFromObject(Hashtable,Object)", 
							jmse);
					}   
					throw jmse;
				}
				if(val != null) 
				{
					// The text form is stored under LONGNAME, not under the SHORTNAME key used
					// when reading.
					props.put(LONGNAME, val); 
				}
			}
			finally
			{
				if(Trace.isOn) 
				{
					Trace.finallyBlock(
						this, 
						"com.ibm.mq.jms.admin.APTCM", 
						"setPropertyFromObject(Hashtable,Object)");
				}
			}
			if(Trace.isOn) 
			{
				Trace.exit(
					this, 
					"com.ibm.mq.jms.admin.APTCM", 
					"setPropertyFromObject(Hashtable,Object)");
			}       
		}

		public override string longName()
		{
			if(Trace.isOn) 
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTCM", "longName()");
			}
			if(Trace.isOn) 
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTCM", "longName()", LONGNAME);
			}
			return LONGNAME;
		}
		public override string shortName()
		{
		  if(Trace.isOn) 
		  {
   			Trace.entry(this, "com.ibm.mq.jms.admin.APTCM", "shortName()");
		  }
		  if(Trace.isOn) 
		  {
			Trace.exit(this, "com.ibm.mq.jms.admin.APTCM", "shortName()", SHORTNAME);
		  }
		  return SHORTNAME;
		}
		/// <summary>
		/// Records the sccsid once, when the class is first initialised, and only if tracing is
		/// already on then.
		/// </summary>
		static APTCM() 
		{
  			if(Trace.isOn) 
			  {
				Trace.data("com.ibm.mq.jms.admin.APTCM", "static", "SCCS id", sccsid);
			}
		}
	}
}
