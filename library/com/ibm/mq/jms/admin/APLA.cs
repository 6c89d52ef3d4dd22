/*
 * Moves a local address setting between an administration property map and an MQConnectionFactory,
 * with the same structure as the host-name handler in this package. The map-to-object path takes
 * the SHORTNAME entry and calls setLocalAddress. The object-to-map path calls getLocalAddress and
 * puts the result under LONGNAME. Objects that are not factories trigger a JMSADM1016
 * JMSException.
 */
using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{
	public class APLA : com.ibm.mq.jms.admin.AP
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm" +
		                              "/mq/jms/admin/APLA.java";

		public const string LONGNAME = "LOCALADDRESS";

		public const string SHORTNAME = "LA";

		private const string ClassName = "com.ibm.mq.jms.admin.APLA";

		/// <summary>
		/// The static constructor traces the sccsid once, and only if tracing is enabled.
		/// </summary>
		static APLA()
		{
			if (Trace.isOn)
			{
				Trace.data(ClassName, "static", "SCCS id", sccsid);
			}
		}

		public APLA()
		{
		}

		/// <summary>
		/// If the SHORTNAME entry is missing or null, the method returns without touching obj or
		/// checking its type. A non-string entry fails at the cast with InvalidCastException, which
		/// skips the catch block but still reaches the finally trace.
		/// </summary>
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			const string method = "setObjectFromProperty(Object,Hashtable)";
			if (Trace.isOn)
			{
				Trace.entry(this, ClassName, method, new object[] { obj, props });
			}
			try
			{
				string value = (string)getProperty(SHORTNAME, props);
				if (value != null)
				{
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setLocalAddress(value);
					}
					else
					{
						// The unexpected runtime class is appended to the detail text.
						string detail = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						string key = "JMSADM1016";
						string message = ConfigEnvironment.getErrorMessage(key, detail);
						javax.jms.JMSException error = new javax.jms.JMSException(message, key);
						if (Trace.isOn)
						{
							Trace.throwing(this, ClassName, method, error, 2);
						}
						throw error;
					}
				}
			}
			catch (javax.jms.JMSException je)
			{
				// This only traces and rethrows, so callers receive the same JMSException.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, ClassName, method, je);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, ClassName, method, je, 3);
				}
				throw;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, ClassName, method);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, ClassName, method);
			}
		}

		/// <summary>
		/// The type is checked before the value is read, and there is no catch block, so the
		/// JMSException reaches the caller once the finally block has traced.
		/// </summary>
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			const string method = "setPropertyFromObject(Hashtable,Object)";
			if (Trace.isOn)
			{
				Trace.entry(this, ClassName, method, new object[] { props, obj });
			}
			try
			{
				string value;
				if (obj is MQConnectionFactory)
				{
					value = ((MQConnectionFactory)obj).getLocalAddress();
				}
				else
				{
					string detail = "object is an unexpected type";
					string key = "JMSADM1016";
					string message = ConfigEnvironment.getErrorMessage(key, detail);
					javax.jms.JMSException error = new javax.jms.JMSException(message, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, ClassName, method, error);
					}
					throw error;
				}
				// Only non-null addresses are written, so a factory without a local address adds
				// no LONGNAME entry.
				if (value != null)
				{
					props.put(LONGNAME, value);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, ClassName, method);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, ClassName, method);
			}
		}

		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, ClassName, "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, ClassName, "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, ClassName, "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, ClassName, "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}
	}
}
