/*
 * Moves the broker publish-queue setting between a string-keyed property map and a connection
 * factory object. setObjectFromProperty fetches the value under short key "BPUB" and applies it
 * through setBrokerPubQueue. setPropertyFromObject reads getBrokerPubQueue and stores the result
 * under long key "BROKERPUBQ". longName and shortName expose the two keys, and objects of other
 * types raise a JMSException with key JMSADM1016.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using java.util;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APBPUB : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APBPUB.java";

		/// <summary>
		/// Written by setPropertyFromObject and returned by longName, while SHORTNAME is the key
		/// read on the way in.
		/// </summary>
		public const string LONGNAME = "BROKERPUBQ";

		public const string SHORTNAME = "BPUB";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void lx()
		{
		}

		[LineNumberTable(46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APBPUB()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			37, 103, 254, 70, 113,
			134, 112, 140, 162, 127,
			1, 102, 104, 105, 103,
			179, 244, 82, 103, 176,
			231, 60, 106, 144, 230,
			48, 98, 103, 178, 103,
			179, 200, 103, 176, 97,
			103, 144
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		})]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBPUB", "setObjectFromProperty(Object,Hashtable)", new object[2]
				{
					obj,
					props
				});
			}
			try
			{
				// Read through the inherited getProperty with the short key; a stored non-string
				// value makes the cast throw InvalidCastException rather than JMSException.
				string brokerPubQueue = (string)getProperty(SHORTNAME, props);
				if (brokerPubQueue != null)
				{
					// Both named types go through one cast to MQConnectionFactory; a null value
					// skips this test entirely, so the method then succeeds for any obj.
					if (obj is MQTopicConnectionFactory || obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setBrokerPubQueue(brokerPubQueue);
					}
					else
					{
						// For example, passing a topic object here yields the fixed text followed
						// by that object's class, which ConfigEnvironment wraps into the
						// JMSADM1016 message.
						string explanation = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						string key = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(key, explanation);
						JMSException ex = new JMSException(errorMessage, key);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APBPUB", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
				}
			}
			catch (JMSException je)
			{
				// Traces the catch and rethrows unchanged; other exception types bypass this block
				// and only pass through finally.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APBPUB", "setObjectFromProperty(Object,Hashtable)", je);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APBPUB", "setObjectFromProperty(Object,Hashtable)", je, 3);
				}
				throw;
			}
			finally
			{
				// Runs on both the normal and the throwing path, before control leaves the method.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APBPUB", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// Only reached without an exception, so failures produce no exit record.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBPUB", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			98, 103, 254, 71, 104,
			140, 162, 102, 102, 104,
			105, 103, 178, 168, 131,
			241, 69, 103, 176, 227,
			60, 103, 144, 162, 103,
			144
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBPUB", "setPropertyFromObject(Hashtable,Object)", new object[2]
				{
					props,
					obj
				});
			}
			// No catch here; the type error below propagates after the finally trace.
			try
			{
				string brokerPubQueue;
				// This test names only MQConnectionFactory, while the inward path also names
				// MQTopicConnectionFactory; it runs before any value is read, so a wrong type
				// throws with props untouched.
				if (obj is MQConnectionFactory)
				{
					brokerPubQueue = ((MQConnectionFactory)obj).getBrokerPubQueue();
				}
				else
				{
					string explanation = "object is an unexpected type";
					string key = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(key, explanation);
					JMSException ex = new JMSException(errorMessage, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APBPUB", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// Null means the factory holds no value; nothing is put, so an earlier BROKERPUBQ
				// entry remains.
				if (brokerPubQueue != null)
				{
					props.put("BROKERPUBQ", brokerPubQueue);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APBPUB", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBPUB", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 85, 103, 144, 103,
			149
		})]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBPUB", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBPUB", "longName()", "BROKERPUBQ");
			}
			// Same text as LONGNAME and the key that setPropertyFromObject writes.
			return "BROKERPUBQ";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 99, 103, 144, 103,
			149
		})]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBPUB", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBPUB", "shortName()", "BPUB");
			}
			// Same text as SHORTNAME, the key read by setObjectFromProperty.
			return "BPUB";
		}

		[LineNumberTable(new byte[]
		{
			159, 130, 101, 103, 155
		})]
		static APBPUB()
		{
			// Runs once before first use of the type; the base class's lo is called before the
			// sccsid is traced, and the trace happens only if tracing is on then.
			AP.lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APBPUB", "static", "SCCS id", sccsid);
			}
		}
	}
}
