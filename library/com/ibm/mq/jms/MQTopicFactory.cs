/*
 * Rebuilds an MQTopic destination from a JNDI Reference, following the same pattern as the
 * connection factory factory. getObjectInstance checks for a Reference naming MQTopic and creates
 * an empty topic. It then calls populateTopic, which copies the stored properties in with
 * setFromReference. Every other input returns null, and each outcome is traced separately.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using javax.naming;
using javax.naming.spi;
using java.util;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jms
{
	[Implements(new string[] { "javax.naming.spi.ObjectFactory" })]
	public class MQTopicFactory : java.lang.Object, ObjectFactory
	{
		// Virtual hook that subclasses can override to change how the reference's properties are
		// loaded into the topic.
		protected internal virtual void populateTopic(MQTopic top, Reference @ref)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQTopicFactory", "populateTopic(MQTopic,Reference)", new object[2] { top, @ref });
			top.setFromReference(@ref);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQTopicFactory", "populateTopic(MQTopic,Reference)");
		}

		public MQTopicFactory()
		{
		}

		public virtual object getObjectInstance(object obj, Name name, Context nameCtx, Hashtable environment)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQTopicFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", new object[4] { obj, name, nameCtx, environment });
			if (obj is Reference)
			{
				Reference reference = (Reference)obj;
				// The class name must equal MQTopic's full name exactly; references for any other
				// type fall through to the null return.
				if (reference.getClassName().Equals(ClassLiteral<MQTopic>.Value.getName()))
				{
					MQTopic top = new MQTopic();
					populateTopic(top, reference);
					// The trailing 1 marks the successful return path in the trace, distinguishing
					// it from the null path tagged 2 below.
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.mq.jms.MQTopicFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", top, 1);
					return top;
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQTopicFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", null, 2);
			return null;
		}

		// Records the identification string once, at class initialization, only when tracing is
		// on.
		static MQTopicFactory()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.MQTopicFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQTopicFactory.java");
		}
	}
}
