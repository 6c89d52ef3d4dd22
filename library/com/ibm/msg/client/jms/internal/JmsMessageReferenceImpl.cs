using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;

namespace com.ibm.msg.client.jms.@internal
{
	/// <summary>
	/// The client's message reference: the provider's reference (its delegate) and the type name of
	/// the connection it came from, so the message it holds (none, headers or all of it) comes back
	/// as a JMS message of that provider. Its flat form is the provider's.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "com.ibm.msg.client.jms.JmsMessageReference" })]
	public class JmsMessageReferenceImpl : java.lang.Object, com.ibm.msg.client.jms.JmsMessageReference, java.lang.Cloneable.__Interface
	{
		private readonly string connectionTypeName;
		private ProviderMessageReference messageDelegate;

		// Class set-up hook that callers run first; the static constructor does the work.
		public static void to() { }

		public JmsMessageReferenceImpl(string connectionTypeName, ProviderMessageReference messageDelegate)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceImpl", "<init>(String,ProviderMessageReference)", new object[] { connectionTypeName, messageDelegate });
			}
			this.connectionTypeName = connectionTypeName;
			this.messageDelegate = messageDelegate;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceImpl", "<init>(String,ProviderMessageReference)");
			}
		}

		public virtual ProviderMessageReference getDelegate()
		{
			return messageDelegate;
		}

		public virtual int getDataQuantity()
		{
			return messageDelegate.getDataQuantity();
		}

		/// <summary>The message the reference holds, outside any session; null when it holds no data.</summary>
		public virtual javax.jms.Message getMessage()
		{
			return getMessage(null);
		}

		/// <summary>The message the reference holds (loaded by the session), as a message of that session.</summary>
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual javax.jms.Message getMessage(JmsSessionImpl session)
		{
			ProviderMessage providerMessage = messageDelegate.getMessage();
			if (providerMessage == null)
			{
				return null;
			}
			return JmsMessageImpl.inboundJmsInstance(providerMessage, session, connectionTypeName);
		}

		public virtual byte[] flatten()
		{
			return messageDelegate.flatten();
		}

		/// <summary>A copy with its own copy of the provider's reference.</summary>
		public override object clone()
		{
			JmsMessageReferenceImpl copy = (JmsMessageReferenceImpl)base.clone();
			copy.messageDelegate = (ProviderMessageReference)messageDelegate.clone();
			return copy;
		}
	}
}
