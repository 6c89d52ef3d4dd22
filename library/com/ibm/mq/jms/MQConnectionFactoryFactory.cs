/*
 * Rebuilds a connection factory object from a JNDI Reference, acting as a
 * javax.naming.spi.ObjectFactory. getObjectInstance compares the Reference's class name with nine
 * connection factory class names and creates an empty instance of the matching type. That instance
 * then loads its settings from the same Reference. Any other input yields null. The static
 * constructor registers a message resource catalogue once, when the class is initialized, and
 * trace calls wrap each method whenever tracing is on.
 */
namespace com.ibm.mq.jms
{
	using System.Runtime.CompilerServices;
	using global::IKVM.Attributes;
	using global::com.ibm.msg.client.commonservices.nls;
	using global::com.ibm.msg.client.commonservices.trace;
	using global::ikvm.@internal;
	using global::ikvm.lang;

	/// <summary>
	/// The interface is declared by name so that a naming lookup of a Reference whose factory is
	/// this class reaches getObjectInstance.
	/// </summary>
	[Implements(new string[] { "javax.naming.spi.ObjectFactory" })]
	public class MQConnectionFactoryFactory : global::java.lang.Object, global::javax.naming.spi.ObjectFactory
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// The static constructor writes this same identification string to trace.
		internal const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQConnectionFactoryFactory.java";

		[LineNumberTable(39)]
		public MQConnectionFactoryFactory()
		{
		}

		// Only obj shapes the result, and name, nameCtx and environment are just traced. Null
		// comes back, with no exception, when obj is not a Reference or its class name matches
		// none of the branches. Nothing here catches errors, so any exception from
		// setFromReference reaches the caller.
		[LineNumberTable(new byte[] { 27, 103, 255, 8, 70, 130, 107, 167, 119, 102, 101, 119, 102, 101, 119, 102, 101, 119, 102, 101, 119, 102, 101, 119, 102, 
			98, 119, 102, 98, 119, 102, 98, 119, 166, 99, 103, 194, 103, 244, 69, 194, 103, 245, 70, 103, 177 })]
		[Signature("(Ljava/lang/Object;Ljavax/naming/Name;Ljavax/naming/Context;Ljava/util/Hashtable<**>;)Ljava/lang/Object;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		public virtual object getObjectInstance(object obj, global::javax.naming.Name name, global::javax.naming.Context nameCtx, global::java.util.Hashtable environment)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", new object[]
				{
					obj,
					name,
					nameCtx,
					environment
				});
			}
			// The variable stays null unless a branch below matches, and that null is what gets
			// returned for every unmatched case.
			MQConnectionFactory mQConnectionFactory = null;
			if (obj is global::javax.naming.Reference)
			{
				global::javax.naming.Reference reference = (global::javax.naming.@Reference)obj;
				// Each test is an exact string match against a fully qualified class name, so a
				// subclass name or any other spelling falls through every branch. For example, a
				// Reference naming MQXAQueueConnectionFactory skips the first four tests and gets
				// a new MQXAQueueConnectionFactory from the fifth. The names are distinct, so the
				// order of the tests does not change which type is built.
				if (global::java.lang.String.instancehelper_equals(reference.getClassName(), ClassLiteral<com.ibm.mq.jms.MQConnectionFactory>.Value.getName()))
				{
					mQConnectionFactory = new global::com.ibm.mq.jms.MQConnectionFactory();
				}
				else if (global::java.lang.String.instancehelper_equals(reference.getClassName(), ClassLiteral<com.ibm.mq.jms.MQQueueConnectionFactory>.Value.getName()))
				{
					mQConnectionFactory = new global::com.ibm.mq.jms.MQQueueConnectionFactory();
				}
				else if (global::java.lang.String.instancehelper_equals(reference.getClassName(), ClassLiteral<com.ibm.mq.jms.MQTopicConnectionFactory>.Value.getName()))
				{
					mQConnectionFactory = new global::com.ibm.mq.jms.MQTopicConnectionFactory();
				}
				else if (global::java.lang.String.instancehelper_equals(reference.getClassName(), ClassLiteral<com.ibm.mq.jms.MQXAConnectionFactory>.Value.getName()))
				{
					mQConnectionFactory = new global::com.ibm.mq.jms.MQXAConnectionFactory();
				}
				else if (global::java.lang.String.instancehelper_equals(reference.getClassName(), ClassLiteral<com.ibm.mq.jms.MQXAQueueConnectionFactory>.Value.getName()))
				{
					mQConnectionFactory = new global::com.ibm.mq.jms.MQXAQueueConnectionFactory();
				}
				else if (global::java.lang.String.instancehelper_equals(reference.getClassName(), ClassLiteral<com.ibm.mq.jms.MQXATopicConnectionFactory>.Value.getName()))
				{
					mQConnectionFactory = new global::com.ibm.mq.jms.MQXATopicConnectionFactory();
				}
				else if (global::java.lang.String.instancehelper_equals(reference.getClassName(), ClassLiteral<com.ibm.mq.jms.MQRRSConnectionFactory>.Value.getName()))
				{
					mQConnectionFactory = new global::com.ibm.mq.jms.MQRRSConnectionFactory();
				}
				else if (global::java.lang.String.instancehelper_equals(reference.getClassName(), ClassLiteral<com.ibm.mq.jms.MQRRSQueueConnectionFactory>.Value.getName()))
				{
					mQConnectionFactory = new global::com.ibm.mq.jms.MQRRSQueueConnectionFactory();
				}
				else if (global::java.lang.String.instancehelper_equals(reference.getClassName(), ClassLiteral<com.ibm.mq.jms.MQRRSTopicConnectionFactory>.Value.getName()))
				{
					mQConnectionFactory = new global::com.ibm.mq.jms.MQRRSTopicConnectionFactory();
				}
				// Settings can be loaded only after the concrete type is chosen, because the null
				// instance has nothing to load into.
				if (mQConnectionFactory != null)
				{
					mQConnectionFactory.setFromReference(reference);
				}
				else if (Trace.isOn)
				{
					Trace.data("com.ibm.mq.jms.MQConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", "the connection factory is null");
				}
			}
			else if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", "supplied object is not a Reference", null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactoryFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", mQConnectionFactory);
			}
			// The declared type is the base MQConnectionFactory, but the object is whichever
			// subclass the branches created.
			return mQConnectionFactory;
		}

		// populateCF loads settings from a Reference into an instance the caller already holds.
		// getObjectInstance calls setFromReference directly instead of going through this method,
		// so overriding populateCF does not change what lookups return.
		[LineNumberTable(new byte[] { 102, 103, 190, 103, 103, 178 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		protected internal virtual void populateCF(global::com.ibm.mq.jms.MQConnectionFactory cf, global::javax.naming.Reference @ref)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQConnectionFactoryFactory", "populateCF(MQConnectionFactory,Reference)", new object[]
				{
					cf,
					@ref
				});
			}
			cf.setFromReference(@ref);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQConnectionFactoryFactory", "populateCF(MQConnectionFactory,Reference)");
			}
		}

		// The runtime runs this once, before the class is first used, so the catalogue is
		// registered before any method here executes.
		[LineNumberTable(new byte[] { 159, 183, 103, 249, 83, 103, 175, 148, 103, 145 })]
		static MQConnectionFactoryFactory()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQConnectionFactoryFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQConnectionFactoryFactory.java");
			}
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.MQConnectionFactoryFactory", "static()");
			}
			// Registers the resource bundle under the key JMSMQ and passes this class along with
			// it.
			NLSServices.addCatalogue("com.ibm.mq.jms.resources.JMSMQ_MessageResourceBundle", "JMSMQ", ClassLiteral<com.ibm.mq.jms.MQConnectionFactoryFactory>.Value);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.MQConnectionFactoryFactory", "static()");
			}
		}
	}
}
