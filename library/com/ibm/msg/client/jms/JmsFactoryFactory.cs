/*
 * Declares the abstract factory that a messaging provider implements, plus a static lookup that
 * passes the provider name to JmsFactoryFactoryImpl. Callers obtain an instance through
 * getInstance and then call its create methods for connection factories, destinations and
 * capabilities.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	/// <summary>
	/// Entry point of the client: getInstance gives the factory of a messaging provider by name
	/// (found through the component manager of the common services, one factory per name), and the
	/// factory creates that provider's connection factories, destinations and administered objects.
	/// </summary>
	public abstract class JmsFactoryFactory : java.lang.Object
	{
		/// <summary>
		/// Fully qualified name of the implementation class whose getInstance serves the lookup
		/// below.
		/// </summary>
		internal const string JMS_FACTORY_FACTORY_IMPL_CLASS = "com.ibm.msg.client.jms.internal.JmsFactoryFactoryImpl";

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public static JmsFactoryFactory getInstance(string connectionTypeName)
		{
			// Returns the implementation's result directly, so any JMSException it throws reaches
			// the caller unchanged.
			return com.ibm.msg.client.jms.@internal.JmsFactoryFactoryImpl.getInstance(connectionTypeName);
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsCapabilityContext getCapabilities();

		/// <summary>
		/// The short flag and the parameter are passed to the implementation, which decides what
		/// kind of object to create from them.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsPropertyContext createJmsObject(short flag, object parameter);

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsConnectionFactory createConnectionFactory();

		/// <summary>
		/// Like the plain form, but the flag is handed to the implementation to choose the kind of
		/// connection factory.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsConnectionFactory createConnectionFactory(short flag);

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsQueueConnectionFactory createQueueConnectionFactory();

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsTopicConnectionFactory createTopicConnectionFactory();

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsXAConnectionFactory createXAConnectionFactory();

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsXAQueueConnectionFactory createXAQueueConnectionFactory();

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsXATopicConnectionFactory createXATopicConnectionFactory();

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsQueue createQueue(string name);

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsTopic createTopic(string name);

		/// <summary>
		/// A flag picks the kind of destination; createQueue and createTopic are fixed to one kind
		/// each.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract JmsDestination createDestination(short flag, string name);

		/// <summary>
		/// The provider's type as a number, alongside its name from getConnectionTypeName.
		/// </summary>
		public abstract int getConnectionType();

		public abstract string getConnectionTypeName();
	}
}
