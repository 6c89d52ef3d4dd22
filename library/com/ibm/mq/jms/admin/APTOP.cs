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
	/// Class <code>APTOP</code> is an administered property handler for the administered property <code>TOPIC</code> .
	/// <code>APTOP</code> is used to map java objects to and from properties for administration. This class is a specialized case of <code>AP</code> to cope with the extra semantics associated with a <code>MQTopic</code> class object.
	/// </summary>
	/// <seealso cref='com.ibm.mq.jms.admin.AP'/>
	public class APTOP : AP
	{
		/// <summary>
		/// Runs AP.lo() once per type before any handler method can run, so shared setup in AP is
		/// in place before the trace record below is written.
		/// </summary>
		static APTOP()
		{
			AP.lo();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APTOP", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTOP.java");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, " + "duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Topic property long name is <code>TOPIC</code> . </summary>
		public const string LONGNAME = "TOPIC";

		/// <summary>
		/// Topic property shortname is <code>TOP</code> . </summary>
		public const string SHORTNAME = "TOP";

		/// <summary>
		/// Constructor for <code>APTOP</code> . </summary>
		public APTOP() : base()
		{
		}

		/// <summary>
		/// Sets given <code>MQTopic</code> object's <code>topic</code> from the given properties. </summary>
		/// <param name="obj"> the Java object that as an <code>MQTopic</code> object </param>
		/// <param name="props"> the Properties from which to set the value </param>
		/// <exception cref="BAOException"> if an error occurs whilst setting values in <code>obj</code> </exception>
		/// <exception cref="JMSException">  if the cause is not a non-retryable BAO exception. </exception>
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			// Every trace call is guarded by Trace.isOn, so with tracing off none of the argument
			// arrays or strings are built.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTOP", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			}

			string value;
			try
			{
				// The map is read under the short name TOP, while setPropertyFromObject writes
				// under the long name TOPIC, so a map produced by that method is not read back
				// here unless AP.getProperty matches both names.
				value = (string)AP.getProperty(SHORTNAME, props);
				// A missing or null property leaves the object unchanged and raises no error, even
				// when the object is of the wrong type.
				if (value != null)
				{
					// The type check only happens once a value exists, so a wrong type goes
					// unreported whenever the map carries no topic.
					if (obj is MQTopic)
					{
						((MQTopic)obj).setBaseTopicName(value);
					}
					else
					{
						// Unlike setPropertyFromObject, this message names the actual class, which
						// helps trace which object reached the wrong handler.
						string data = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string errorCode = "JMSADM1016";
						string emsg = ConfigEnvironment.getErrorMessage(errorCode, data);

						// JMSADM1016 is the error code shared by both directions and by the
						// temporary-queue prefix handler for the wrong-type case.
						JMSException jmse = new JMSException(emsg, errorCode);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APTOP", "setObjectFromProperty(Object,Hashtable)", jmse, 2);
						}
						throw jmse;
					}
				}
			}
			catch (JMSException e)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTOP", "setObjectFromProperty(Object,Hashtable)", e);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTOP", "setObjectFromProperty(Object,Hashtable)", e, 3);
				}
				throw e;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTOP", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTOP", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Sets the given properties to be from the given <code>MQTopic</code> object. </summary>
		/// <param name="props"> the Properties to set </param>
		/// <param name="obj"> the Java object that as an <code>MQTopic</code> object </param>
		/// <exception cref="JMSException">  if the cause is not a non-retryable BAO exception. </exception>
		[Throws("javax.jms.JMSException")]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTOP", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			}

			string value;
			try
			{
				// Here the type is checked first, so a wrong type always fails, whatever the
				// object holds.
				if (obj is MQTopic)
				{
					value = ((MQTopic)obj).getBaseTopicName();
				}
				else
				{
					string data = "object is an unexpected type";
					string errorCode = "JMSADM1016";
					string emsg = ConfigEnvironment.getErrorMessage(errorCode, data);

					JMSException jmse = new JMSException(emsg, errorCode);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APTOP", "setPropertyFromObject(Hashtable,Object)", jmse);
					}
					throw jmse;
				}
				// A null topic name adds no entry, and any TOPIC entry already in the map is left
				// as it was.
				if (value != null)
				{
					// The value is written under the long name, so an earlier TOPIC entry is
					// replaced.
					props.put(LONGNAME, value);
				}
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTOP", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTOP", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns the property long name associated with this administered property. </summary>
		/// <returns> The java.lang.string TOPIC </returns>
		public override string longName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTOP", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTOP", "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		/// <summary>
		/// Returns the property short name associated with this administered property. </summary>
		/// <returns> The java.lang.string TOP
		///  </returns>
		public override string shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTOP", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTOP", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}
	}

}
