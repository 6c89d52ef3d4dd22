/*
 * Converts a connection factory's subscription-store setting between its integer form and a text
 * property. stringToVal and valToString map QUEUE, BROKER and MIGRATE to 0, 1 and 2 and back
 * again. setObjectFromProperty reads the SS entry from a property map, turns it into a number and
 * passes it to an MQConnectionFactory. setPropertyFromObject reads the factory's number back,
 * converts it to text and stores it under SUBSTORE. Unknown text raises BAOException, while
 * unknown numbers and objects of other types raise JMSException with key JMSADM1016.
 */
using java.lang;
using java.util;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APSS : AP
	{
		public APSS()
		{
		}

		/// <summary>
		/// The input is upper-cased before comparison, so matching ignores case: "broker" becomes
		/// "BROKER" and yields 1. Any other text, including an empty string, throws BAOException
		/// carrying the upper-cased text.
		/// </summary>
		public static int stringToVal(string s)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APSS", "stringToVal(String)", new object[]
				{
					s
				});
			}
			string text = String.instancehelper_toUpperCase(s);
			int result;
			if (String.instancehelper_equals(text, "QUEUE"))
			{
				result = 0;
			}
			else
			{
				if (String.instancehelper_equals(text, "BROKER"))
				{
					result = 1;
				}
				else
				{
					if (String.instancehelper_equals(text, "MIGRATE"))
					{
						result = 2;
					}
					else
					{
						BAOException ex = new BAOException(4, "SS", text);
						if (Trace.isOn)
						{
							Trace.throwing("com.ibm.mq.jms.admin.APSS", "stringToVal(String)", ex);
						}
						throw ex;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APSS", "stringToVal(String)", Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Reverses stringToVal. Any value outside 0..2, such as 3 or -1, throws JMSException with
		/// key JMSADM1016 and the value in its message.
		/// </summary>
		public static string valToString(int i)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APSS", "valToString(int)", new object[]
				{
					Integer.valueOf(i)
				});
			}
			string text;
			if (i == 0)
			{
				text = "QUEUE";
			}
			else
			{
				if (i == 1)
				{
					text = "BROKER";
				}
				else
				{
					if (i == 2)
					{
						text = "MIGRATE";
					}
					else
					{
						string message = new StringBuilder().append("broker version unexpected value ").append(i).toString();
						string key = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(key, message);
						JMSException ex = new JMSException(errorMessage, key);
						if (Trace.isOn)
						{
							Trace.throwing("com.ibm.mq.jms.admin.APSS", "valToString(int)", ex);
						}
						throw ex;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APSS", "valToString(int)", text);
			}
			return text;
		}

		/// <summary>
		/// Does nothing when getProperty finds no SS entry. An Integer value is used as it is, and
		/// any other value is cast to string and parsed by stringToVal.
		/// </summary>
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSS", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			try
			{
				object property = AP.getProperty("SS", props);
				if (property != null)
				{
					int value;
					// A number taken from an Integer skips stringToVal, so it reaches
					// setSubscriptionStore without a range check here.
					if (property is Integer)
					{
						value = ((Integer)property).intValue();
					}
					else
					{
						value = APSS.stringToVal((string)property);
					}
					// MQConnectionFactory is the only supported target; any other object raises
					// JMSException naming the object's class.
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory)obj).setSubscriptionStore(value);
						}
						catch (JMSException ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSS", "setObjectFromProperty(Object,Hashtable)", ex, 1);
							}
							// A rejected value is reported as BAOException holding the number as
							// text, so 7 becomes "7".
							BAOException ex2 = new BAOException(4, "SS", Integer.toString(value));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APSS", "setObjectFromProperty(Object,Hashtable)", ex2, 1);
							}
							throw ex2;
						}
					}
					else
					{
						string message = new StringBuilder().append("object supplied as an unexpected type ").append(Object.instancehelper_getClass(obj)).toString();
						string key = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(key, message);
						JMSException ex5 = new JMSException(errorMessage, key);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APSS", "setObjectFromProperty(Object,Hashtable)", ex5, 2);
						}
						throw ex5;
					}
				}
			}
			catch (BAOException ex7)
			{
				// Both catch blocks only trace and rethrow, so callers receive the original
				// BAOException or JMSException, including parse errors from stringToVal.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSS", "setObjectFromProperty(Object,Hashtable)", ex7, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APSS", "setObjectFromProperty(Object,Hashtable)", ex7, 3);
				}
				throw ex7;
			}
			catch (JMSException ex9)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSS", "setObjectFromProperty(Object,Hashtable)", ex9, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APSS", "setObjectFromProperty(Object,Hashtable)", ex9, 4);
				}
				throw ex9;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSS", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSS", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Writes under the long name SUBSTORE, whereas setObjectFromProperty reads through the
		/// short name SS.
		/// </summary>
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSS", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			try
			{
				int i;
				// A target other than MQConnectionFactory raises JMSException before anything is
				// written to props.
				if (obj is MQConnectionFactory)
				{
					i = ((MQConnectionFactory)obj).getSubscriptionStore();
				}
				else
				{
					string message = "object is an unexpected type";
					string key = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(key, message);
					JMSException ex = new JMSException(errorMessage, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APSS", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// A factory value outside 0..2 makes valToString throw, and props then stays
				// unchanged.
				string string2 = APSS.valToString(i);
				props.put("SUBSTORE", string2);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSS", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSS", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns the same text as LONGNAME, which is also the key setPropertyFromObject writes.
		/// </summary>
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSS", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSS", "longName()", "SUBSTORE");
			}
			return "SUBSTORE";
		}

		/// <summary>
		/// Returns the same text as SHORTNAME, which is also the key setObjectFromProperty looks
		/// up.
		/// </summary>
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSS", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSS", "shortName()", "SS");
			}
			return "SS";
		}

		/// <summary>
		/// Records the source identifier in the trace log once, and only when tracing is on.
		/// </summary>
		static APSS()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APSS", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSS.java");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of Example Vendor (c) Copyright Example Vendor Corp. 2008, 2011 All Rights Reserved.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSS.java";

		public const string LONGNAME = "SUBSTORE";

		public const string SHORTNAME = "SS";

		/// <summary>
		/// These three texts pair with the values 0, 1 and 2. stringToVal and valToString use their
		/// own literals rather than these constants, so any change here must be made there too.
		/// </summary>
		public const string SUBSTORE_QUEUE = "QUEUE";

		public const string SUBSTORE_BROKER = "BROKER";

		public const string SUBSTORE_MIGRATE = "MIGRATE";
	}
}
