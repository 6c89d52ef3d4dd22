/*
 * Wraps a common-layer JMS temporary topic so that it can be used as an MQ topic destination. The
 * internal constructor passes the wrapped object to the MQTopic base and copies its provider
 * destination. It also keeps the object for delete() and makes it the property delegate. Property
 * methods, equality, hashing and text output all go through that delegate, and delete() goes to
 * the kept topic. Trace calls bracket most methods and run only while tracing is on.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.io;
using java.util;
using javax.jms;
using com.ibm.msg.client.jms;

namespace com.ibm.mq.jms
{
    /// <summary>
    /// The Serializable attribute and the protected serialization constructor support .NET
    /// serialization of instances.
    /// </summary>
    [Serializable]
	[Implements(new string[] { "javax.jms.TemporaryTopic", "com.ibm.msg.client.jms.JmsTemporaryTopic" })]
    public class MQTemporaryTopic : MQTopic, TemporaryTopic, JmsTemporaryTopic, Serializable.__Interface, Map
    {
    	// Runs the class initialiser; callers call it before using the class.
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    	[System.Runtime.CompilerServices.SpecialName]
    	public static void kl()
    	{
    	}

        // This identifies the Java serialized form, so changing it breaks compatibility with
        // earlier serialized instances.
        private const long serialVersionUID = -1478617109196523368L;

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // This is the wrapped temporary topic that delete() calls. It stays null until the
        // constructor assigns it.
        private TemporaryTopic commonTemporaryTopic;

        [LineNumberTable(new byte[]
		{
			74, 103, 187
		})]
        virtual internal TemporaryTopic getCommonTemporaryTopic()
        {
            // When tracing is on, the current value is traced before it is returned, whether it is
            // null or not.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQTemporaryTopic", "getCommonTemporaryTopic()", "getter", commonTemporaryTopic);
            return commonTemporaryTopic;
        }

		// A failed cast in the base call or below is not caught; only JMSException from the
		// provider step is handled.
		internal MQTemporaryTopic(TemporaryTopic tmpTopic)
            : base((JmsDestination)(object)tmpTopic)
        {
            commonTemporaryTopic = null;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTemporaryTopic", "<init>(TemporaryTopic)", new object[1]
				{
					tmpTopic
				});
			// Copies the provider-level destination from the wrapped topic's implementation into
			// this wrapper so that the MQ layer addresses the same destination.
			try
			{
				com.ibm.msg.client.jms.@internal.JmsTemporaryTopicImpl tmpTopicImpl = (com.ibm.msg.client.jms.@internal.JmsTemporaryTopicImpl)(object)tmpTopic;
				com.ibm.msg.client.provider.ProviderDestination providerDestination = com.ibm.msg.client.jms.admin.JmsDestinationImpl._getProviderDestination(tmpTopicImpl);
				setProviderDestination(providerDestination);
			}
			catch (JMSException ex)
			{
				// The failure is traced without a site number, since this constructor has only one
				// catch.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQTemporaryTopic", "<init>(TemporaryTopic)", ex);
				}
			}
			// The topic is assigned after the provider step, so it is kept even when that step
			// threw.
			commonTemporaryTopic = tmpTopic;
            if (tmpTopic is JmsDestination)
            {
                propertyDelegate = (JmsDestination)(object)tmpTopic;
            }
            // Unlike the queue wrapper, no persistence value is set here.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTemporaryTopic", "<init>(TemporaryTopic)");
        }

        [LineNumberTable(new byte[]
		{
			62, 103, 144, 107, 103, 146
		})]
        public virtual void delete()
		{
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTemporaryTopic", "delete()");
            // This is not wrapped in try/finally, so an exception from delete skips the exit
            // trace.
            commonTemporaryTopic.delete();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTemporaryTopic", "delete()");
        }

		[LineNumberTable(new byte[]
		{
			90, 103, 254, 70, 104, 173, 103, 146
		})]
		public override void setObjectProperty(string name, object value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTemporaryTopic", "setObjectProperty(String,Object)", new object[2]
				{
					name,
					value
				});
			}
			// With no delegate the value is dropped with no error.
			if (propertyDelegate != null)
			{
                propertyDelegate.setObjectProperty(name, value);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTemporaryTopic", "setObjectProperty(String,Object)");
			}
		}

		[LineNumberTable(new byte[]
		{
			115, 103, 218, 194, 104, 173, 103, 145
		})]
		public override object getObjectProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTemporaryTopic", "getObjectProperty(String)", new object[1]
				{
					name
				});
			}
			// The method returns null both when there is no delegate and when the delegate has no
			// value for the name.
			object obj = null;
			if (propertyDelegate != null)
			{
				obj = propertyDelegate.getObjectProperty(name);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTemporaryTopic", "getObjectProperty(String)", obj);
			}
			return obj;
		}

		[LineNumberTable(new byte[]
		{
			160,
			81,
			103,
			216
		})]
		public override void setProviderPropertyContext(JmsPropertyContext context)
		{
			// The method only traces the context; it is neither stored nor forwarded.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQTemporaryTopic", "setProviderPropertyContext(com.ibm.msg.client.jms.JmsPropertyContext)", "setter", context);
		}

		[LineNumberTable(new byte[]
		{
			160, 97, 103, 182,
			110
		})]
		public override void setBatchProperties(Map properties)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQTemporaryTopic", "setBatchProperties(Map)", "setter", properties);
            // Unlike setObjectProperty, this call does not check the delegate for null.
            propertyDelegate.setBatchProperties(properties);
		}

		[Signature("()Ljava/util/Enumeration<*>;")]
		[LineNumberTable(new byte[]
		{
			160, 111, 108, 103, 182
		})]
		public override Enumeration getPropertyNames()
		{
			// The names listed are exactly those the delegate reports.
			Enumeration enumeration = propertyDelegate.getPropertyNames();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQTemporaryTopic", "getPropertyNames()", "getter", enumeration);
			return enumeration;
		}

		[LineNumberTable(new byte[]
		{
			160, 127, 103, 186,
			109, 103, 182
		})]
		public override bool propertyExists(string name)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTemporaryTopic", "propertyExists(java.lang.String)", new object[1]
                {
                    name
                });
            // The result is held as 0 or 1 so that it can be boxed for the exit trace, then
            // returned as a bool.
            int num = propertyDelegate.propertyExists(name) ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTemporaryTopic", "propertyExists(java.lang.String)", java.lang.Boolean.valueOf(num != 0));
            return num != 0;
        }

		[LineNumberTable(new byte[]
		{
			160, 147, 104, 217
		})]
		public override bool equals(object obj)
		{
			// The method is true only for an object that is both a TemporaryTopic and an
			// MQDestination and whose delegate equals this one's under Java equals.
			return obj as TemporaryTopic != null && obj is MQDestination && java.lang.Object.instancehelper_equals(propertyDelegate, ((MQDestination)obj).propertyDelegate);
		}

		[LineNumberTable(271)]
		public override int hashCode()
		{
			// The hash comes from the delegate that equals compares, which keeps the two
			// consistent.
			return java.lang.Object.instancehelper_hashCode(propertyDelegate);
		}

		[LineNumberTable(new byte[]
		{
			160, 166, 108
		})]
		public override string toString()
		{
			// Unlike the queue wrapper, this method has no "<null>" fallback and passes the
			// delegate straight through.
			return java.lang.Object.instancehelper_toString(propertyDelegate);
		}

		[LineNumberTable(new byte[]
		{
			159, 132, 133, 103, 155
		})]
		static MQTemporaryTopic()
		{
			// When tracing is on at class load, this writes one identification record.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQTemporaryTopic", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQTemporaryTopic.java");

		}

		// This only calls the base. The wrapped topic field is not restored and keeps its default
		// of null.
		[HideFromJava]
		protected MQTemporaryTopic(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
