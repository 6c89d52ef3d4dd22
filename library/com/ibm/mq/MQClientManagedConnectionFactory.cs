/*
 * Exposes MQClientManagedConnectionFactoryJ11 as a javax.resource.spi.ManagedConnectionFactory,
 * passing its constructor arguments to that base and adding only trace records.
 */
namespace com.ibm.mq
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;

	using IKVM.Attributes;

	/// <summary>
	/// Connection factory for client (network) connections under a generic connection manager.
	/// Creating and matching accept only client request info.
	/// </summary>
	[Serializable]
	[Implements(new string[] {"javax.resource.spi.ManagedConnectionFactory"})]
	internal sealed class MQClientManagedConnectionFactory : MQClientManagedConnectionFactoryJ11, javax.resource.spi.ManagedConnectionFactory, java.io.Serializable.__Interface
	{
		static MQClientManagedConnectionFactory()
		{
			// Runs av once, before the first instance or static member of this class is used.
			MQClientManagedConnectionFactoryJ11.av();
		}

		// text and hashtable go to the base unchanged, and the trace entry records both.
		internal MQClientManagedConnectionFactory(string text, java.util.Hashtable hashtable) : base(text, hashtable)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactory", "<init>(String,Hashtable)", new object[] { text, hashtable });
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQClientManagedConnectionFactory", "<init>(String,Hashtable)");
			}
		}

		// Rebuilds a deserialized factory, with the base restoring its state from info.
		[HideFromJava]
		private MQClientManagedConnectionFactory(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
