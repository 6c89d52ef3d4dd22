/*
 * Copies a connection factory's rescan interval between a property map and the factory object, in
 * both directions. setObjectFromProperty reads the map value, turns an Integer or numeric text
 * into an int and hands it to setRescanInterval. setPropertyFromObject reads getRescanInterval
 * back and writes it into the map as text. longName and shortName report the two keys. Each method
 * is wrapped in trace calls that run only while Trace.isOn is set. Bad values surface as
 * BAOException, and objects of the wrong type surface as JMSException with code JMSADM1016.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Maps the rescan interval between a property map and an MQConnectionFactory in both
	/// directions, using RINT as the short name and RESCANINT as the long name.
	/// </summary>
	public class APRESCAN : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRESCAN.java";

		public const string LONGNAME = "RESCANINT";

		public const string SHORTNAME = "RINT";

		/// <summary>
		/// Runs once, when the class is first used, and records the sccsid text in the trace only
		/// if tracing is already on at that moment.
		/// </summary>
		static APRESCAN()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APRESCAN", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// The class has no instance fields, so every instance behaves the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APRESCAN()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)", new object[2]
				{
					obj,
					props
				});
			}
			// The two catch clauses below only trace and rethrow. Any other exception type leaves
			// without those catch traces, but the finally block still runs.
			try
			{
				// The lookup uses the short name RINT, while setPropertyFromObject writes under
				// the long name RESCANINT, so the two directions use different keys.
				object property = AP.getProperty("RINT", props);
				// A missing property leaves the object untouched and returns normally; the type of
				// obj is only checked once a value exists.
				if (property != null)
				{
					// Both branches either assign num or throw, so num is always set before it is
					// used below.
					int num;
					if (property is global::java.lang.Integer)
					{
						num = ((global::java.lang.Integer)property).intValue();
					}
					else
					{
						// A value that is neither an Integer nor a string fails the (string) cast
						// with InvalidCastException. The NumberFormatException handler does not
						// catch that.
						try
						{
							// Any non-Integer value is cast to string before parsing. Text such as
							// "5000" yields 5000; text outside the int range or non-numeric text
							// raises NumberFormatException, which becomes a BAOException naming
							// RINT with the raw value.
							num = global::java.lang.Integer.parseInt((string)property);
						}
						catch (global::java.lang.NumberFormatException formatException)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)", formatException, 1);
							}
							// This is thrown inside the outer try, so the BAOException catch
							// further down traces it a second time before it leaves the method.
							BAOException badValue = new BAOException(4, "RINT", property);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)", badValue, 1);
							}
							throw badValue;
						}
					}
					// The value is parsed before the object's type is checked. For example,
					// property "abc" with a non-factory obj raises BAOException, not the
					// JMSADM1016 JMSException.
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory)obj).setRescanInterval(num);
						}
						catch (global::java.lang.Exception setException)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)", setException, 2);
							}
							// A value that parsed but was rejected by the setter is reported as
							// its decimal text, so the error shows the number actually tried, e.g.
							// "-5", not the original property object.
							BAOException badValue = new BAOException(4, "RINT", global::java.lang.Integer.toString(num));
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)", badValue, 3);
							}
							throw badValue;
						}
					}
					else
					{
						// Unlike the message in setPropertyFromObject, this message names the
						// runtime class of obj. A null obj also reaches this branch, because `is`
						// is false for null.
						string s = new global::java.lang.StringBuilder().append("object supplied as an unexpected type ").append(global::ikvm.runtime.Util.getClassFromObject(obj)).toString();
						string text = "JMSADM1016";
						// The JMSException receives JMSADM1016 both through the formatted message
						// and as its error code.
						string errorMessage = ConfigEnvironment.getErrorMessage(text, s);
						global::javax.jms.JMSException wrongType = new global::javax.jms.JMSException(errorMessage, text);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)", wrongType, 4);
						}
						throw wrongType;
					}
				}
			}
			catch (BAOException baoException)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)", baoException, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)", baoException, 5);
				}
				// A bare throw rethrows the same exception with its original stack.
				throw;
			}
			catch (global::javax.jms.JMSException jmsException)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)", jmsException, 4);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)", jmsException, 6);
				}
				throw;
			}
			finally
			{
				// This runs on both success and failure, while the exit trace after the try block
				// is reached only on a normal return.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// This is reached when the property is absent or the setter succeeded.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRESCAN", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRESCAN", "setPropertyFromObject(Hashtable,Object)", new object[2]
				{
					props,
					obj
				});
			}
			// There is no catch clause in this method. The wrong-type JMSException passes through
			// the finally trace and then goes to the caller.
			try
			{
				int a;
				// A null obj fails this test and takes the error branch.
				if (obj is MQConnectionFactory)
				{
					// For example, a getter result of 5000 becomes the map entry RESCANINT =
					// "5000".
					a = ((MQConnectionFactory)obj).getRescanInterval();
				}
				else
				{
					// This message does not include the object's class.
					string key = "object is an unexpected type";
					string text = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(text, key);
					global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRESCAN", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// The interval is stored as a decimal string, not an Integer, so reading it back
				// goes through the parse path in setObjectFromProperty.
				props.put("RESCANINT", global::java.lang.String.valueOf(a));
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRESCAN", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRESCAN", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			// The entry and exit traces bracket a constant result, and the exit trace records the
			// returned name.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRESCAN", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRESCAN", "longName()", "RESCANINT");
			}
			// This is the same text as LONGNAME, and it is the key setPropertyFromObject writes
			// under.
			return "RESCANINT";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRESCAN", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRESCAN", "shortName()", "RINT");
			}
			// This is the same text as SHORTNAME, and it is the key setObjectFromProperty passes
			// to AP.getProperty.
			return "RINT";
		}
	}
}
