/*
 * Wraps a common-layer JMS temporary queue so that it can be used as an MQ queue destination. The
 * internal constructor passes the wrapped object to the MQQueue base as its destination and copies
 * its provider destination. It also keeps the object for delete() and makes it the property
 * delegate. Property access, equality, hashing and text output are forwarded to that delegate, and
 * delete() goes to the kept temporary queue. Most methods are wrapped in trace calls that run only
 * while tracing is on.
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
    /// The Serializable attribute and the protected serialization constructor let instances pass
    /// through .NET serialization.
    /// </summary>
    [Serializable]
	[Implements(new string[] { "javax.jms.TemporaryQueue", "com.ibm.msg.client.jms.JmsTemporaryQueue" })]
    public class MQTemporaryQueue : MQQueue, TemporaryQueue, JmsTemporaryQueue, Serializable.__Interface, Map
    {
    	// Runs the class initialiser; callers call it before using the class.
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    	[System.Runtime.CompilerServices.SpecialName]
    	public static void kk()
    	{
    	}

        // This identifies the Java serialized form, so changing it makes earlier serialized
        // instances incompatible.
        private const long serialVersionUID = 9113157886341016039L;

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // This is the wrapped temporary queue that delete() acts on. It is null until the
        // constructor's second step assigns it.
        private TemporaryQueue commonTemporaryQueue;

        // Returns the wrapped queue as it is, or null on an instance created by the serialization
        // constructor. When tracing is on it records the value first.
        virtual internal TemporaryQueue getCommonTemporaryQueue()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQTemporaryQueue", "getCommonTemporaryQueue()", "getter", commonTemporaryQueue);
            }
            return commonTemporaryQueue;
        }

		// Only JMSException is caught below; any other exception, such as a failed cast,
		// propagates out of the constructor.
		internal MQTemporaryQueue(TemporaryQueue tempQueue)
            : base((JmsDestination)(object)tempQueue)
        {
            commonTemporaryQueue = null;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTemporaryQueue", "<init>(TemporaryQueue)", new object[1]
                {
                    tempQueue
                });
            }
			// Copies the provider-level destination from the wrapped object into this wrapper. If
			// this step fails with a JMSException, the failure is traced and construction
			// continues without it.
			try
			{
				com.ibm.msg.client.jms.@internal.JmsTemporaryQueueImpl tempQueueImpl = (com.ibm.msg.client.jms.@internal.JmsTemporaryQueueImpl)(object)tempQueue;
				com.ibm.msg.client.provider.ProviderDestination providerDestination = com.ibm.msg.client.jms.admin.JmsDestinationImpl._getProviderDestination(tempQueueImpl);
				setProviderDestination(providerDestination);
			}
			catch (JMSException ex)
			{
				// The trailing number, 1 here and 2 in the later catch, tells the two catch sites
				// apart in the trace output.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQTemporaryQueue", "<init>(TemporaryQueue)", ex, 1);
				}
			}
			// The queue is assigned after the provider step, so it is set even when that step
			// failed.
			commonTemporaryQueue = tempQueue;
            if (tempQueue is JmsDestination)
            {
                propertyDelegate = (JmsDestination)(object)tempQueue;
            }
			// Sets persistence to 1. A JMSException from this is traced and swallowed, so
			// construction still succeeds.
			try
            {
                setPersistence(1);
            }
            catch (JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQTemporaryQueue", "<init>(TemporaryQueue)", ex, 2);
				}
            }
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTemporaryQueue", "<init>(TemporaryQueue)");
            }
        }

        [LineNumberTable(new byte[]
		{
			84, 103, 144, 107, 103, 146
		})]
        public virtual void delete()
		{
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTemporaryQueue", "delete()");
            // This is not in a try/finally, so if delete throws, the exit trace is not written.
            commonTemporaryQueue.delete();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTemporaryQueue", "delete()");
        }

		[LineNumberTable(new byte[]
		{
			114, 103, 254, 70, 104, 173, 103, 146
		})]
		public override void setObjectProperty(string name, object value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTemporaryQueue", "setObjectProperty(String,Object)", new object[2]
				{
					name,
					value
				});
			}
			// With no delegate the write is silently dropped.
			if (propertyDelegate != null)
			{
                propertyDelegate.setObjectProperty(name, value);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTemporaryQueue", "setObjectProperty(String,Object)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 77, 103, 218, 194, 104, 173, 103, 145
		})]
		public override object getObjectProperty(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTemporaryQueue", "getObjectProperty(String)", new object[1]
				{
					name
				});
			}
			// The method returns null when there is no delegate, and also when the delegate
			// returns null, so callers cannot tell these two cases apart.
			object obj = null;
			if (propertyDelegate != null)
			{
				obj = propertyDelegate.getObjectProperty(name);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTemporaryQueue", "getObjectProperty(String)", obj);
			}
			return obj;
		}

		[LineNumberTable(new byte[]
		{
			160,
			106,
			103,
			216
		})]
		public override void setProviderPropertyContext(JmsPropertyContext context)
		{
			// The method only traces the context. It neither stores it nor passes it to the base
			// class.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQTemporaryQueue", "setProviderPropertyContext(com.ibm.msg.client.jms.JmsPropertyContext)", "setter", context);
		}

		[LineNumberTable(new byte[]
		{
			160,
			122,
			103,
			182,
			110
		})]
		public override void setBatchProperties(Map properties)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQTemporaryQueue", "setBatchProperties(Map)", "setter", properties);
            // Unlike the single-property setter, this call has no null check on the delegate.
            propertyDelegate.setBatchProperties(properties);
		}


		[Signature("()Ljava/util/Enumeration<*>;")]
		[LineNumberTable(new byte[]
		{
			160, 136, 108, 103, 182
		})]
		public override Enumeration getPropertyNames()
		{
			// The enumeration comes straight from the delegate, so the names it lists are the
			// delegate's properties.
			Enumeration enumeration = propertyDelegate.getPropertyNames();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQTemporaryQueue", "getPropertyNames()", "getter", enumeration);
			return enumeration;
		}


		[LineNumberTable(new byte[]
		{
			160, 152, 103, 186, 109, 103, 182
		})]
		public override bool propertyExists(string name)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQTemporaryQueue", "propertyExists(java.lang.String)", new object[1]
                {
                    name
                });
            // The result is held as 0 or 1 so that it can be boxed into a Boolean for the exit
            // trace, then turned back into a bool.
            int num = propertyDelegate.propertyExists(name) ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQTemporaryQueue", "propertyExists(java.lang.String)", java.lang.Boolean.valueOf(num != 0));
            return num != 0;
        }

		[LineNumberTable(new byte[] { 160, 172, 104, 217 })]
		public override bool equals(object obj)
		{
			// The method is true only when obj is both a TemporaryQueue and an MQDestination and
			// the two delegates are equal by Java equals. Two wrappers around the same delegate
			// are therefore equal.
			return obj as TemporaryQueue != null && obj is MQDestination && java.lang.Object.instancehelper_equals(propertyDelegate, ((MQDestination)obj).propertyDelegate);
		}

		[LineNumberTable(296)]
		public override int hashCode()
		{
			// The hash comes from the same delegate that equals compares, which keeps equal
			// wrappers hashing alike.
			return java.lang.Object.instancehelper_hashCode(propertyDelegate);
		}


		[LineNumberTable(new byte[]
		{
			160, 191, 123
		})]
		public override string toString()
		{
			// When the delegate is null the text "<null>" is returned instead.
			return (propertyDelegate != null ? java.lang.Object.instancehelper_toString(propertyDelegate) : "<null>");
		}

		[LineNumberTable(new byte[]
		{
			159, 132, 165, 103, 155
		})]
		static MQTemporaryQueue()
		{
			// When tracing is on at class load, this writes one identification record.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQTemporaryQueue", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQTemporaryQueue.java");

		}

		// This only calls the base. The wrapped queue field is not restored here, so it keeps its
		// default of null.
		[HideFromJava]
		protected MQTemporaryQueue(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
