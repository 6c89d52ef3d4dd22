/*
 * Copies the security-exit setting between an administration property table and an
 * MQConnectionFactory, as one attribute handler derived from AP. setObjectFromProperty looks up
 * the value by the short name and passes it to the factory. setPropertyFromObject reads the
 * factory's value back and stores it under the long name, so the two directions use different
 * keys. longName and shortName report those two keys. Trace calls run only when Trace.isOn and do
 * not affect any result.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using ikvm.extensions;
using java.util;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APSCX : AP
	{
		/// <summary>
		/// Used only by the static constructor, which writes it as trace data when tracing is on.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSCX.java";

		/// <summary>
		/// Key that setPropertyFromObject writes to, and the value longName returns.
		/// </summary>
		public const string LONGNAME = "SECEXIT";

		/// <summary>
		/// Key that setObjectFromProperty passes to the inherited getProperty.
		/// </summary>
		public const string SHORTNAME = "SCX";

		static APSCX()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APSCX", "static", "SCCS id", sccsid);
			}
		}

		public APSCX()
		{
		}

		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSCX", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			}
			try
			{
				// The cast accepts a string or null; a stored value of any other type fails here,
				// before the setter is reached.
				string stringProperty = (string)getProperty(SHORTNAME, props);
				if (stringProperty != null)
				{
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setSecurityExit(stringProperty);
					}
					else
					{
						// The runtime class name of obj and the code JMSADM1016 go to
						// ConfigEnvironment.getErrorMessage, which builds the message text for the
						// JMSException.
						string ex = "object supplied as an unexpected type " + obj.getClass();
						string text = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(text, ex);
						JMSException ex2 = new JMSException(errorMessage, text);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APSCX", "setObjectFromProperty(Object,Hashtable)", ex2, 2);
						}
						throw ex2;
					}
				}
			}
			catch (JMSException exception)
			{
				// Only JMSException is caught here, including the one thrown just above; it is
				// traced and rethrown unchanged, while other exceptions skip this block but still
				// run the finally block.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSCX", "setObjectFromProperty(Object,Hashtable)", exception);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APSCX", "setObjectFromProperty(Object,Hashtable)", exception, 3);
				}
				throw;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSCX", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSCX", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSCX", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSCX", "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSCX", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSCX", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSCX", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			}
			try
			{
				string text;
				if (obj is MQConnectionFactory)
				{
					text = ((MQConnectionFactory)obj).getSecurityExit();
				}
				else
				{
					string ex = "object is an unexpected type";
					string text2 = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(text2, ex);
					JMSException ex2 = new JMSException(errorMessage, text2);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APSCX", "setPropertyFromObject(Hashtable,Object)", ex2);
					}
					throw ex2;
				}
				// A null exit writes nothing, so an existing SECEXIT entry in props keeps its old
				// value rather than being removed.
				if (text != null)
				{
					props.put(LONGNAME, text);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSCX", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSCX", "setPropertyFromObject(Hashtable,Object)");
			}
		}
	}
}
