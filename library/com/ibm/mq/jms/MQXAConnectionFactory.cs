/*
 * Creates XA connections and describes itself for JNDI storage. Each createXAConnection overload
 * first calls checkXASupported, then builds an empty MQXAConnection and gives it a delegate from
 * createXAConnectionInternal, passing either nulls or the caller's credentials. getReference
 * builds a JNDI Reference that names MQXAConnectionFactoryFactory as its object factory, while
 * keeping every address the base factory records. That way, an object looked up from the stored
 * reference can be rebuilt as an XA factory instead of a plain one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.jms;
using javax.naming;

namespace com.ibm.mq.jms
{
	[Serializable]
	[Implements(new string[]
	{
		"com.ibm.msg.client.jms.JmsXAConnectionFactory",
		"javax.jms.XAConnectionFactory"
	})]
	public class MQXAConnectionFactory : MQConnectionFactory, JmsXAConnectionFactory, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, XAConnectionFactory, JmsConnectionFactory, ConnectionFactory
	{
		// Runs once at type initialisation and traces the source identifier only when tracing is
		// on.
		static MQXAConnectionFactory()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQXAConnectionFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQXAConnectionFactory.java");
			}
		}

		public MQXAConnectionFactory()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQXAConnectionFactory", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQXAConnectionFactory", "<init>()");
			}
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual XAConnection createXAConnection()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQXAConnectionFactory", "createXAConnection()");
			}
			// flag is set to true only after the delegate is attached; if checkXASupported or
			// delegate creation throws, the finally block sees false and writes the exit trace
			// before the exception propagates, and on success the exit is traced once after the
			// try.
			MQXAConnection mqxaConnection = null;
			bool flag = false;
			try
			{
				// Checked before anything is constructed, so an unsupported setup throws without
				// creating a connection object.
				this.checkXASupported();
				mqxaConnection = new MQXAConnection();
				// Null user id and password mean no explicit credentials are handed to the
				// internal creation step.
				mqxaConnection.setDelegate(this.createXAConnectionInternal(null, null));
				flag = true;
			}
			finally
			{
				if (!flag && Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.MQXAConnectionFactory", "createXAConnection()", mqxaConnection);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQXAConnectionFactory", "createXAConnection()", mqxaConnection);
			}
			return mqxaConnection;
		}
		
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual XAConnection createXAConnection(string userid, string password)
		{
			if (Trace.isOn)
			{
				// The password is never traced in clear: "secret" is logged as "********", while a
				// null password is logged as null, so the trace still shows whether one was
				// supplied.
				Trace.entry(this, "com.ibm.mq.jms.MQXAConnectionFactory", "createXAConnection(String,String)", new object[]
				{
					userid,
					(password != null) ? "********" : password
				});
			}
			MQXAConnection mqxaConnection = null;
			bool flag = false;
			try
			{
				// Same order as the parameterless overload: check XA support, construct the
				// wrapper, then attach the delegate built with these credentials.
				this.checkXASupported();
				mqxaConnection = new MQXAConnection();
				mqxaConnection.setDelegate(this.createXAConnectionInternal(userid, password));
				flag = true;
			}
			finally
			{
				if (!flag && Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.MQXAConnectionFactory", "createXAConnection()", mqxaConnection);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQXAConnectionFactory", "createXAConnection()", mqxaConnection);
			}
			return mqxaConnection;
		}
		
		[Throws(new string[] { "javax.naming.NamingException" })]
		public override Reference getReference()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQXAConnectionFactory", "getReference()");
			}
			// The class name is taken from the runtime type, so a subclass is recorded under its
			// own name, and the factory name is MQXAConnectionFactoryFactory, the class JNDI uses
			// to recreate the object.
			Reference reference = new Reference(java.lang.Object.instancehelper_getClass(this).getName(), ikvm.@internal.ClassLiteral<MQXAConnectionFactoryFactory>.Value.getName(), null);
			// The base reference is built only to borrow its address entries; its own class and
			// factory names are discarded.
			Reference reference2 = base.getReference();
			java.util.Enumeration enumeration = reference2.getAll();
			// Copies every address in enumeration order, so the new reference carries the same
			// properties as the base one.
			while (enumeration.hasMoreElements())
			{
				RefAddr refAddr = (RefAddr)enumeration.nextElement();
				reference.add(refAddr);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQXAConnectionFactory", "getReference()", reference);
			}
			return reference;
		}
		
		[HideFromJava]
		public static implicit operator java.io.Serializable(MQXAConnectionFactory factory)
		{
			java.io.Serializable serializable;
			serializable.__n419d09ce27d40ccf8a2fb2a7 = factory;
			return serializable;
		}
		
		// .NET deserialization constructor that leaves state restoration to MQConnectionFactory.
		[HideFromJava]
		protected MQXAConnectionFactory(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// Java serialization version identifier; keeping it fixed keeps stored factories readable.
		internal const long serialVersionUID = 6683181249198063318L;
	}
}
