/*
 * Rebuilds an XA topic connection factory from a JNDI Reference during a naming lookup. The naming
 * framework calls getObjectInstance, which checks that the object is a Reference naming the XA
 * topic connection factory class. If it is, the method creates an empty factory and passes it with
 * the reference to populateXATCF to be filled in. When tracing is on, both methods record entry
 * and exit.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[ImplementsAttribute(new string[]
	{
		"javax.naming.spi.ObjectFactory"
	})]
	public class MQXATopicConnectionFactoryFactory : java.lang.Object, javax.naming.spi.ObjectFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void le()
		{
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			36,
			103,
			190,
			103,
			103,
			178
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void populateXATCF(MQXATopicConnectionFactory xatcf, javax.naming.Reference @ref)
		{
			// Checking the flag first means the argument array is built only when tracing is on.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnectionFactoryFactory", "populateXATCF(MQXATopicConnectionFactory,Reference)", new object[]
				{
					xatcf,
					@ref
				});
			}
			// The factory fills in its own settings from the whole reference, and any JMSException
			// it throws passes on to the caller.
			xatcf.setFromReference(@ref);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnectionFactoryFactory", "populateXATCF(MQXATopicConnectionFactory,Reference)");
			}
		}

		[Throws(new string[]
		{
			"java.lang.Exception"
		})]
		[Signature("(Ljava/lang/Object;Ljavax/naming/Name;Ljavax/naming/Context;Ljava/util/Hashtable<**>;)Ljava/lang/Object;")]
		[LineNumberTable(new byte[]
		{
			12,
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
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getObjectInstance(object obj, javax.naming.Name name, javax.naming.Context nameCtx, java.util.Hashtable environment)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQXATopicConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", new object[]
				{
					obj,
					name,
					nameCtx,
					environment
				});
			}
			// Null is returned when obj is not a Reference or names another class, which under the
			// JNDI contract lets other factories try the object.
			MQXATopicConnectionFactory mqxatopicConnectionFactory = null;
			if (obj is javax.naming.Reference)
			{
				javax.naming.Reference reference = (javax.naming.Reference)obj;
				string className = reference.getClassName();
				// The class name must match exactly, so a Reference naming any other class, even a
				// related factory, falls through and returns null.
				if (java.lang.String.instancehelper_equals(className, ikvm.@internal.ClassLiteral<MQXATopicConnectionFactory>.Value.getName()))
				{
					mqxatopicConnectionFactory = new MQXATopicConnectionFactory();
					// Filling in goes through a protected virtual method, so a subclass can change
					// how the reference is applied.
					this.populateXATCF(mqxatopicConnectionFactory, reference);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The exit trace records the result, including a null one.
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQXATopicConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", mqxatopicConnectionFactory);
			}
			return mqxatopicConnectionFactory;
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		[LineNumberTable(new byte[]
		{
			159,
			182,
			103,
			187
		})]
		static MQXATopicConnectionFactoryFactory()
		{
			// Runs once, when the class is first initialised, and logs an identifying string only
			// if tracing is already on by then.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQXATopicConnectionFactoryFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXATopicConnectionFactoryFactory.java");
			}
		}

		// A public parameterless constructor lets the naming framework create this factory by
		// reflection.
		[LineNumberTable(38), MethodImpl(MethodImplOptions.NoInlining)]
		public MQXATopicConnectionFactoryFactory()
		{
		}
	}
}
