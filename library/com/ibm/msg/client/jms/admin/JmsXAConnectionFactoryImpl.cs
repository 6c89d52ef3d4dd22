namespace com.ibm.msg.client.jms.admin
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using JmsXAConnectionImpl = com.ibm.msg.client.jms.@internal.JmsXAConnectionImpl;
	using JmsXAQueueConnectionImpl = com.ibm.msg.client.jms.@internal.JmsXAQueueConnectionImpl;
	using JmsXATopicConnectionImpl = com.ibm.msg.client.jms.@internal.JmsXATopicConnectionImpl;
	using JmsFactoryFactoryImpl = com.ibm.msg.client.jms.@internal.JmsFactoryFactoryImpl;
	using ProviderFactory = com.ibm.msg.client.provider.ProviderFactoryFactory;
	using ProviderXAConnectionFactory = com.ibm.msg.client.provider.ProviderXAConnectionFactory;
	using ProviderXAConnection = com.ibm.msg.client.provider.ProviderXAConnection;

	/// 
	/// <summary>
	/// @(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/admin/JmsXAConnectionFactoryImpl.java 
	/// </summary>
	[System.Serializable]
	public class JmsXAConnectionFactoryImpl : JmsConnectionFactoryImpl, JmsXAConnectionFactory
	{
		private const long serialVersionUID = 4123977461522689892L;
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/admin/JmsXAConnectionFactoryImpl.java";

		protected internal ProviderXAConnectionFactory providerXAConnectionFactory;
		private string connectionTypeName;

		static JmsXAConnectionFactoryImpl()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "static", "SCCS id", sccsid);
		}

		/*
		 * Set the ProviderXAConnectionFactory.
		 * There is no getter because we don't want the the ProviderXAConnectionFactory to be serialisable. 
		 */
		private void setProviderXAConnectionFactory(ProviderXAConnectionFactory providerXAConnectionFactory)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "setProviderXAConnectionFactory(ProviderXAConnectionFactory)", "setter", providerXAConnectionFactory);
			this.providerXAConnectionFactory = providerXAConnectionFactory;
		}

		/// <summary>
		/// <p>Create a new connection object with the default user identity.
		/// 
		/// <br>
		/// 
		/// The connection object is created in stopped mode. No messages will be delivered
		/// until the  <code>Connection.start</code>  method is explicitly called.
		/// </p>
		/// </summary>
		/// <returns> A new Connection object
		/// 
		/// @since   1.1 </returns>
		/// <exception cref="JMSException"> generic exception if create fails due to
		/// an internal error, E.g. a connection between the client and provider </exception>
		public virtual javax.jms.XAConnection createXAConnection()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "createXAConnection()");

			// Passing nulls sets no credential properties, so the connection uses the default
			// identity.
			javax.jms.XAConnection xaConnection = this.createXAConnection(null, null);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "createXAConnection()", xaConnection);

			return xaConnection;
		}

		/// <summary>
		/// <p>Create a new connection object with the specified user identity.
		/// 
		/// <br>
		/// 
		/// The connection object is created in stopped mode. No messages will be delivered
		/// until the  <code>Connection.start</code>  method is explicitly called.
		/// </p>
		/// </summary>
		/// <param name="userID">     User ID. </param>
		/// <param name="password">   User password </param>
		/// <returns> A new Connection object
		/// 
		/// @since   1.1 </returns>
		/// <exception cref="JMSException"> generic exception if create fails due to  an
		/// error, E.g. a failed connection between the client and provider.
		///  This exception is typically enclosed within a <code>JMSException</code> 
		/// object. Other correctable administration issues should be available
		/// for troubleshooting by production support teams in the <code>getMessage</code> 
		/// method of the <code>JMSException</code> </exception>
		public virtual javax.jms.XAConnection createXAConnection(string userID, string password)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "createXAConnection(String,String)", new object[] {userID, password != null ? "********" : password});

			// This must run before the provider connection is created, because it fills
			// providerXAConnectionFactory on first use.
			setProviderFactory();

			// Create the JmsXAConnection. Get the actual delegation object type from the class
			// which is expected to subclass JmsXAConnectionFactoryImpl

			JmsXAConnectionImpl xaConnection;
			// Queue is tested before topic, so a factory that implements both interfaces gets a
			// queue connection. One that implements neither gets the general kind.
			if (this is javax.jms.QueueConnectionFactory)
			{
				xaConnection = new JmsXAQueueConnectionImpl(this);
			}
			else if (this is javax.jms.TopicConnectionFactory)
			{
				xaConnection = new JmsXATopicConnectionImpl(this);
			}
			else
			{
				xaConnection = new JmsXAConnectionImpl(this);
			}
			// A null userID or password sets no property. An empty string is still set.
			if (userID != null)
				xaConnection.setStringProperty("XMSC_USERID", userID);
			if (password != null)
				xaConnection.setStringProperty("XMSC_PASSWORD", password);

			// The credentials are set on the connection before it goes to the provider, so they
			// are already present when the provider connection is created.
			ProviderXAConnection providerConnection = providerXAConnectionFactory.createProviderXAConnection(xaConnection);
			xaConnection.setProviderConnection(providerConnection);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "createXAConnection(String,String)", xaConnection);

			return xaConnection;
		}

		/*
		 * Get providerFactory from the connectionTypeName attribute
		 */
		private void setProviderFactory()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "setProviderFactory()");

			// The provider is resolved only once per instance. A change to
			// XMSC_CONNECTION_TYPE_NAME after the first connection has no effect on this factory.
			if (providerFactory == null)
			{
				connectionTypeName = getStringProperty("XMSC_CONNECTION_TYPE_NAME");
				providerFactory = ((JmsFactoryFactoryImpl)JmsFactoryFactoryImpl.getInstance(connectionTypeName)).getProviderFactoryFactory();

				ProviderXAConnectionFactory providerXAConnectionFactory = providerFactory.createProviderXAConnectionFactory(this);
				setProviderXAConnectionFactory(providerXAConnectionFactory);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "setProviderFactory()");
		}

		[IKVM.Attributes.HideFromJava]
		protected JmsXAConnectionFactoryImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public JmsXAConnectionFactoryImpl() : base()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "<init>()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "<init>()");
		}

		/// <summary>
		/// this is used by JmsCFImpl defaultConstructor
		/// </summary>
		protected internal JmsXAConnectionFactoryImpl(string connectionTypeName) : base()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "<init>(String)", new object[] {connectionTypeName});

			// The name is stored before the lookup, so setProviderFactory later reads the same
			// value.
			setStringProperty("XMSC_CONNECTION_TYPE_NAME", connectionTypeName);

			int found = 0;

			// From connection type name, set connection type. Note:
			// JmsAdmin will validate connection type name
			for (var i = 0; i < JmsConstants.providerNames.Length; i++)
			{
				// Names are matched without regard to case, and the first match wins. The matching
				// index in providerNames becomes XMSC_CONNECTION_TYPE, so that array's order
				// decides the stored value.
				if (string.Equals(JmsConstants.providerNames[i], connectionTypeName, System.StringComparison.OrdinalIgnoreCase))
				{
					setIntProperty("XMSC_CONNECTION_TYPE", i);
					found = 1;
					break;
				}
			}
			// For an unknown name, the type is set to -1 and an FFST record is written.
			// XMSC_CONNECTION_TYPE_NAME keeps the unmatched name.
			if (found == 0)
			{
				setIntProperty("XMSC_CONNECTION_TYPE", -1);
				var ffstInserts = new java.util.HashMap();
				ffstInserts.put("XMSC_CONNECTION_TYPE_NAME", connectionTypeName);
				ffstInserts.put("MSG", "Unkown connection type name");
				Trace.ffst("JmsXAConnectionFactoryImpl", "<init>String providerName)", "", ffstInserts, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::javax.jms.JMSException).TypeHandle));

			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsXAConnectionFactoryImpl", "<init>(String)");
		}
	}
}
