/*
 * Copies one connection-factory setting between an administrative property map and an
 * MQConnectionFactory, in either direction. setObjectFromProperty looks the value up by SHORTNAME
 * and applies it with setSendExit. setPropertyFromObject reads getSendExit and stores the result
 * under LONGNAME, so the two directions use different keys. longName and shortName give the AP
 * base type the two key names. Both conversions reject a target that is not an MQConnectionFactory
 * with a JMSException keyed JMSADM1016.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jms;
using javax.jms;
using java.util;

namespace com.ibm.mq.jms.admin
{
	public class APSDX : AP
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSDX.java";

		public const string LONGNAME = "SENDEXIT";

		public const string SHORTNAME = "SDX";

		public APSDX()
		{
		}

		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSDX", "setObjectFromProperty(Object,Hashtable)", new object[2] { obj, props });
			}
			try
			{
				// The type check below runs only when a value is found, so a missing or null entry
				// returns without touching obj, whatever its type.
				string sendExit = (string)getProperty(SHORTNAME, props);
				if (sendExit != null)
				{
					if (!(obj is MQConnectionFactory))
					{
						// The message names the runtime class of obj, so the error shows what was
						// passed in its place.
						string text = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						string key = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(key, text);
						JMSException ex = new JMSException(errorMessage, key);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APSDX", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
					MQConnectionFactory mQConnectionFactory = (MQConnectionFactory)obj;
					mQConnectionFactory.setSendExit(sendExit);
				}
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSDX", "setObjectFromProperty(Object,Hashtable)", e);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APSDX", "setObjectFromProperty(Object,Hashtable)", e, 3);
				}
				// A bare throw rethrows the same exception with its stack intact; the finally
				// block still traces before the method leaves.
				throw;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSDX", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// Reached only on a normal return; a thrown exception skips this exit trace.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSDX", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSDX", "setPropertyFromObject(Hashtable,Object)", new object[2] { props, obj });
			}
			try
			{
				string sendExit;
				// Unlike the reverse direction, this type check runs even when the factory holds
				// no send exit.
				if (!(obj is MQConnectionFactory))
				{
					string text = "object is an unexpected type";
					string key = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(key, text);
					JMSException ex = new JMSException(errorMessage, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APSDX", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				MQConnectionFactory mQConnectionFactory = (MQConnectionFactory)obj;
				sendExit = mQConnectionFactory.getSendExit();
				// A null setting adds nothing, and any value already under LONGNAME in props is
				// left as it was.
				if (sendExit != null)
				{
					props.put(LONGNAME, sendExit);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSDX", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSDX", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSDX", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSDX", "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSDX", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSDX", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}

		static APSDX()
		{
			// Runs once, before the class is first used and before its identifier is traced.
			AP.lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APSDX", "static", "SCCS id", sccsid);
			}
		}
	}
}
