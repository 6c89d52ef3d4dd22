/*
 * Provides a topic-style connection factory. Each createTopicConnection call builds a new
 * MQTopicConnection and attaches a delegate obtained from the inherited createCommonConnection,
 * passing either null credentials or the given user ID and password. The generic createConnection
 * overloads forward to the topic versions, so every route returns a topic connection. The
 * constructor sets the admin object type property, and readObject sets it again, together with the
 * connection type properties, after the default field read. getReference builds a naming Reference
 * for this class, with MQTopicConnectionFactoryFactory as its factory, and copies in the addresses
 * from the base reference.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jms
{
	[global::IKVM.Attributes.Implements(new string[] { "javax.jms.TopicConnectionFactory", "com.ibm.msg.client.jms.JmsTopicConnectionFactory", "javax.naming.Referenceable", "java.io.Serializable" })]
	[Serializable]
	public class MQTopicConnectionFactory : MQConnectionFactory, javax.jms.TopicConnectionFactory, javax.jms.ConnectionFactory, com.ibm.msg.client.jms.JmsTopicConnectionFactory, com.ibm.msg.client.jms.JmsConnectionFactory, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, javax.naming.Referenceable
	{
		internal const long serialVersionUID = 4166164173764320001L;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ko()
		{
		}

		// Sets the admin object type as soon as the base constructor returns. A JMSException here
		// is wrapped in an unchecked RuntimeException and thrown, so construction fails rather
		// than yielding a factory without that property.
		[LineNumberTable(new byte[]
		{
			28, 104, 103, 208, 255, 0, 76, 226,
			55, 97, 103, 145, 103, 103, 145, 135,
			103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQTopicConnectionFactory() : base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "<init>()");
			}
			try
			{
				this.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 18);
			}
			catch (javax.jms.JMSException jmsException)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "<init>()", jmsException);
				}
				java.lang.RuntimeException ex3 = new java.lang.RuntimeException(jmsException);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "<init>()", ex3);
				}
				throw ex3;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "<init>()");
			}
		}

		// Passes null for both user ID and password to createCommonConnection. Every call yields a
		// new connection wrapper, and a JMSException from the common path propagates, discarding
		// the wrapper.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			65, 103, 144, 102, 110, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual javax.jms.TopicConnection createTopicConnection()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "createTopicConnection()");
			}
			MQTopicConnection result = new MQTopicConnection();
			result.setDelegate(this.createCommonConnection(null, null));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "createTopicConnection()", result);
			}
			return result;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			93, 103, 223, 9, 102, 110,
			103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual javax.jms.TopicConnection createTopicConnection(string userid, string password)
		{
			if (Trace.isOn)
			{
				// A non-null password appears in trace only as eight asterisks, and a null one is
				// traced as null. The real value goes only to createCommonConnection.
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "createTopicConnection(String,String)", new object[]
				{
					userid,
					(password != null) ? "********" : password
				});
			}
			MQTopicConnection result = new MQTopicConnection();
			result.setDelegate(this.createCommonConnection(userid, password));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "createTopicConnection(String,String)", result);
			}
			return result;
		}

		// Java deserialization hook. defaultReadObject restores the serialized fields first, and
		// the three properties are written afterwards, so they end up with these fixed values
		// regardless of what the stream held.
		[Throws(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
		[LineNumberTable(new byte[]
		{
			109, 103, 218, 166, 112, 172,
			255, 0, 73, 226, 58, 97, 103, 177,
			182, 103, 176
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void readObject(java.io.ObjectInputStream in0)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "readObject(java.io.ObjectInputStream)", new object[]
				{
					in0
				});
			}
			in0.defaultReadObject();
			// The properties are set in this order. If one throws, the ones after it are skipped,
			// and the failure is recorded through Trace.ffst instead of being rethrown, so
			// deserialization still completes.
			try
			{
				this.setStringProperty("XMSC_CONNECTION_TYPE_NAME", "com.ibm.msg.client.wmq");
				this.setIntProperty("XMSC_CONNECTION_TYPE", 1);
				this.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 18);
			}
			catch (javax.jms.JMSException jmsException)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "readObject(java.io.ObjectInputStream)", jmsException);
				}
				Trace.ffst(this, "readObject", "XF00C001", null, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "readObject(java.io.ObjectInputStream)");
			}
		}

		// Overrides the base factory so that the generic JMS call returns a topic connection,
		// built by createTopicConnection() with null credentials.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 85, 103, 144, 103, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override javax.jms.Connection createConnection()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "createConnection()");
			}
			javax.jms.TopicConnection result = this.createTopicConnection();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "createConnection()", result);
			}
			return result;
		}

		// The credentials are forwarded unchanged to createTopicConnection(userid, password),
		// which hands them to createCommonConnection.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 107, 103, 223, 9, 105,
			103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override javax.jms.Connection createConnection(string userID, string password)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "createConnection(String,String)", new object[]
				{
					userID,
					(password != null) ? "********" : password
				});
			}
			javax.jms.TopicConnection result = this.createTopicConnection(userID, password);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "createConnection(String,String)", result);
			}
			return result;
		}

		// The new Reference is named after the runtime class of this object, so a subclass reports
		// its own name. Its factory class is MQTopicConnectionFactoryFactory, with a null factory
		// location.
		[Throws(new string[] { "javax.naming.NamingException" })]
		[LineNumberTable(new byte[]
		{
			160, 126, 103, 208, 220, 103, 103, 104,
			108, 103, 130, 103, 145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override javax.naming.Reference getReference()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "getReference()");
			}
			javax.naming.Reference referenceToAdd = new javax.naming.Reference(java.lang.Object.instancehelper_getClass(this).getName(), ikvm.@internal.ClassLiteral<MQTopicConnectionFactoryFactory>.Value.getName(), null);
			// Copies each RefAddr from the base class's reference into the new one, in enumeration
			// order. The base reference is only read and then dropped; the caller receives
			// referenceToAdd.
			java.util.Enumeration enumeration = base.getReference().getAll();
			while (enumeration.hasMoreElements())
			{
				javax.naming.RefAddr refAddr = (javax.naming.RefAddr)enumeration.nextElement();
				referenceToAdd.add(refAddr);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQTopicConnectionFactory", "getReference()", referenceToAdd);
			}
			return referenceToAdd;
		}

		// Runs once, when the type is first used. The identifier string is traced only if tracing
		// is already on.
		[LineNumberTable(new byte[]
		{
			159, 129, 133, 103, 187
		})]
		static MQTopicConnectionFactory()
		{
			MQConnectionFactory.ev();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQTopicConnectionFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQTopicConnectionFactory.java");
			}
		}

		// Lets a factory be passed where java.io.Serializable is expected, by storing the factory
		// reference in the returned Serializable value.
		[HideFromJava]
		public static implicit operator java.io.Serializable(MQTopicConnectionFactory factory)
		{
			java.io.Serializable serializable;
			serializable.__n419d09ce27d40ccf8a2fb2a7 = factory;
			return serializable;
		}

		// Serialization constructor; restoring state is left entirely to the MQConnectionFactory
		// constructor.
		[HideFromJava]
		protected MQTopicConnectionFactory(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
