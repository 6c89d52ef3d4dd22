/*
 * Moves the channel setting of an MQConnectionFactory between an administration property map and
 * the factory, in the same AP pattern as APCCSUB. setObjectFromProperty looks up SHORTNAME through
 * the inherited getProperty and passes a non-null string to setChannel. setPropertyFromObject
 * calls getChannel and puts a non-null result under LONGNAME. longName and shortName report the
 * two keys. An object that is not an MQConnectionFactory gives a JMSException with code
 * JMSADM1016, and the trace calls run only while Trace.isOn is set.
 */
namespace com.ibm.mq.jms.admin
{
	public class APCHAN : com.ibm.mq.jms.admin.AP
	{
		/// <summary>
		/// The base-class AP.lo() call comes first; the sccsid trace record is written once, at
		/// class load, and only when tracing is already enabled.
		/// </summary>
		static APCHAN()
		{
			com.ibm.mq.jms.admin.AP.lo();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APCHAN", "static", "SCCS id", sccsid);
			}
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
													   "(c) Copyright IBM Corp. 2008 All Rights Reserved." +
													   " US Government Users Restricted Rights - Use, duplication or disclosure restricted" +
													   " by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm" +
										  "/mq/jms/admin/APCHAN.java";
		/// <summary>
		/// Key used when writing the channel into props.
		/// </summary>
		public const string LONGNAME = "CHANNEL";
		/// <summary>
		/// Key used for reading through getProperty, so reading and writing use different keys.
		/// </summary>
		public const string SHORTNAME = "CHAN";
		/// <summary>
		/// Sets the factory's channel from the map. A null value returns without touching obj or
		/// checking its type. A JMSException thrown inside the try is caught, traced and rethrown
		/// below, and the exit trace only follows a normal return.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCHAN", "setObjectFromProperty(Object,Hashtable)", new object[]
																								{
																									obj,
																									props
																								});
			}
			try
			{
				string channel = (string) com.ibm.mq.jms.admin.AP.getProperty(com.ibm.mq.jms.admin.APCHAN.SHORTNAME, props);
				if (channel != null)
				{
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory) obj).setChannel(channel);
					}
					else
					{
						// The message names the runtime class of obj. JMSADM1016 then selects the
						// localized text and also becomes the exception's error code.
						string mes = (new global::java.lang.StringBuilder()).append("object supplied as an unexpected type ").append(global::java.lang.Object.instancehelper_getClass(obj)).toString();
						string res = "JMSADM1016";
						string message = ConfigEnvironment.getErrorMessage(res, mes);
						global::javax.jms.JMSException jmsex = new global::javax.jms.JMSException(message, res);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							// This is throw point 2; the catch traces the same exception again as
							// point 3, so a single failure appears twice in the trace.
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCHAN", "setObjectFromProperty(Object,Hashtable)", jmsex, 2);
						}
						throw jmsex;
					}
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				// NoRemapping keeps the caught JMSException as it is, so the rethrow carries the
				// original message and error code.
				global::javax.jms.JMSException jmse = global::IKVM.Runtime.ByteCodeHelper.MapException<global::javax.jms.JMSException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCHAN", "setObjectFromProperty(Object,Hashtable)", jmse);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCHAN", "setObjectFromProperty(Object,Hashtable)", jmse, 3);
				}
				throw jmse;
			}
			finally
			{
				// Traced on every path out of the try, including the rethrow from the catch.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCHAN", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCHAN", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		/// <summary>
		/// Copies the channel from obj into props. obj must be an MQConnectionFactory even when its
		/// channel is null. Without a catch, any exception leaves after the finally trace and skips
		/// the exit trace.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCHAN", "setPropertyFromObject(Hashtable,Object)", new object[]
																								{
																									props,
																									obj
																								});
			}
			try
			{
				string q;
				// Only MQConnectionFactory and its subtypes pass this check.
				if (obj is MQConnectionFactory)
				{
					q = ((MQConnectionFactory) obj).getChannel();
				}
				else
				{
					string mes = "object is an unexpected type";
					string res = "JMSADM1016";
					string message = ConfigEnvironment.getErrorMessage(res, mes);
					global::javax.jms.JMSException jmsex = new global::javax.jms.JMSException(message, res);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCHAN", "setPropertyFromObject(Hashtable,Object)", jmsex);
					}
					throw jmsex;
				}
				// A null channel leaves the map unchanged, so any earlier LONGNAME entry stays in
				// place rather than being cleared.
				if (q != null)
				{
					props.put(LONGNAME, q);
				}
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCHAN", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCHAN", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		/// <summary>
		/// longName and shortName have no side effects beyond tracing and always return the same
		/// constant.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCHAN", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCHAN", "longName()", LONGNAME);
			}
			return com.ibm.mq.jms.admin.APCHAN.LONGNAME;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCHAN", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCHAN", "shortName()", SHORTNAME);
			}
			return com.ibm.mq.jms.admin.APCHAN.SHORTNAME;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public APCHAN() : base()
		{
		}
	}
}
