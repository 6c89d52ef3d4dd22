/*
 * Rebuilds an XA connection factory from a JNDI naming Reference, acting as the naming service's
 * object factory. getObjectInstance accepts only a Reference whose recorded class name matches
 * MQXAConnectionFactory, creates an empty factory and passes it to populateXACF, which loads the
 * reference's stored settings into it. Any other input yields null. Each method is wrapped in
 * entry and exit trace calls that run only while Trace.isOn is set.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;


#pragma warning disable 109


namespace com.ibm.mq.jms
{
	[Implements(new string[] { "javax.naming.spi.ObjectFactory" })]
	public class MQXAConnectionFactoryFactory : global::java.lang.Object, global::javax.naming.spi.ObjectFactory
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Fills an already constructed factory from the reference through setFromReference. It is
		// virtual and protected so a subclass can change how settings are applied. It has no
		// catch, so a JMSException from setFromReference reaches getObjectInstance's caller and
		// skips the exit trace.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			43,
			103,
			190,
			103,
			103,
			178
		})]
		protected internal virtual void populateXACF(MQXAConnectionFactory xacf, javax.naming.Reference @ref)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAConnectionFactoryFactory", "populateXACF(MQXAConnectionFactory,Reference)", new object[]
				{
					xacf,
					@ref
				});
			}
			xacf.setFromReference(@ref);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAConnectionFactoryFactory", "populateXACF(MQXAConnectionFactory,Reference)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(38)]
		public MQXAConnectionFactoryFactory()
		{
		}

		// name, nameCtx and environment are only passed to the trace. Under the ObjectFactory
		// contract, a null result tells the naming service that this factory cannot build the
		// object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		[Signature("(Ljava/lang/Object;Ljavax/naming/Name;Ljavax/naming/Context;Ljava/util/Hashtable<**>" +
			";)Ljava/lang/Object;")]
		[LineNumberTable(new byte[]
		{
			19,
			103,
			255,
			8,
			69,
			130,
			104,
			103,
			103,
			114,
			102,
			168,
			103,
			177
		})]
		public virtual object getObjectInstance(object obj, javax.naming.Name name, javax.naming.Context nameCtx, java.util.Hashtable environment)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXAConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", new object[]
				{
					obj,
					name,
					nameCtx,
					environment
				});
			}
			// Stays null unless the checks below pass, so null is the result for every unsupported
			// input.
			MQXAConnectionFactory mqxaconnectionFactory = null;
			// A null obj or any non-Reference object fails this test and falls through to return
			// null.
			if (obj is javax.naming.Reference)
			{
				javax.naming.Reference reference = (javax.naming.Reference)obj;
				string className = reference.getClassName();
				// The match is an exact string comparison on the fully qualified class name, so a
				// reference recorded for any other class, subclasses included, is rejected.
				if (global::java.lang.String.instancehelper_equals(className, global::ikvm.@internal.ClassLiteral<MQXAConnectionFactory>.Value.getName()))
				{
					mqxaconnectionFactory = new MQXAConnectionFactory();
					this.populateXACF(mqxaconnectionFactory, reference);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXAConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", mqxaconnectionFactory);
			}
			return mqxaconnectionFactory;
		}

		// Runs once, when the class is first initialized, and records an identification string
		// only if tracing is already on at that moment.
		[LineNumberTable(new byte[]
		{
			159,
			182,
			103,
			187
		})]
		static MQXAConnectionFactoryFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQXAConnectionFactoryFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXAConnectionFactoryFactory.java");
			}
		}
	}
}
