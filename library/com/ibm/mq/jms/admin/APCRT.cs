/*
 * Moves the client reconnect timeout between a property map and an MQConnectionFactory. The
 * incoming value may be a boxed Integer or decimal text. Either form is reduced to an int, which
 * setClientReconnectTimeout then checks. The outgoing value is always turned into text under the
 * long key, so a map that held an Integer gets a string back. Both a bad number and a value the
 * factory refuses end as BAOException code 4, while a wrong object type ends as JMSADM1016.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using JMSException = javax.jms.JMSException;
using Map = java.util.Map;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Copies the CRT (CLIENTRECONNECTTIMEOUT) property, in seconds, between the property map and an MQConnectionFactory.
	/// A value is read under the short name and written back under the long name; any other
	/// object type is refused with JMSADM1016.
	/// </summary>
	public class APCRT : com.ibm.mq.jms.admin.AP
	{
		public const string LONGNAME = "CLIENTRECONNECTTIMEOUT";

		public const string SHORTNAME = "CRT";

		public APCRT() : base()
		{
		}

		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APCRT", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			object o = AP.getProperty(SHORTNAME, props);
			if (o != null)
			{
				int val;
				// An Integer is used as it is; anything else must be a string for parseInt, e.g.
				// "30" gives 30.
				if (o is java.lang.Integer)
					{
						val = ((java.lang.Integer)o).intValue();
					}
					else
					{
						try
						{
							val = java.lang.Integer.parseInt((string)o);
						}
						catch (java.lang.NumberFormatException)
						{
							// Text such as "30s" fails here, before obj's type is checked, so a
							// bad number on the wrong object type reports BAOException rather than
							// JMSADM1016.
							throw new BAOException(4, SHORTNAME, (string)o);
						}
					}
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory)obj).setClientReconnectTimeout(val);
						}
						catch (JMSException e)
						{
							if (Trace.isOn)
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCRT", "setObjectFromProperty(Object,Hashtable)", e);
							// The value is reported as parsed, so input "007" appears as "7" in
							// the error.
							throw new BAOException(4, SHORTNAME, java.lang.String.valueOf(val));
						}
					}
				else
				{
					string errorCode = "JMSADM1016";
					JMSException je = new JMSException(ConfigEnvironment.getErrorMessage(errorCode, "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj)), errorCode);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jms.admin.APCRT", "setObjectFromProperty(Object,Hashtable)", je);
					throw je;
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APCRT", "setObjectFromProperty(Object,Hashtable)");
		}

		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APCRT", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			int val;
			if (obj is MQConnectionFactory)
			{
				val = ((MQConnectionFactory)obj).getClientReconnectTimeout();
			}
			else
			{
				string errorCode = "JMSADM1016";
				JMSException je = new JMSException(ConfigEnvironment.getErrorMessage(errorCode, "object is an unexpected type"), errorCode);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jms.admin.APCRT", "setPropertyFromObject(Hashtable,Object)", je);
				throw je;
			}
			// An int has no null, so unlike the string properties this entry is written on every
			// call; e.g. 30 is stored as "30".
			props.put(LONGNAME, java.lang.String.valueOf(val));
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APCRT", "setPropertyFromObject(Hashtable,Object)");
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
