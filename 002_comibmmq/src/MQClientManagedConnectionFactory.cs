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
			MQClientManagedConnectionFactoryJ11.av();
		}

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

		public object createConnectionFactory(javax.resource.spi.ConnectionManager connectionManager)
		{
			return base.createConnectionFactory();
		}

		/// <summary>
		/// The subject is not used: the user and password come from the request info.
		/// </summary>
		public javax.resource.spi.ManagedConnection createManagedConnection(javax.security.auth.Subject subject, javax.resource.spi.ConnectionRequestInfo connectionRequestInfo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactory", "createManagedConnection(Subject,ConnectionRequestInfo)", new object[] { subject, connectionRequestInfo });
			}
			javax.resource.spi.ManagedConnection managedConnection = (javax.resource.spi.ManagedConnection)(object)_createManagedConnection(connectionRequestInfo, false);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQClientManagedConnectionFactory", "createManagedConnection(Subject,ConnectionRequestInfo)", (object)managedConnection);
			}
			return managedConnection;
		}

		/// <summary>
		/// The first connection of the set that suits the request, or null so that a new one is
		/// made. Elements that are not managed connections of this library are passed over.
		/// </summary>
		public javax.resource.spi.ManagedConnection matchManagedConnections(java.util.Set set, javax.security.auth.Subject subject, javax.resource.spi.ConnectionRequestInfo connectionRequestInfo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQClientManagedConnectionFactory", "matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)", new object[] { set, subject, connectionRequestInfo });
			}
			if (!(connectionRequestInfo is ClientConnectionRequestInfo))
			{
				javax.resource.ResourceException ex = new javax.resource.ResourceException(MQException.getNLSMsg("MQJI039"));
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQClientManagedConnectionFactory", "matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)", ex);
				}
				throw ex;
			}
			MQManagedConnection result = null;
			java.util.Iterator iterator = set.iterator();
			while (iterator.hasNext() && result == null)
			{
				MQManagedConnection candidate = iterator.next() as MQManagedConnection;
				if (candidate != null && candidate.isSuitable(connectionRequestInfo, this))
				{
					result = candidate;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQClientManagedConnectionFactory", "matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)", result);
			}
			return result;
		}

		[HideFromJava]
		private MQClientManagedConnectionFactory(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
