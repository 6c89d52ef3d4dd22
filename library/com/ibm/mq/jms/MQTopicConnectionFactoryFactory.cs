/*
 * Rebuilds an MQ topic connection factory from a JNDI naming Reference. getObjectInstance accepts
 * only a Reference whose class name matches MQTopicConnectionFactory. It creates an empty factory
 * and passes it with the reference to populateTCF, which loads the stored properties through
 * setFromReference. Any other input produces null.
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
	public class MQTopicConnectionFactoryFactory : java.lang.Object, ObjectFactory
	{
		// Virtual and protected, so a subclass can change how the reference's properties are
		// applied after creation.
		protected internal virtual void populateTCF(MQTopicConnectionFactory tcf, Reference @ref)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnectionFactoryFactory", "populateTCF(MQTopicConnectionFactory,Reference)", new object[2] { tcf, @ref });
			tcf.setFromReference(@ref);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnectionFactoryFactory", "populateTCF(MQTopicConnectionFactory,Reference)");
		}

		public MQTopicConnectionFactoryFactory()
		{
		}

		public virtual object getObjectInstance(object obj, Name name, Context nameCtx, Hashtable environment)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", new object[4] { obj, name, nameCtx, environment });
			// Stays null unless the reference matches, so the single exit trace and return report
			// null for unmatched input.
			MQTopicConnectionFactory tcf = null;
			if (obj is Reference)
			{
				Reference reference = (Reference)obj;
				string className = reference.getClassName();
				// Exact match on the fully qualified class name, so a reference naming any other
				// class yields null.
				if (className.Equals(ClassLiteral<MQTopicConnectionFactory>.Value.getName()))
				{
					tcf = new MQTopicConnectionFactory();
					populateTCF(tcf, reference);
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", tcf);
			return tcf;
		}

		// Runs once when the class is initialized and records the identification string only if
		// tracing is already on.
		static MQTopicConnectionFactoryFactory()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.MQTopicConnectionFactoryFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQTopicConnectionFactoryFactory.java");
		}
	}
}
