using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.factories.admin;

namespace com.ibm.msg.client.wmq.factories
{
	/// <summary>
	/// The provider's factory of factories, handed out by WMQComponent to the client's
	/// JmsFactoryFactory: it creates the provider's connection factories and destinations, gives
	/// its admin-object factory (WMQJmsFactory) and message factory, and reports what the provider
	/// supports. One instance per process.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.ibm.msg.client.provider.ProviderFactoryFactory" })]
	public class WMQFactoryFactory : java.lang.Object, ProviderFactoryFactory
	{
		private const string CLASSNAME = "com.ibm.msg.client.wmq.factories.WMQFactoryFactory";

		/// <summary>True when the process runs on z/OS, where client connections are refused unless forced on.</summary>
		public static readonly bool zSeries;

		private static WMQFactoryFactory instance;
		private static readonly object instanceLock = new object();

		private WMQJmsFactory jmsFactory;
		private WMQMessageFactory messageFactory;
		private java.util.HashMap capabilities;

		static WMQFactoryFactory()
		{
			string osName = java.lang.System.getProperty("os.name");
			zSeries = osName != null && (java.lang.String.instancehelper_startsWith(osName, "z/OS") || java.lang.String.instancehelper_startsWith(osName, "OS/390"));
		}

		public static WMQFactoryFactory getInstance()
		{
			lock (instanceLock)
			{
				if (instance == null)
				{
					instance = new WMQFactoryFactory();
				}
				return instance;
			}
		}

		public WMQFactoryFactory()
		{
			jmsFactory = new WMQJmsFactory();
			messageFactory = new WMQMessageFactory();
			capabilities = new java.util.HashMap();
			capabilities.put("XMSC_CAPABILITY_ASF", java.lang.Boolean.TRUE);
			capabilities.put("XMSC_CAPABILITY_POINT_TO_POINT", java.lang.Boolean.TRUE);
			capabilities.put("XMSC_CAPABILITY_PUBLISH_SUBSCRIBE", java.lang.Boolean.TRUE);
			capabilities.put("XMSC_CAPABILITY_TRANSACTIONS_LOCAL", java.lang.Boolean.TRUE);
			capabilities.put("XMSC_CAPABILITY_TRANSACTIONS_XA", java.lang.Boolean.TRUE);
			capabilities.put("XMSC_CAPABILITY_USERNAME_PASSWORD", java.lang.Boolean.TRUE);
		}

		/// <summary>A queue (1) or topic (2) of the provider named as given.</summary>
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual ProviderDestination createProviderDestination(int type, string name, JmsPropertyContext props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "createProviderDestination(int,String,JmsPropertyContext)", new object[] { java.lang.Integer.valueOf(type), name, props });
			}
			WMQDestination destination = new WMQDestination(type, name, props);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "createProviderDestination(int,String,JmsPropertyContext)", destination);
			}
			return destination;
		}

		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual ProviderXAConnectionFactory createProviderXAConnectionFactory(JmsPropertyContext props)
		{
			return new WMQXAConnectionFactory(props);
		}

		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual ProviderConnectionFactory createProviderConnectionFactory(JmsPropertyContext props)
		{
			return new WMQConnectionFactory(props);
		}

		public virtual ProviderJmsFactory getJmsFactory()
		{
			return jmsFactory;
		}

		public virtual ProviderMessageFactory getMessageFactory()
		{
			return messageFactory;
		}

		public virtual java.util.Map getCapabilities()
		{
			return capabilities;
		}

		[Obsolete]
		public virtual ProviderMetaData getMetaData()
		{
			return new WMQMetaData("7.0.0.0");
		}

		/// <summary>The provider matches selectors itself (on the queue manager or in its consumers); it has no match space.</summary>
		public virtual ProviderMatchSpace getMatchSpace()
		{
			return null;
		}
	}
}
