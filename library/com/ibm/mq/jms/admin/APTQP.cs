using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Concurrent;
using System.Diagnostics;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
namespace com.ibm.mq.jms.admin
{
	using com.ibm.msg.client.commonservices.trace;
	using IKVM.Attributes;
	using javax.jms;

	/// <summary>
	/// Class <code>APTQP</code> is an administered property handler for the administered property <code>TEMPQPREFIX</code> .
	/// <code>APTQP</code> is used to map java objects to and from properties for administration. This class is a specialized case of <code>AP</code> to cope with the extra semantics associated with a <code>MQConnectionFactory</code> class when accessing MQ V7 and later.
	/// </summary>
	/// <seealso cref='com.ibm.mq.jms.admin.AP'/>
	public class APTQP : AP
	{
		/// <summary>
		/// Runs AP.lo() once per type before any method can run, matching the topic handler.
		/// </summary>
		static APTQP()
		{
			AP.lo();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APTQP", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTQP.java");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, " + "duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTQP.java";

		/// <summary>
		/// Temporary queue prefix property long name is TEMPQPREFIX. </summary>
		public const string LONGNAME = "TEMPQPREFIX";

		/// <summary>
		/// Temporary queue prefix property shortname is TQP. </summary>
		public const string SHORTNAME = "TQP";

		/// <summary>
		/// Constructs an APTQP object </summary>
		public APTQP() : base()
		{
		}

		/// <summary>
		/// Returns the property long name associated with this administered property. </summary>
		/// <returns> The java.lang.string "TEMPQPREFIX" </returns>
		public override string longName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTQP", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTQP", "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		/// <summary>
		/// Sets the given <code>MQConnectionFactory</code> object's tempQPrefix from the given properties. </summary>
		/// <param name="obj"> the Java object that as an <code>MQConnectionFactory</code> object </param>
		/// <param name="props"> the Properties from which to set the value </param>
		/// <exception cref="BAOException"> if an error occurs whilst setting values in <code>obj</code> </exception>
		/// <exception cref="JMSException">  if the cause is not a non-retryable BAO exception. </exception>
		[Throws(new string[] { "javax.jms.JMSException", "com.ibm.mq.jms.admin.BAOException" })]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTQP", "setObjectFromProperty(Object,java.util.Hashtable)", new object[] { obj, props });
			}

			string value;
			try
			{
				// The map is read under the short name TQP, while setPropertyFromObject writes
				// under the long name TEMPQPREFIX, so the two directions use different keys.
				value = (string)AP.getProperty(SHORTNAME, props);

				// A missing or null prefix leaves the factory unchanged and raises no error, so
				// the type is checked only when there is a value to set.
				if (value != null)
				{
					// Any MQConnectionFactory subclass is accepted, because the is test matches
					// derived types too.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setTempQPrefix(value);
					}
					else
					{
						// The message names the actual class of the object so the mismatch can be
						// traced; a null object is not an MQConnectionFactory and also reaches
						// this branch.
						string data = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string errorCode = "JMSADM1016";
						string emsg = ConfigEnvironment.getErrorMessage(errorCode, data);

						JMSException jmse = new JMSException(emsg, errorCode);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APTQP", "setObjectFromProperty(Object,java.util.Hashtable)", jmse, 2);
						}
						throw jmse;
					}
				}
			}
			catch (JMSException e)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTQP", "setObjectFromProperty(Object,java.util.Hashtable)", e);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTQP", "setObjectFromProperty(Object,java.util.Hashtable)", e, 3);
				}
				throw e;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTQP", "setObjectFromProperty(Object,java.util.Hashtable)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTQP", "setObjectFromProperty(Object,java.util.Hashtable)");
			}
		}

		/// <summary>
		/// Sets the given properties to be from the given <code>MQConnectionFactory</code> object. </summary>
		/// <param name="props"> the Properties to set </param>
		/// <param name="obj"> the Java object that as an <code>MQConnectionFactory</code> object </param>
		/// <exception cref="JMSException">  if the cause is not a non-retryable BAO exception. </exception>
		[Throws("javax.jms.JMSException")]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTQP", "setPropertyFromObject(java.util.Hashtable,Object)", new object[] { props, obj });
			}

			try
			{
				String value;
				// The type is checked before the value is read, so a wrong type always fails here,
				// even when the property map would not change.
				if (obj is MQConnectionFactory)
				{
					value = ((MQConnectionFactory)obj).getTempQPrefix();
				}
				else
				{
					// This message gives no class name, unlike the message in
					// setObjectFromProperty.
					string data = "object is an unexpected type";
					string errorCode = "JMSADM1016";
					string emsg = ConfigEnvironment.getErrorMessage(errorCode, data);

					JMSException jmse = new JMSException(emsg, errorCode);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APTQP", "setPropertyFromObject(java.util.Hashtable,Object)", jmse);
					}
					throw jmse;
				}
				// A null prefix adds nothing, and any TEMPQPREFIX entry already in the map stays
				// as it was.
				if (value != null)
				{
					props.put(LONGNAME, value);
				}
			}
			finally
			{
				// The finally trace is written on both the normal and the throwing path, before
				// the exit trace.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTQP", "setPropertyFromObject(java.util.Hashtable,Object)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTQP", "setPropertyFromObject(java.util.Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns the property short name associated with this administered property. </summary>
		/// <returns> The java.lang.string "TQP" </returns>
		public override string shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTQP", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTQP", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}
	}

}
