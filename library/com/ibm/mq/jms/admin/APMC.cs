/*
 * Moves the message compression list between a property map and an MQConnectionFactory, as text in
 * both directions. The incoming string under the short key goes to setMsgCompList, which does the
 * parsing and can reject it. A rejection comes back as BAOException code 4 with the raw text. The
 * outgoing text comes from getMsgCompListAsString and is stored under the long key. Any other
 * object type is refused with JMSADM1016.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using JMSException = javax.jms.JMSException;
using Map = java.util.Map;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Copies the MC (COMPMSG) property, the message compression list as text (NONE, RLE, ZLIBFAST, ZLIBHIGH), between the property map and an MQConnectionFactory.
	/// A value is read under the short name and written back under the long name; any other
	/// object type is refused with JMSADM1016.
	/// </summary>
	public class APMC : com.ibm.mq.jms.admin.AP
	{
		public const string LONGNAME = "COMPMSG";

		public const string SHORTNAME = "MC";

		public APMC() : base()
		{
		}

		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APMC", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			// With no MC entry the factory keeps its current list, and obj's type goes unchecked.
			object o = AP.getProperty(SHORTNAME, props);
			if (o != null)
			{
				string val;
				// The whole list arrives as one string; this class does not split or check it, and
				// only setMsgCompList decides whether it is valid.
				val = (string)o;
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory)obj).setMsgCompList(val);
						}
						catch (JMSException e)
						{
							if (Trace.isOn)
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMC", "setObjectFromProperty(Object,Hashtable)", e);
							// The error quotes the text exactly as supplied, not a cleaned form.
							throw new BAOException(4, SHORTNAME, val);
						}
					}
				else
				{
					string errorCode = "JMSADM1016";
					JMSException je = new JMSException(ConfigEnvironment.getErrorMessage(errorCode, "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj)), errorCode);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jms.admin.APMC", "setObjectFromProperty(Object,Hashtable)", je);
					throw je;
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APMC", "setObjectFromProperty(Object,Hashtable)");
		}

		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APMC", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			string val;
			if (obj is MQConnectionFactory)
			{
				// This reads the string form, so what is exported is whatever text the factory
				// renders for its stored list.
				val = ((MQConnectionFactory)obj).getMsgCompListAsString();
			}
			else
			{
				string errorCode = "JMSADM1016";
				JMSException je = new JMSException(ConfigEnvironment.getErrorMessage(errorCode, "object is an unexpected type"), errorCode);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jms.admin.APMC", "setPropertyFromObject(Hashtable,Object)", je);
				throw je;
			}
			// A null string leaves COMPMSG out of props.
			if (val != null)
				props.put(LONGNAME, val);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APMC", "setPropertyFromObject(Hashtable,Object)");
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
