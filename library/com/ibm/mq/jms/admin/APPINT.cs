/*
 * Converts one admin setting, the polling interval, between a string-keyed property map and a
 * connection factory object. setObjectFromProperty reads the value under "PINT", accepts an
 * Integer or a decimal string, and passes it to setPollingInterval. setPropertyFromObject reads
 * the interval back and stores it as text under "POLLINGINT". longName and shortName report those
 * two keys. Each method wraps its work in trace calls that run only while Trace.isOn is set.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Property handler for the polling interval; the base type AP supplies getProperty and the
	/// overridden members.
	/// </summary>
	public class APPINT : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of Example Vendor";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APPINT.java";

		/// <summary>
		/// Key under which setPropertyFromObject writes the value and which longName returns.
		/// </summary>
		public const string LONGNAME = "POLLINGINT";

		/// <summary>
		/// Key that setObjectFromProperty looks up and that shortName returns.
		/// </summary>
		public const string SHORTNAME = "PINT";

		[LineNumberTable(45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APPINT()
		{
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		})]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[LineNumberTable(new byte[]
		{
			36, 103, 254, 70, 172, 99, 104, 108, 162, 251,
			77, 249, 160, 64, 103, 176, 255, 8, 159, 177,
			98, 103, 179, 110, 103, 179, 252, 160, 65, 103,
			176, 239, 0, 200, 255, 2, 78, 250, 106, 103,
			176, 255, 10, 6, 98, 103, 211, 120, 103, 179,
			252, 107, 103, 176, 239, 22, 127, 2, 103, 107,
			107, 103, 179, 252, 94, 103, 176, 236, 60, 106,
			144, 233, 36, 98, 103, 179, 103, 179, 232, 80,
			103, 176, 229, 47, 98, 103, 179, 103, 179, 200,
			103, 176, 97, 103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			try
			{
				// A null result means the key is absent; the method then returns without touching
				// obj and without throwing.
				object property = AP.getProperty("PINT", props);
				int value;
				if (property != null)
				{
					// An Integer is used as is; any other value is cast to string and parsed, so
					// "5000" becomes 5000.
					if (property is java.lang.Integer)
					{
						value = ((java.lang.Integer)property).intValue();
					}
					else
					{
						try
						{
							value = java.lang.Integer.parseInt((string)property);
						}
						catch (java.lang.NumberFormatException ex2)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)", ex2, 1);
							}
							// Reason code 4 carries the raw value, so for "abc" the error names
							// "PINT" and "abc".
							BAOException ex3 = new BAOException(4, "PINT", property);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)", ex3, 1);
							}
							throw ex3;
						}
					}
					// Only connection factory objects take the value; every other type gets the
					// error in the else branch.
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory)obj).setPollingInterval(value);
						}
						catch (System.Exception ex5)
						{
							// Maps the caught .NET exception to its Java form; if it has none, the
							// original is rethrown unchanged.
							java.lang.Exception ex7 = ByteCodeHelper.MapException<java.lang.Exception>(ex5, ByteCodeHelper.MapFlags.None);
							if (ex7 == null)
							{
								throw;
							}
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)", ex7, 2);
							}
							// Whatever the setter throws is reported as code 4 with the parsed
							// number as text, so 250 is reported as "250".
							BAOException ex8 = new BAOException(4, "PINT", java.lang.Integer.toString(value));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)", ex8, 3);
							}
							throw ex8;
						}
					}
					else
					{
						// The message names the runtime class of obj and is formatted through
						// ConfigEnvironment under code JMSADM1016.
						string message = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string text = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(text, message);
						JMSException ex9 = new JMSException(errorMessage, text);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)", ex9, 4);
						}
						throw ex9;
					}
				}
			}
			catch (BAOException ex11)
			{
				// The outer handlers only trace; the bare throw passes the same exception object
				// on to the caller.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)", ex11, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)", ex11, 5);
				}
				throw;
			}
			catch (JMSException ex13)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)", ex13, 4);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)", ex13, 6);
				}
				throw;
			}
			finally
			{
				// The finally trace runs on every exit, including thrown exceptions, while the
				// exit trace below runs only on a normal return.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPINT", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[LineNumberTable(new byte[]
		{
			160, 87, 103, 254, 71, 104, 108, 162, 102, 102,
			104, 105, 103, 178, 200, 214, 103, 176, 227, 60,
			103, 144, 162, 103, 144
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPINT", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			try
			{
				int num;
				// Only connection factories can supply the value; other types fail with the same
				// JMSADM1016 code as the setter path.
				if (obj is MQConnectionFactory)
				{
					num = ((MQConnectionFactory)obj).getPollingInterval();
				}
				else
				{
					string message = "object is an unexpected type";
					string text = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(text, message);
					JMSException ex = new JMSException(errorMessage, text);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APPINT", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// The number is stored as a string, so 5000 becomes "5000", and an existing entry
				// under the key is replaced.
				props.put("POLLINGINT", java.lang.String.valueOf(num));
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPINT", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPINT", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 135, 103, 144, 103, 149
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPINT", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPINT", "longName()", "POLLINGINT");
			}
			// Returns the same text as the LONGNAME constant.
			return "POLLINGINT";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 149, 103, 144, 103, 149
		})]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPINT", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPINT", "shortName()", "PINT");
			}
			// Returns the same text as the SHORTNAME constant.
			return "PINT";
		}

		[LineNumberTable(new byte[]
		{
			159, 130, 69, 103, 155
		})]
		static APPINT()
		{
			// The type initialiser traces the id string once, and only if tracing is on when the
			// class is first initialised.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APPINT", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APPINT.java");
			}
		}
	}
}
