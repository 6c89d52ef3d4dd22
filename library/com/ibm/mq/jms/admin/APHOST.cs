/*
 * Copies a host name in both directions between an administration property map and an
 * MQConnectionFactory, as one AP property handler. setObjectFromProperty reads the value stored
 * under SHORTNAME and passes it to setHostName. setPropertyFromObject reads getHostName and stores
 * it under LONGNAME. Both reject other object types with a JMSException keyed JMSADM1016, and
 * longName and shortName report the two key strings.
 */
using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{
	public class APHOST : com.ibm.mq.jms.admin.AP
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm" +
		                              "/mq/jms/admin/APHOST.java";

		public const string LONGNAME = "HOSTNAME";

		public const string SHORTNAME = "HOST";

		private const string ClassName = "com.ibm.mq.jms.admin.APHOST";

		/// <summary>
		/// Runs once, before the type is first used, and writes the sccsid to the trace only when
		/// tracing is on.
		/// </summary>
		static APHOST()
		{
			if (Trace.isOn)
			{
				Trace.data(ClassName, "static", "SCCS id", sccsid);
			}
		}

		public APHOST()
		{
		}

		/// <summary>
		/// When the looked-up value is null, nothing is set and obj's type is never checked, so a
		/// non-factory object passes without error. A non-string value makes the cast throw
		/// InvalidCastException, which the JMSException handler does not catch, though the finally
		/// block still traces.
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
						((MQConnectionFactory)obj).setHostName(value);
					}
					else
					{
						// The detail names the runtime class of obj, so the message shows which
						// type was passed.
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
				// Any JMSException, including the one raised above, is traced and then rethrown
				// unchanged with its original stack.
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
			// Exit is traced only when no exception escaped the try block.
			if (Trace.isOn)
			{
				Trace.exit(this, ClassName, method);
			}
		}

		/// <summary>
		/// Unlike setObjectFromProperty, the type check comes first, so a wrong object fails even
		/// when it would yield no host name. The result is stored under LONGNAME rather than the
		/// SHORTNAME key that the reverse method reads.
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
					value = ((MQConnectionFactory)obj).getHostName();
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
				// A null host name leaves any entry already in props unchanged.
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
