/*
 * Carries the BrokerCCSubQueue setting of an MQConnectionFactory between an administration
 * property map and the factory object, as a subclass of AP. setObjectFromProperty passes SHORTNAME
 * to the inherited getProperty and, if a value comes back, applies it through setBrokerCCSubQueue.
 * setPropertyFromObject reads getBrokerCCSubQueue and stores a non-null result under LONGNAME.
 * longName and shortName return those two keys. An object of the wrong type yields a JMSException
 * with code JMSADM1016, and the Trace calls around each method do nothing unless Trace.isOn is
 * set.
 */
namespace com.ibm.mq.jms.admin
{
	public class APCCSUB : com.ibm.mq.jms.admin.AP
	{
		/// <summary>
		/// Calls the base-class AP.lo() first, then writes the sccsid constant to the trace once
		/// per class load, and only if tracing is already on at that moment.
		/// </summary>
		static APCCSUB()
		{
			com.ibm.mq.jms.admin.AP.lo();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APCCSUB", "static", "SCCS id", sccsid);
			}
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
													   "(c) Copyright IBM Corp. 2008 All Rights Reserved." +
													   " US Government Users Restricted Rights - Use, duplication or disclosure restricted" +
													   " by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm" +
										  "/mq/jms/admin/APCCSUB.java";
		/// <summary>
		/// Map key that setPropertyFromObject writes and longName returns.
		/// </summary>
		public const string LONGNAME = "BROKERCCSUBQ";
		/// <summary>
		/// Key passed to getProperty when reading the map, and returned by shortName; it differs
		/// from LONGNAME, the key used when writing.
		/// </summary>
		public const string SHORTNAME = "CCSUB";
		/// <summary>
		/// Applies the map value to obj. When getProperty returns null the method does nothing, and
		/// obj's type is not checked at all, so a wrong object only fails once a value is present.
		/// A JMSException raised inside is traced and rethrown by the catch below, and the exit
		/// trace is reached only on a normal return.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCSUB", "setObjectFromProperty(Object,Hashtable)", new object[]
																							{
																								obj,
																								props
																							});
			}
			try
			{
				// The lookup result is cast straight to string, and null skips all further work.
				string brokerCCSubQ = (string) com.ibm.mq.jms.admin.AP.getProperty(com.ibm.mq.jms.admin.APCCSUB.SHORTNAME, props);
				if (brokerCCSubQ != null)
				{
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory) obj).setBrokerCCSubQueue(brokerCCSubQ);
					}
					else
					{
						string mes = (new global::java.lang.StringBuilder()).append("object supplied as an unexpected type ").append(global::java.lang.Object.instancehelper_getClass(obj)).toString();
						// JMSADM1016 serves both as the key for the localized text from
						// ConfigEnvironment and as the error code stored in the exception.
						string res = "JMSADM1016";
						string message = ConfigEnvironment.getErrorMessage(res, mes);
						global::javax.jms.JMSException jmsex = new global::javax.jms.JMSException(message, res);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							// The trailing 2 here and the 3 in the catch mark the two throw
							// points, so one type failure shows in the trace as throwing(2),
							// catchBlock, then throwing(3).
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCSUB", "setObjectFromProperty(Object,Hashtable)", jmsex, 2);
						}
						throw jmsex;
					}
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				// NoRemapping passes the caught exception on as a JMSException without translating
				// it, so callers still get its message and code.
				global::javax.jms.JMSException jmse = global::IKVM.Runtime.ByteCodeHelper.MapException<global::javax.jms.JMSException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCCSUB", "setObjectFromProperty(Object,Hashtable)", jmse);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCSUB", "setObjectFromProperty(Object,Hashtable)", jmse, 3);
				}
				throw jmse;
			}
			finally
			{
				// Runs on success and on failure, so finallyBlock is traced before either the exit
				// trace or the exception leaving the method.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCCSUB", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCSUB", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		/// <summary>
		/// Reads the queue name from obj into props. The type check happens before reading,
		/// whatever the value turns out to be. With no catch here, a JMSException leaves right
		/// after the finally trace and no exit trace is written.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCSUB", "setPropertyFromObject(Hashtable,Object)", new object[]
																							{
																								props,
																								obj
																							});
			}
			try
			{
				string q;
				// Either factory type passes the check, and both are read through the
				// MQConnectionFactory cast.
				if (obj is MQTopicConnectionFactory || obj is MQConnectionFactory)
				{
					q = ((MQConnectionFactory) obj).getBrokerCCSubQueue();
				}
				else
				{
					string mes = "object is an unexpected type";
					string res = "JMSADM1016";
					string message = ConfigEnvironment.getErrorMessage(res, mes);
					global::javax.jms.JMSException jmsex = new global::javax.jms.JMSException(message, res);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCSUB", "setPropertyFromObject(Hashtable,Object)", jmsex);
					}
					throw jmsex;
				}
				// A null queue name adds nothing and leaves any existing LONGNAME entry untouched,
				// so null never clears an earlier value.
				if (q != null)
				{
					props.put(LONGNAME, q);
				}
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCCSUB", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCSUB", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		/// <summary>
		/// Both name methods only trace and return their constant, and the exit trace records the
		/// returned value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCSUB", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCSUB", "longName()", LONGNAME);
			}
			return com.ibm.mq.jms.admin.APCCSUB.LONGNAME;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCSUB", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCSUB", "shortName()", SHORTNAME);
			}
			return com.ibm.mq.jms.admin.APCCSUB.SHORTNAME;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public APCCSUB() : base()
		{
		}
	}
}
