/*
 * Converts a destination's target-client setting in both directions. setObjectFromProperty turns
 * admin text into an int through stringToVal and passes it to the destination, and
 * setPropertyFromObject reads the int back and renders it with valToString. The two helpers
 * round-trip, so 0 and 1 become "JMS" and "MQ" and other numbers pass through as decimal text.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using JMSException = javax.jms.JMSException;
using Map = java.util.Map;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Maps the TC (TARGCLIENT) property of an MQDestination between its admin text (JMS, MQ or a number) and the int the destination stores.
	/// A value is read under the short name and written back under the long name; any other
	/// object type is refused with JMSADM1016.
	/// </summary>
	public class APTC : com.ibm.mq.jms.admin.AP
	{
		public const string LONGNAME = "TARGCLIENT";

		public const string SHORTNAME = "TC";

		public APTC() : base()
		{
		}

		// The admin text, upper-cased, names one of the constants or is a number.
		public static int stringToVal(string s)
		{
			// Upper-casing first makes the match case-insensitive, so "mq" returns 1.
			string SS = java.lang.String.instancehelper_toUpperCase(s);
			if (SS == "JMS")
				return 0;
			if (SS == "MQ")
				return 1;
			try
			{
				// Any other text must be a whole decimal int, so "2" gives 2 while "two" fails,
				// and the exception carries the upper-cased text.
				return java.lang.Integer.parseInt(SS);
			}
			catch (java.lang.NumberFormatException)
			{
				throw new BAOException(4, SHORTNAME, SS);
			}
		}

		public static string valToString(int val)
		{
			if (val == 0)
				return "JMS";
			if (val == 1)
				return "MQ";
			return java.lang.String.valueOf(val);
		}

		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APTC", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			// A missing property leaves obj untouched and skips the type check entirely.
			object o = AP.getProperty(SHORTNAME, props);
			if (o != null)
			{
				int val;
				// A stored Integer skips parsing, while text goes through stringToVal, so a bad
				// value is reported even when obj is not an MQDestination.
				val = (o is java.lang.Integer) ? ((java.lang.Integer)o).intValue() : stringToVal((string)o);
					if (obj is MQDestination)
					{
						try
						{
							((MQDestination)obj).setTargetClient(val);
						}
						catch (JMSException e)
						{
							if (Trace.isOn)
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTC", "setObjectFromProperty(Object,Hashtable)", e);
							// A value the destination refuses is reported with code 4 and its
							// admin text, so 1 shows as "MQ" and 7 as "7".
							throw new BAOException(4, SHORTNAME, valToString(val));
						}
					}
				else
				{
					string errorCode = "JMSADM1016";
					JMSException je = new JMSException(ConfigEnvironment.getErrorMessage(errorCode, "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj)), errorCode);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jms.admin.APTC", "setObjectFromProperty(Object,Hashtable)", je);
					throw je;
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APTC", "setObjectFromProperty(Object,Hashtable)");
		}

		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APTC", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			int val;
			if (obj is MQDestination)
			{
				val = ((MQDestination)obj).getTargetClient();
			}
			else
			{
				string errorCode = "JMSADM1016";
				JMSException je = new JMSException(ConfigEnvironment.getErrorMessage(errorCode, "object is an unexpected type"), errorCode);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTC", "setPropertyFromObject(Hashtable,Object)", je);
				throw je;
			}
			// Stored as text, so 0 becomes "JMS", which stringToVal reads back as 0.
			props.put(LONGNAME, valToString(val));
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APTC", "setPropertyFromObject(Hashtable,Object)");
		}

		public override string longName()
		{
			return LONGNAME;
		}

		public override string shortName()
		{
			return SHORTNAME;
		}
	}
}
