/*
 * Builds JMS connections for a factory whose settings are kept in its inherited property context.
 * On a connection request, the provider factory is first resolved from the
 * XMSC_CONNECTION_TYPE_NAME property whenever it is missing. This happens under a lock, and from
 * it a provider connection factory is obtained and stored in a field. The code then picks a queue,
 * topic or plain connection object from the javax.jms interfaces this instance implements, copies
 * the user and password onto it and attaches a provider connection. Equality and hashing are
 * derived from property values rather than object identity.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using IKVM.Attributes;

namespace com.ibm.msg.client.jms.admin
{
	/// <summary>
	/// The kind of connection object built depends on which javax.jms factory interfaces the
	/// runtime type implements, so subclasses steer the outcome just by the interfaces they add.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsConnectionFactory" })]
	[Serializable]
	public class JmsConnectionFactoryImpl : global::com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl, global::com.ibm.msg.client.jms.JmsConnectionFactory
	{
		private const long serialVersionUID = 1768302810905848221L;
		internal const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		// Because this is NonSerialized, it is null after deserialization, so the next connection
		// request makes setProviderFactory rebuild it and replace providerConnectionFactory.
		[NonSerialized]
		protected internal global::com.ibm.msg.client.provider.ProviderFactoryFactory providerFactory;
		// Assigned only through setProviderConnectionFactory; both connection methods use it
		// directly after calling setProviderFactory, which is what fills it in.
		protected internal global::com.ibm.msg.client.provider.ProviderConnectionFactory providerConnectionFactory;
		// Snapshot of XMSC_CONNECTION_TYPE_NAME taken when the provider factory is resolved; later
		// changes to the property do not reach this field once the factory exists.
		private global::System.String connectionTypeName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void rs()
		{
		}

		// Stores the provider connection factory, tracing the new value when trace is on.
		[LineNumberTable(new byte[] { 160, 91, 103, 214, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setProviderConnectionFactory(global::com.ibm.msg.client.provider.ProviderConnectionFactory pcf)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "setProviderConnectionFactory(ProviderConnectionFactory)", "setter", pcf);
			}
			providerConnectionFactory = pcf;
		}

		// Builds a connection and attaches a provider connection to it; a null password leaves
		// XMSC_PASSWORD unset, while a null userID is still written to XMSC_USERID.
		[LineNumberTable(new byte[] { 160, 127, 103, 255, 9, 69, 232, 70, 125, 231, 
			72, 104, 103, 98, 104, 103, 130, 199, 99, 112, 172, 140, 
			99, 172, 110, 136, 103, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual global::javax.jms.Connection createConnection(global::System.String userID, global::System.String password)
		{
			bool isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (isOn)
			{
				// A non-null password is traced as asterisks; a null password is traced as null.
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "createConnection(String,String)", new global::System.Object[]
				{
					userID,
					password != null ? "********" : password
				});
			}
			global::System.String userField = checkUserID(userID);
			// Any of the three XA factory interfaces makes the provider factory resolve to its XA
			// variant, but the object returned is still a non-XA connection class.
			bool flag = this is global::javax.jms.XAConnectionFactory || this is global::javax.jms.XAQueueConnectionFactory || this is global::javax.jms.XATopicConnectionFactory;
			setProviderFactory(flag);
			global::com.ibm.msg.client.jms.@internal.JmsConnectionImpl jmsConnection;
			// The queue test comes first, so a type implementing both the queue and topic factory
			// interfaces gets a queue connection.
			if (this is global::javax.jms.QueueConnectionFactory)
			{
				jmsConnection = new global::com.ibm.msg.client.jms.@internal.JmsQueueConnectionImpl(this);
			}
			else
			{
				if (this is global::javax.jms.TopicConnectionFactory)
				{
					jmsConnection = new global::com.ibm.msg.client.jms.@internal.JmsTopicConnectionImpl(this);
				}
				else
				{
					jmsConnection = new global::com.ibm.msg.client.jms.@internal.JmsConnectionImpl(this);
				}
			}
			if (flag)
			{
				// ANDing with -65 clears only the bit worth 64 and keeps every other bit, for
				// example 69 becomes 5 and 5 stays 5.
				int intProperty = jmsConnection.getShortProperty("XMSC_ADMIN_OBJECT_TYPE") & -65;
				jmsConnection.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", global::System.Convert.ToInt16(intProperty));
			}
			jmsConnection.setStringProperty("XMSC_USERID", userField);
			if (password != null)
			{
				jmsConnection.setStringProperty("XMSC_PASSWORD", password);
			}
			// The provider connection is created from the fully populated connection, so the user
			// and password must already be set on it at this point.
			global::com.ibm.msg.client.provider.ProviderConnection providerConnection = providerConnectionFactory.createProviderConnection(jmsConnection);
			jmsConnection.setProviderConnection(providerConnection);
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "createConnection(String,String)", jmsConnection);
			}
			return jmsConnection;
		}

		// Returns userID unchanged, including null; apart from tracing it has no effect.
		[LineNumberTable(new byte[]
		{
			160, 187, 103, 250, 69, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private global::System.String checkUserID(global::System.String userID)
		{
			bool isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "checkUserID(String)", new global::System.Object[]
				{
					userID
				});
			}
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "checkUserID(String)", userID);
			}
			return userID;
		}

		// Resolves the provider factory and provider connection factory only while providerFactory
		// is null, and is synchronized so concurrent first requests do not both build them. The xa
		// flag of the call that does the building decides which kind of provider connection
		// factory is kept, and later calls with a different flag reuse it.
		[LineNumberTable(new byte[]
		{
			159, 103, 98, 103, 223, 0, 139, 113, 140, 219,
			99, 109, 130, 255, 0, 81, 226, 50, 97, 103,
			241, 70, 103, 103, 177, 167, 154, 103, 176
		})]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		protected internal virtual void setProviderFactory(bool xa)
		{
			bool isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "setProviderFactory(boolean)", new global::System.Object[]
				{
					global::java.lang.Boolean.valueOf(xa)
				});
			}
			if (providerFactory == null)
			{
				connectionTypeName = getStringProperty("XMSC_CONNECTION_TYPE_NAME");
				getIntProperty("XMSC_CONNECTION_TYPE");
				// The type name selects a JmsFactoryFactoryImpl instance, whose provider factory
				// factory supplies the provider-specific connection factories.
				providerFactory = ((global::com.ibm.msg.client.jms.@internal.JmsFactoryFactoryImpl)global::com.ibm.msg.client.jms.@internal.JmsFactoryFactoryImpl.getInstance(connectionTypeName)).getProviderFactoryFactory();
				object factory;
				try
				{
					if (xa)
					{
						factory = providerFactory.createProviderXAConnectionFactory(this);
					}
					else
					{
						factory = providerFactory.createProviderConnectionFactory(this);
					}
				}
				catch (global::javax.jms.JMSException ex)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "setProviderFactory(boolean)", ex);
					}
					// Resetting to null on failure lets the next call retry the whole resolution
					// instead of keeping a half-built state.
					providerFactory = null;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "setProviderFactory(boolean)", ex);
					}
					throw;
				}
				global::com.ibm.msg.client.provider.ProviderConnectionFactory providerConnectionFactory2;
				// A null result is stored as null; a non-null result that is not a
				// ProviderConnectionFactory raises IncompatibleClassChangeError rather than being
				// stored.
				if (factory != null)
				{
					providerConnectionFactory2 = (factory as global::com.ibm.msg.client.provider.ProviderConnectionFactory);
					if (providerConnectionFactory2 == null)
					{
						throw new global::java.lang.IncompatibleClassChangeError();
					}
				}
				else
				{
					providerConnectionFactory2 = null;
				}
				setProviderConnectionFactory(providerConnectionFactory2);
			}
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "setProviderFactory(boolean)");
			}
		}

		// Sets no properties, unlike the string constructor, and only traces entry and exit.
		[LineNumberTable(new byte[]
		{
			50, 104, 103, 176, 103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JmsConnectionFactoryImpl()
		{
			bool isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "<init>()");
			}
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "<init>()");
			}
		}

		// Records the connection type name and looks up its position in JmsConstants.providerNames
		// to set XMSC_CONNECTION_TYPE.
		[LineNumberTable(new byte[]
		{
			62, 104, 103, 218, 172, 98, 107, 111, 108, 98,
			226, 60, 230, 77, 99, 140, 102, 109, 113, 186,
			103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		protected internal JmsConnectionFactoryImpl(global::System.String connectionTypeName)
		{
			bool isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "<init>(String)", new global::System.Object[]
				{
					connectionTypeName
				});
			}
			setStringProperty("XMSC_CONNECTION_TYPE_NAME", connectionTypeName);
			bool flag = false;
			for (int i = 0; i < global::com.ibm.msg.client.jms.JmsConstants.providerNames.Length; i++)
			{
				// The match ignores case, and the first matching index wins, so the stored type is
				// the array index of that name.
				if (global::java.lang.@String.instancehelper_equalsIgnoreCase(global::com.ibm.msg.client.jms.JmsConstants.providerNames[i], connectionTypeName))
				{
					setIntProperty("XMSC_CONNECTION_TYPE", i);
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				// An unknown name stores -1 and reports through Trace.ffst with code XJ004001,
				// passing the name and JMSException as the exception class.
				setIntProperty("XMSC_CONNECTION_TYPE", -1);
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("XMSC_CONNECTION_TYPE_NAME", connectionTypeName);
				hashMap.put("MSG", "Unknown connection type name");
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst("JmsConnectionFactoryImpl", "<init>String providerName)", "XJ004001", hashMap, global::ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
			}
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "<init>(String)");
			}
		}

		// Equivalent to createConnection(null, null), so no password property is set and the user
		// ID property is set to null.
		[LineNumberTable(new byte[]
		{
			160, 105, 103, 208, 105, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual global::javax.jms.Connection createConnection()
		{
			bool isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "createConnection()");
			}
			global::javax.jms.Connection connection = createConnection(null, null);
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "createConnection()", connection);
			}
			return connection;
		}

		// Counterpart of createConnection for XA, always resolving the XA provider factory and
		// building the XA connection class matching the queue, topic or plain XA factory
		// interface.
		[LineNumberTable(new byte[]
		{
			160, 209, 103, 255, 9, 69, 136, 231, 71, 98,
			104, 103, 98, 104, 103, 98, 104, 103, 130, 102,
			109, 246, 70, 140, 99, 172, 114, 135, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		protected internal virtual global::com.ibm.msg.client.jms.JmsConnection createXAConnectionInternal(global::System.String userID, global::System.String password)
		{
			bool isOn = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "createXAConnectionInternal(String,String)", new global::System.Object[]
				{
					userID,
					password != null ? "********" : password
				});
			}
			global::System.String userField = checkUserID(userID);
			setProviderFactory(true);
			global::com.ibm.msg.client.jms.@internal.JmsXAConnectionImpl jmsXAConnectionImpl = null;
			// The queue check precedes the topic check, so a type implementing both XA interfaces
			// gets an XA queue connection.
			if (this is global::javax.jms.XAQueueConnectionFactory)
			{
				jmsXAConnectionImpl = new global::com.ibm.msg.client.jms.@internal.JmsXAQueueConnectionImpl(this);
			}
			else
			{
				if (this is global::javax.jms.XATopicConnectionFactory)
				{
					jmsXAConnectionImpl = new global::com.ibm.msg.client.jms.@internal.JmsXATopicConnectionImpl(this);
				}
				else
				{
					if (!(this is global::javax.jms.XAConnectionFactory))
					{
						// A type with none of the XA factory interfaces is reported through
						// Trace.ffst with code XJ004002, passing this factory.
						global::java.util.HashMap hashMap = new global::java.util.HashMap();
						hashMap.put("connection", this);
						global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "createXAConnection(String,String)", "XJ004002", hashMap, global::ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
					}
					else
					{
						jmsXAConnectionImpl = new global::com.ibm.msg.client.jms.@internal.JmsXAConnectionImpl(this);
					}
				}
			}
			jmsXAConnectionImpl.setStringProperty("XMSC_USERID", userField);
			if (password != null)
			{
				jmsXAConnectionImpl.setStringProperty("XMSC_PASSWORD", password);
			}
			global::com.ibm.msg.client.provider.ProviderConnectionFactory providerConnectionFactory = this.providerConnectionFactory;
			// Casts the stored provider connection factory to its XA form, relying on
			// setProviderFactory having built the XA variant for this instance.
			global::com.ibm.msg.client.provider.ProviderXAConnection providerXAConnection = ((global::com.ibm.msg.client.provider.ProviderXAConnectionFactory)providerConnectionFactory).createProviderXAConnection(jmsXAConnectionImpl);
			jmsXAConnectionImpl.setProviderConnection(providerXAConnection);
			if (isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "createXAConnectionInternal(String,String)", jmsXAConnectionImpl);
			}
			return jmsXAConnectionImpl;
		}

		// Starts at 42 and XORs in the hash of every property that reads back as a non-null
		// string. Because XOR is order-independent, the iteration order does not change the
		// result, and two properties holding the same string cancel out: 42 ^ h ^ h is 42.
		[LineNumberTable(new byte[]
		{
			161, 11, 131, 113, 104, 108, 103, 142, 100, 138,
			244, 71, 226, 59, 98, 103, 209
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int num = 42;
			try
			{
				global::java.util.Iterator iterator = getProperties().entrySet().iterator();
				while (iterator.hasNext())
				{
					global::java.util.Map.Entry entry = (global::java.util.Map.Entry)iterator.next();
					object key = entry.getKey();
					global::System.String stringProperty = getStringProperty((global::System.String)key);
					if (stringProperty != null)
					{
						num ^= global::java.lang.@String.instancehelper_hashCode(stringProperty);
					}
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				// A JMSException while reading properties stops the loop and returns whatever hash
				// has accumulated so far.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.jms.internal.JmsConnectionFactoryImpl", "hashCode", ex);
				}
			}
			return num;
		}

		// Two factories are equal when their runtime class names match and compareContexts finds
		// their property contexts equal.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 44, 162, 99, 130, 100, 194, 125, 98, 226,
			70, 255, 4, 70, 226, 60, 161, 194
		})]
		public override bool equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					// Comparing class names rather than using instanceof means a subclass instance
					// is never equal to a base-class instance with the same properties.
					if (!global::java.lang.@String.instancehelper_equals(global::java.lang.@Object.instancehelper_getClass(this).getName(), global::java.lang.@Object.instancehelper_getClass(obj).getName()))
					{
						result = false;
					}
					else
					{
						try
						{
							// Any Exception from the cast or the comparison makes the result false
							// instead of propagating.
							result = compareContexts(this, (global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl)obj);
						}
						catch (global::java.lang.Exception)
						{
							result = false;
						}
					}
				}
			}
			return result;
		}

		// Runs JmsPropertyContextImpl.tr() before anything else, then records an identifying
		// string in the trace when trace is on.
		[LineNumberTable(new byte[]
		{
			159, 125, 133, 103, 187
		})]
		static JmsConnectionFactoryImpl()
		{
			global::com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl.tr();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.admin.JmsConnectionFactoryImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/admin/JmsConnectionFactoryImpl.java");
			}
		}

		// Lets the factory be passed where java.io.Serializable is expected by storing it in the
		// wrapper's field.
		[HideFromJava]
		public static implicit operator global::java.io.Serializable(JmsConnectionFactoryImpl factory)
		{
			global::java.io.Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = factory;
			return result;
		}

		// Deserialization constructor that hands the stream data to the base class and restores
		// nothing of its own.
		[HideFromJava]
		protected JmsConnectionFactoryImpl(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
