/*
 * Maps one setting, the queue that backs durable subscriptions on a topic, between a string-keyed
 * property map and an MQTopic object. setObjectFromProperty reads the value under short key
 * "BDSUB" and pushes it onto the topic. setPropertyFromObject reads it back from the topic and
 * stores it under long key "BROKERDURSUBQ". longName and shortName report those two keys, and an
 * object that is not an MQTopic is rejected with a JMSException carrying key JMSADM1016.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using java.util;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APBDSUB : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APBDSUB.java";

		/// <summary>
		/// The long key is the one setPropertyFromObject writes into the map and longName returns;
		/// the short key below is the one setObjectFromProperty reads.
		/// </summary>
		public const string LONGNAME = "BROKERDURSUBQ";

		public const string SHORTNAME = "BDSUB";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void lw()
		{
		}

		[LineNumberTable(48)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APBDSUB()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			39, 103, 254, 70, 113,
			134, 104, 140, 162, 127,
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
				Trace.entry(this, "com.ibm.mq.jms.admin.APBDSUB", "setObjectFromProperty(Object,Map<string,string>)", new object[2]
				{
					obj,
					props
				});
			}
			try
			{
				// The lookup goes through the inherited getProperty with the short key; if a
				// non-string value is stored there, the cast throws InvalidCastException, which
				// the JMSException catch below does not intercept.
				string brokerDurSubQueue = (string)getProperty(SHORTNAME, props);
				// A null value also skips the type check, so when the setting is absent the method
				// returns quietly whatever obj is.
				if (brokerDurSubQueue != null)
				{
					if (obj is MQTopic)
					{
						((MQTopic)obj).setBrokerDurSubQueue(brokerDurSubQueue);
					}
					else
					{
						// The explanation appends the runtime class of obj to the fixed text, and
						// ConfigEnvironment formats it into the catalog message for key
						// JMSADM1016.
						string explanation = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						string key = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(key, explanation);
						JMSException ex = new JMSException(errorMessage, key);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APBDSUB", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
				}
			}
			catch (JMSException je)
			{
				// Covers the type error thrown above and any JMSException from getProperty or the
				// setter; it is traced and rethrown with a bare throw so the original stack is
				// kept.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APBDSUB", "setObjectFromProperty(Object,Hashtable)", je);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APBDSUB", "setObjectFromProperty(Object,Hashtable)", je, 3);
				}
				throw;
			}
			finally
			{
				// Runs on success and on every throw, so the finally trace record appears on both
				// paths.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APBDSUB", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// Reached only when nothing escaped, so no exit record is written on the error path.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBDSUB", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			100, 103, 254, 71, 104,
			108, 162, 102, 102, 104,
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
				Trace.entry(this, "com.ibm.mq.jms.admin.APBDSUB", "setPropertyFromObject(Hashtable,Object)", new object[2]
				{
					props,
					obj
				});
			}
			// There is no catch here: the JMSException thrown below leaves the method right after
			// the finally trace.
			try
			{
				string brokerDurSubQueue;
				// The type check comes first and does not depend on the value, so a non-MQTopic
				// always throws and props is left unchanged.
				if (obj is MQTopic)
				{
					brokerDurSubQueue = ((MQTopic)obj).getBrokerDurSubQueue();
				}
				else
				{
					string explanation = "object is an unexpected type";
					string key = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(key, explanation);
					JMSException ex = new JMSException(errorMessage, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APBDSUB", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// A null getter result writes nothing, so any earlier BROKERDURSUBQ entry in the
				// map survives; a non-null value replaces it.
				if (brokerDurSubQueue != null)
				{
					props.put("BROKERDURSUBQ", brokerDurSubQueue);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APBDSUB", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBDSUB", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 86, 103, 144, 103,
			149
		})]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBDSUB", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBDSUB", "longName()", "BROKERDURSUBQ");
			}
			// Matches LONGNAME and the key written by setPropertyFromObject.
			return "BROKERDURSUBQ";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 100, 103, 144, 103,
			149
		})]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBDSUB", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBDSUB", "shortName()", "BDSUB");
			}
			// Matches SHORTNAME, the key setObjectFromProperty looks up.
			return "BDSUB";
		}

		[LineNumberTable(new byte[]
		{
			159, 130, 165, 103, 155
		})]
		static APBDSUB()
		{
			// The static constructor runs once, before first use of the type; it calls the base
			// class's lo and then traces the sccsid string only if tracing is already on at that
			// moment.
			AP.lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APBDSUB", "static", "SCCS id", sccsid);
			}
		}
	}
}
