/*
 * XA-capable connection that builds XA sessions and caps how many messages a connection consumer
 * gives each server session at once. createXASession first creates the JMS session through the
 * overridable instantiateXASession. It then asks the provider XA connection for a matching
 * provider session and links the two. Finally it registers the session under the state lock,
 * starting it beforehand when the connection state equals 1. Connection consumers are delegated to
 * JmsConnectionImpl with maxMessages forced to 1, except that non-durable ones keep the caller's
 * value when the enableMaxMessagesForXAListenerPorts tuning property reads true.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.provider;
using java.io;
using java.lang;
using javax.jms;

namespace com.ibm.msg.client.jms.@internal
{

	[Implements(new string[] { "com.ibm.msg.client.jms.JmsXAConnection" })]
	[Serializable]
	public class JmsXAConnectionImpl : JmsConnectionImpl, JmsXAConnection, JmsConnection, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, java.util.Map, Connection, XAConnection
	{
		// Lets the connection be passed where the Serializable struct type is expected, by storing
		// the reference in the struct's wrapped field.
		[HideFromJava]
		public static implicit operator Serializable(JmsXAConnectionImpl obj)
		{
			Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = obj;
			return result;
		}

		// Empty body; a call to it makes C# run the static constructor first if it has not yet
		// run.
		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void un()
		{
		}

		[LineNumberTable(new byte[]
		{
			45, 105, 103, 186, 103, 176
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" }), MethodImpl(MethodImplOptions.NoInlining)]
		public JmsXAConnectionImpl(JmsConnectionFactoryImpl connectionFactory) : base(connectionFactory)
		{
			JmsXAConnectionImpl jmsXAConnectionImpl = this;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "<init>(JmsConnectionFactoryImpl)", new object[]
				{
					connectionFactory
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "<init>(JmsConnectionFactoryImpl)");
			}
			// Keeps this instance reachable for the garbage collector until the constructor has
			// finished.
			System.GC.KeepAlive(this);
		}

		// Factory step used by createXASession; a subclass overriding it changes the session type
		// that createXASession registers and returns.
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" }), LineNumberTable(new byte[]
		{
			102, 103, 176, 135, 103, 177
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual JmsXASessionImpl instantiateXASession()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "instantiateXASession()");
			}
			JmsXASessionImpl jmsXASessionImpl = new JmsXASessionImpl(this);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "instantiateXASession()", jmsXASessionImpl);
			}
			return jmsXASessionImpl;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			119, 108, 103, 182
		})]
		public virtual ProviderXAConnection getProviderXAConnection()
		{
			// Assumes the base provider connection is an XA one; any other type makes the C# cast
			// throw InvalidCastException.
			ProviderXAConnection providerXAConnection = (ProviderXAConnection)getProviderConnection();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "getProviderXAConnection()", "getter", providerXAConnection);
			}
			return providerXAConnection;
		}

		[ThrowsAttribute(new string[] { "javax.jms.JMSException" }), LineNumberTable(new byte[]
		{
			63, 103, 240, 69, 176, 134,
			103, 109, 135, 173, 110, 134,
			109, 143, 103, 177
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual XASession createXASession()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "createXASession()");
			}
			// Rejects the call on a closed connection before fixClientID runs or any session
			// object is created.
			state.checkNotClosed("JMSCC0008");
			fixClientID();
			JmsXASessionImpl jmsXASessionImpl = instantiateXASession();
			// The new JMS session is handed to the provider, and the provider session is then set
			// back on it, so each side refers to the other before the session is started or
			// registered.
			ProviderXASession providerXASession = getProviderXAConnection().createXASession(jmsXASessionImpl);
			jmsXASessionImpl.setProviderSession(providerXASession);
			// Holding the lock on state makes the state test and the addition to sessions one step
			// with respect to other code that also locks state.
			lock (state)
			{
				// The session is started only when state equals 1; otherwise it is registered
				// without being started.
				if (state.equals(1))
				{
					jmsXASessionImpl.start();
				}
				sessions.add(jmsXASessionImpl);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "createXASession()", jmsXASessionImpl);
			}
			return jmsXASessionImpl;
		}

		[LineNumberTable(new byte[]
		{
			160, 132, 103, byte.MaxValue, 18, 77, 141, 103, 177
		}), MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public override ConnectionConsumer createDurableConnectionConsumer(Topic destination, string subscriptionName, string messageSelector, ServerSessionPool sessionPool, int maxMessages)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", new object[]
				{
					destination,
					subscriptionName,
					messageSelector,
					sessionPool,
					Integer.valueOf(maxMessages)
				});
			}
			// The caller's maxMessages is only traced; the base call always gets 1, so a request
			// for 10 still produces a consumer created with 1.
			ConnectionConsumer connectionConsumer = base.createDurableConnectionConsumer(destination, subscriptionName, messageSelector, sessionPool, 1);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "createDurableConnectionConsumer(Topic,String,String,ServerSessionPool,int)", connectionConsumer);
			}
			return connectionConsumer;
		}

		[LineNumberTable(new byte[]
		{
			160, 75, 103, byte.MaxValue, 13, 69,
			130, 176, 99, 103, byte.MaxValue, 12,
			69, 108, 226, 73, 103, 245, 69, 139,
			103, 177
		}), MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public override ConnectionConsumer createConnectionConsumer(Destination destination, string messageSelector, ServerSessionPool sessionPool, int maxMessages)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", new object[]
				{
					destination,
					messageSelector,
					sessionPool,
					Integer.valueOf(maxMessages)
				});
			}
			// The property is read on every call, so a change in the property store affects
			// consumers created afterwards.
			bool flag = PropertyStore.getBooleanPropertyObject("com.ibm.mq.jms.tuning.enableMaxMessagesForXAListenerPorts").booleanValue();
			ConnectionConsumer result;
			// Example: with maxMessages 5, a true property passes 5 through, while false or unset
			// passes 1 as in the else branch.
			if (flag)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", new StringBuilder().append("Property com.ibm.mq.jms.tuning.enableMaxMessagesForXAListenerPorts has been set to true, setting Maximum Messages to ").append(maxMessages).toString());
				}
				result = base.createConnectionConsumer(destination, messageSelector, sessionPool, maxMessages);
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", "Property com.ibm.mq.jms.tuning.enableMaxMessagesForXAListenerPorts has either been set to false or is unset, so setting Maximum Messages to 1");
				}
				result = base.createConnectionConsumer(destination, messageSelector, sessionPool, 1);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "createConnectionConsumer(Destination,String,ServerSessionPool,int)", result);
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			159, 126, 69, 103, 249, 70, 109
		})]
		static JmsXAConnectionImpl()
		{
			// The base type's st() runs before this type's own initialisation steps.
			JmsConnectionImpl.st();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsXAConnectionImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsXAConnectionImpl.java");
			}
			// Registers the tuning property with false as its default value, matching the else
			// branch that createConnectionConsumer takes when the property is false or unset.
			PropertyStore.register("com.ibm.mq.jms.tuning.enableMaxMessagesForXAListenerPorts", false);
		}

		[HideFromJava]
		protected JmsXAConnectionImpl(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Java serialization version id; changing it makes earlier serialised instances
		// unreadable.
		private const long serialVersionUID = 7671947122063053105L;

		// Same name as the literal that createConnectionConsumer and the static constructor spell
		// out directly; a rename must change those literals too.
		private const string enableMaxMessagesForXAListenerPortsProperty = "com.ibm.mq.jms.tuning.enableMaxMessagesForXAListenerPorts";
	}
}
