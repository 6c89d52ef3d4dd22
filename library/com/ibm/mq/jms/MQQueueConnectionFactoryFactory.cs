/*
 * Rebuilds a queue connection factory from a JNDI Reference, acting as the object factory that a
 * naming service asks to turn a stored entry back into a live object. getObjectInstance accepts
 * only a Reference whose class name is exactly "com.ibm.mq.jms.MQQueueConnectionFactory". For that
 * case it creates an empty MQQueueConnectionFactory and hands it to populateQCF, which copies the
 * stored settings through setFromReference. Any other input yields null, which under the
 * ObjectFactory contract means this factory declines and other factories may be tried.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.jms.admin;
using ikvm.runtime;
using javax.jms;
using javax.naming;
using javax.naming.spi;
using java.beans;
using java.io;
using java.lang;
using java.util;
using Object = java.lang.Object;
using String = java.lang.String;

namespace com.ibm.mq.jms
{
	public class MQQueueConnectionFactoryFactory
		: Object
		, ObjectFactory
	{
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Runs once at class load and only emits a trace record when tracing is on.
		/// </summary>
		static MQQueueConnectionFactoryFactory()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.MQQueueConnectionFactoryFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueConnectionFactoryFactory.java");
		}

		/// <summary>
		/// name, nameCtx and environment are only traced, never used to build the result.
		/// </summary>
		public virtual object getObjectInstance(object obj, Name name, Context nameCtx, Hashtable environment)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQQueueConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", new object[]{obj, name, nameCtx, environment});
			if (obj is Reference)
			{
				Reference reference = (Reference) obj;
				// The match is exact and case-sensitive, so a Reference naming
				// "com.ibm.mq.jms.MQQueue" falls through to the null return.
				if (reference.getClassName().Equals("com.ibm.mq.jms.MQQueueConnectionFactory"))
				{
					MQQueueConnectionFactory factory = new MQQueueConnectionFactory();
					// The factory is filled before it is returned, so the caller never sees an
					// unconfigured instance.
					populateQCF(factory, reference);
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.mq.jms.MQQueueConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", factory, 1);
					return factory;
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQQueueConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", null, 2);
			return null;
		}
		
		/// <summary>
		/// Virtual, so a subclass can change how the Reference is applied while keeping the
		/// class-name check in getObjectInstance.
		/// </summary>
		protected internal virtual void populateQCF(MQQueueConnectionFactory qcf, Reference @ref)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQQueueConnectionFactoryFactory", "populateQCF(MQQueueConnectionFactory,Reference)", new object[]{qcf, @ref});
			qcf.setFromReference(@ref);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQQueueConnectionFactoryFactory", "populateQCF(MQQueueConnectionFactory,Reference)");
		}

		
		/// <summary>
		/// A public parameterless constructor lets the factory be created by class name alone.
		/// </summary>
		public MQQueueConnectionFactoryFactory()
			: base()
		{

		}
	}
}
