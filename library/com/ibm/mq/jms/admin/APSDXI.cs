/*
 * Moves one MQConnectionFactory setting, set through setSendExitInit and read through
 * getSendExitInit, between an administrative property map and the factory. Reading from the map
 * uses the SHORTNAME key, while writing back to the map uses LONGNAME, so a map written by
 * setPropertyFromObject holds the long key. A target of any other type fails with a JMSException
 * built from key JMSADM1016 through ConfigEnvironment.getErrorMessage. Trace calls bracket each
 * step and run only while Trace.isOn is set.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jms;
using javax.jms;
using java.util;

namespace com.ibm.mq.jms.admin
{
	public class APSDXI : AP
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSDXI.java";

		public const string LONGNAME = "SENDEXITINIT";

		public const string SHORTNAME = "SDXI";

		public APSDXI()
		{
		}

		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSDXI", "setObjectFromProperty(Object,Hashtable)", new object[2] { obj, props });
			}
			try
			{
				// A null result ends the method quietly, leaving obj unchanged and skipping the
				// type check.
				string sendExitInit = (string)getProperty(SHORTNAME, props);
				if (sendExitInit != null)
				{
					if (!(obj is MQConnectionFactory))
					{
						// The runtime class of obj is appended to the text so the error shows the
						// type that was supplied.
						string text = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						string key = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(key, text);
						JMSException ex = new JMSException(errorMessage, key);
						if (Trace.isOn)
						{
							// Traced with 2 here and with 3 in the catch block, which tells the
							// two throw sites apart in trace output.
							Trace.throwing(this, "com.ibm.mq.jms.admin.APSDXI", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
					MQConnectionFactory mQConnectionFactory = (MQConnectionFactory)obj;
					mQConnectionFactory.setSendExitInit(sendExitInit);
				}
			}
			catch (JMSException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSDXI", "setObjectFromProperty(Object,Hashtable)", e);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APSDXI", "setObjectFromProperty(Object,Hashtable)", e, 3);
				}
				// The exception thrown above is caught here, traced again, and then rethrown
				// unchanged.
				throw;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSDXI", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSDXI", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSDXI", "setPropertyFromObject(Hashtable,Object)", new object[2] { props, obj });
			}
			try
			{
				string sendExitInit;
				// This check runs before the getter, so a wrong type fails even when no value
				// would have been copied.
				if (!(obj is MQConnectionFactory))
				{
					string text = "object is an unexpected type";
					string key = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(key, text);
					JMSException ex = new JMSException(errorMessage, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APSDXI", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				MQConnectionFactory mQConnectionFactory = (MQConnectionFactory)obj;
				sendExitInit = mQConnectionFactory.getSendExitInit();
				// When the factory holds no value, props gets no entry, and an earlier value under
				// LONGNAME stays in place.
				if (sendExitInit != null)
				{
					props.put(LONGNAME, sendExitInit);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSDXI", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			// Skipped when an exception leaves the try block, though the finally trace above still
			// runs.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSDXI", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSDXI", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSDXI", "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSDXI", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSDXI", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}

		static APSDXI()
		{
			// Runs once when the class is initialised, before the identifier is written to trace.
			AP.lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APSDXI", "static", "SCCS id", sccsid);
			}
		}
	}
}
