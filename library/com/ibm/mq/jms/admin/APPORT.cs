/*
 * Maps one administration property, the port, between a string-keyed property map and a connection
 * factory object. setObjectFromProperty reads the "PORT" entry, accepts either a boxed Integer or
 * decimal text, and passes it to MQConnectionFactory.setPort. setPropertyFromObject goes the other
 * way, reading getPort and storing its decimal text under the same key, so its output parses back
 * through the text branch. Every method is wrapped in entry, exit and throw tracing that runs only
 * while Trace.isOn is set.
 */
using System;
namespace com.ibm.mq.jms.admin
{
	public class APPORT : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APPORT.java";
		public const string LONGNAME = "PORT";
		public const string SHORTNAME = "PORT";
		/// <summary>
		/// A missing or null "PORT" entry leaves obj untouched and returns normally. The exceptions
		/// created in the inner catch blocks and the unexpected-type branch are thrown inside the
		/// outer try. The outer handlers catch them, trace them and rethrow them with their stack
		/// intact.
		/// </summary>
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			try
			{
				// The literal key matches LONGNAME, SHORTNAME and what longName and shortName
				// return.
				object value = AP.getProperty("PORT", props);
				if (value != null)
				{
					int port;
					if (value is java.lang.Integer)
					{
						port = ((java.lang.Integer)value).intValue();
					}
					else
					{
						try
						{
							// Text such as "1414" parses to 1414. Text such as "abc" or "" throws
							// NumberFormatException, which the catch below turns into a
							// BAOException.
							port = java.lang.Integer.parseInt((string)value);
						}
						catch (java.lang.NumberFormatException nfe)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)", nfe, 1);
							}
							// The exception carries the original unparsed value, not a number, so
							// the message shows exactly what was supplied.
							BAOException ex2 = new BAOException(4, "PORT", value);
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)", ex2, 1);
							}
							throw ex2;
						}
					}
					// Only MQConnectionFactory (or a subtype) is accepted. Any other target gets
					// JMSADM1016, even when the port itself parsed cleanly.
					if (obj is com.ibm.mq.jms.MQConnectionFactory)
					{
						try
						{
							((com.ibm.mq.jms.MQConnectionFactory)obj).setPort(port);
						}
						catch (javax.jms.JMSException je)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)", je, 2);
							}
							// If setPort rejects the value, the JMSException is replaced by a
							// BAOException with the same code as a parse failure, so callers see
							// one error kind for a bad port.
							BAOException ex3 = new BAOException(4, "PORT", java.lang.Integer.toString(port));
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)", ex3, 3);
							}
							throw ex3;
						}
					}
					else
					{
						// The message names the actual runtime class of obj.
						string text = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						string text2 = "JMSADM1016";
						string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text2, text);
						javax.jms.JMSException ex4 = new javax.jms.JMSException(errorMessage, text2);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)", ex4, 4);
						}
						throw ex4;
					}
				}
			}
			catch (com.ibm.mq.jms.admin.BAOException ex5)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)", ex5, 3);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)", ex5, 5);
				}
				// A bare throw keeps the original exception and stack. This handler only adds
				// trace records.
				throw;
			}
			catch (javax.jms.JMSException ex6)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)", ex6, 4);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)", ex6, 6);
				}
				throw;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					// This runs on both the normal and the exception path, while the exit trace
					// below is reached only when nothing was thrown.
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APPORT", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		/// <summary>
		/// Map.put replaces any existing "PORT" entry. The value is stored as text, for example
		/// 1414 becomes "1414", not as an Integer.
		/// </summary>
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APPORT", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			try
			{
				int port;
				if (obj is com.ibm.mq.jms.MQConnectionFactory)
				{
					// Exceptions from getPort are not caught here. They pass through the finally
					// trace to the caller.
					port = ((com.ibm.mq.jms.MQConnectionFactory)obj).getPort();
				}
				else
				{
					string text = "object is an unexpected type";
					string text2 = "JMSADM1016";
					string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text2, text);
					javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, text2);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APPORT", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				props.put("PORT", java.lang.String.valueOf(port));
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPORT", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APPORT", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		/// <summary>
		/// Both name methods return the same string, so the long and short forms of this property
		/// are identical.
		/// </summary>
		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APPORT", "longName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APPORT", "longName()", "PORT");
			}
			return "PORT";
		}
		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APPORT", "shortName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APPORT", "shortName()", "PORT");
			}
			return "PORT";
		}
		/// <summary>
		/// This runs once, when the type is first initialised, and records sccsid only if tracing
		/// was already on at that moment.
		/// </summary>
		static APPORT()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APPORT", "static", "SCCS id", sccsid);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public APPORT()
		{
		}
	}
}
