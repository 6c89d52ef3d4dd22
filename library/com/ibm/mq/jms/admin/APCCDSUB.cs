/*
 * Maps one administered-object property, a queue name stored on an MQTopic, between a string-keyed
 * property map and the topic object. setObjectFromProperty reads the value through the inherited
 * getProperty using the short key and hands it to the topic's setter. setPropertyFromObject reads
 * the topic's getter and writes the value back under the long key. Both directions reject any
 * target that is not an MQTopic with a JMSException carrying code JMSADM1016. The two name
 * accessors return the same literals as the public constants.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jms.admin
{
	public class APCCDSUB : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCCDSUB.java";

		/// <summary>
		/// Key that setPropertyFromObject writes into the map; longName returns the same literal.
		/// </summary>
		public const string LONGNAME = "BROKERCCDURSUBQ";

		/// <summary>
		/// Key passed to getProperty when setObjectFromProperty reads the map; shortName returns
		/// the same literal.
		/// </summary>
		public const string SHORTNAME = "CCDSUB";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(47)]
		public APCCDSUB()
		{
		}

		/// <summary>
		/// Copies the map's value onto the topic. If the value is absent (null), it returns without
		/// touching obj and without checking its type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[IKVM.Attributes.Throws("com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException")]
		[IKVM.Attributes.LineNumberTable(new byte[] { 38, 103, 254, 70, 145, 166, 104, 140, 162, 127, 1, 102, 104, 105, 103, 179, 244, 82, 103, 176, 231, 60, 106, 144, 230, 48, 98, 103, 178, 103, 179, 200, 103, 176, 97, 103, 176 })]
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCDSUB", "setObjectFromProperty(Object,Hashtable)", new object[2] { obj, props });
			}
			try
			{
				// A stored value that is not a string makes this cast throw an invalid-cast
				// exception, which the JMSException catch below does not intercept.
				string text = (string)getProperty(SHORTNAME, props);
				// Because of this check, a wrong-typed obj is only reported when there is a value
				// to apply.
				if (text != null)
				{
					if (obj is MQTopic)
					{
						((MQTopic)obj).setBrokerCCDurSubQueue(text);
					}
					else
					{
						// The insert names the runtime class, for example "object supplied as an
						// unexpected type class java.lang.String", so the JMSADM1016 message shows
						// what was passed.
						string inserts = "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
						string text2 = ConfigEnvironment.getErrorMessage("JMSADM1016", inserts);
						global::javax.jms.JMSException ex = new global::javax.jms.JMSException(text2, "JMSADM1016");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCDSUB", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						// This throw is inside the try, so the catch below traces it a second time
						// before it propagates.
						throw ex;
					}
				}
			}
			catch (global::javax.jms.JMSException ex3)
			{
				// Only JMSException is traced and rethrown here. Other exceptions leave through
				// the finally block alone.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCCDSUB", "setObjectFromProperty(Object,Hashtable)", ex3);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCDSUB", "setObjectFromProperty(Object,Hashtable)", ex3, 3);
				}
				throw ex3;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCCDSUB", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// The exit trace is reached only on normal completion; every throw skips it.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCDSUB", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Writes the topic's value into the map. The type check comes first, so a non-MQTopic
		/// fails even when it would have had nothing to write.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		[IKVM.Attributes.LineNumberTable(new byte[] { 102, 103, 254, 71, 104, 108, 162, 102, 102, 104, 105, 103, 178, 168, 131, 241, 69, 103, 176, 227, 60, 103, 144, 162, 103, 176 })]
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCDSUB", "setPropertyFromObject(Hashtable,Object)", new object[2] { props, obj });
			}
			try
			{
				string value;
				if (obj is MQTopic)
				{
					value = ((MQTopic)obj).getBrokerCCDurSubQueue();
				}
				else
				{
					string text = "object is an unexpected type";
					string text2 = ConfigEnvironment.getErrorMessage("JMSADM1016", text);
					global::javax.jms.JMSException ex = new global::javax.jms.JMSException(text2, "JMSADM1016");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCDSUB", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// A null queue name adds nothing and leaves any existing entry under the long key
				// in place, so the map can keep an older value.
				if (value != null)
				{
					// Written under the long key, while the read side looks up the short key, so a
					// map filled here is read back only if getProperty resolves both keys.
					props.put(LONGNAME, value);
				}
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCCDSUB", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCDSUB", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 160, 89, 103, 144, 103, 149 })]
		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCDSUB", "longName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCDSUB", "longName()", "BROKERCCDURSUBQ");
			}
			return "BROKERCCDURSUBQ";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 160, 103, 103, 144, 103, 149 })]
		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCDSUB", "shortName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCDSUB", "shortName()", "CCDSUB");
			}
			return "CCDSUB";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void mb()
		{
		}

		/// <summary>
		/// Runs once before the class is first used. It calls AP.lo first, then traces the
		/// identifier string when tracing is on.
		/// </summary>
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 130, 133, 103, 155 })]
		static APCCDSUB()
		{
			AP.lo();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APCCDSUB", "static", "SCCS id", sccsid);
			}
		}
	}
}
