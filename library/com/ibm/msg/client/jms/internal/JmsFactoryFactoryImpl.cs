using System;
using System.Diagnostics;

namespace com.ibm.msg.client.jms.@internal
{

	using com.ibm.msg.client.commonservices.componentmanager;
	using com.ibm.msg.client.provider;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using HashMap = java.util.HashMap;
	using Hashtable = java.util.Hashtable;
	using JMSException = javax.jms.JMSException;
	using JMSSecurityException = javax.jms.JMSSecurityException;

	public class JmsFactoryFactoryImpl : JmsFactoryFactory
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82 " + "               (c) Copyright IBM Corp. 2008, 2011 " + "All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication or disclosure restricted by " + "GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// One instance per provider name, shared by every caller in the process. It is created in
		/// the static constructor so the table exists before any getInstance call can lock on it.
		/// </summary>
		private static Hashtable factories;
		/// <summary>
		/// Index into JmsConstants.providerNames. It stays 0 when the name matched no entry there.
		/// </summary>
		protected internal int connectionType;
		protected internal string connectionTypeName;
		private ProviderFactoryFactory providerFactory;
		/// <summary>
		/// Set once in getInstance(string). Every create method forwards to it, so they all need
		/// that setup to have finished.
		/// </summary>
		private ProviderJmsFactory providerJmsFactory;

		static JmsFactoryFactoryImpl()
		{
			if (Trace.isOn)
			{
				Trace.data(JMS_FACTORY_FACTORY_IMPL_CLASS, "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsFactoryFactoryImpl.java");
			}
			factories = new Hashtable();
		}

		/// <summary>
		/// Returns the &lt;code&gt;ProviderFactoryFactory&lt;/code&gt; held by this factory. </summary>
		/// <returns> the corresponding &lt;code&gt;ProviderFactoryFactory&lt;/code&gt;
		///  </returns>
		public virtual ProviderFactoryFactory getProviderFactoryFactory()
		{
			if (Trace.isOn)
			{
				Trace.data(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "getProviderFactoryFactory()", "getter", providerFactory);
			}
			return providerFactory;
		}

		/// <summary>
		/// ************************************************************************************** </summary>
		/// <summary>
		///   Method to ask for an instance of this class.  Clients may have more
		///   than one provider due to their configuration, and getInstance is
		///   called to get the JmsFactory for the provider the user has requested
		///   the JmsFactory for. 
		/// </summary>
		/// <param name="connectionTypeName"> the name of the provider </param>
		/// <exception cref="JMSException">
		/// A &lt;code&gt;JMSException&lt;/code&gt; is thrown if a &lt;code&gt;JmsFactoryFactory&lt;/code&gt; cannot be
		/// found that can create the &lt;code&gt;ProviderFactory&lt;/code&gt; requested.
		/// </exception>
		/// <returns> A &lt;code&gt;JmsFactoryFactory&lt;/code&gt; object. </returns>
		public static JmsFactoryFactory getInstance(string connectionTypeName)
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(JMS_FACTORY_FACTORY_IMPL_CLASS, "getInstance(String)", connectionTypeName);
			}

			/*
			* Check to see if a JmsFactoryFactory has already been created for this
			* type. This prevents more than one MPI being
			* created for each provider (in a JVM), and therefore
			* will only ever be one JmsFactoryFactoryImpl created per provider.
			* To cover the multi-threaded environment of the MPI, we must secure the factories HashMap.
			*/
			JmsFactoryFactoryImpl jffi;
			// The whole lookup-or-create step runs under this lock. Two threads asking for the
			// same name at once therefore share one instance instead of each building its own.
			lock (factories)
			{
				// The table key is the name exactly as the caller passed it. The providerNames
				// match below ignores case, but this lookup does not, so names that differ only in
				// case get separate cached instances.
				jffi = (JmsFactoryFactoryImpl) factories.get(connectionTypeName);
    
				// If there is no JmsFactoryFactory for the specified provider, create one.
				if (jffi == null)
				{
					try
					{
						jffi = new JmsFactoryFactoryImpl();
						jffi.connectionTypeName = connectionTypeName;
						// A linear scan that stops at the first match and compares without regard
						// to case. If nothing matches, connectionType keeps the default set by the
						// constructor.
						for (int i = 0; i < JmsConstants.providerNames.Length; i++)
						{
							if (JmsConstants.providerNames[i].ToString().Equals(connectionTypeName, StringComparison.OrdinalIgnoreCase))
							{
								jffi.connectionType = i;
								break;
							}
						}
    
						ComponentManager cm = ComponentManager.getInstance();
						HashMap Params = new HashMap();
						// The component manager picks the MPI component by this provider name. The
						// name must be one that some registered component accepts.
						Params.put("XMSC_PROVIDER_NAME", connectionTypeName);
    
						//  Look up the "MPI" component for this provider using the Component Manager.
						Component component = cm.getComponent("MPI", Params);
    
						//  Invoke  getFactoryInstance() on the returned object.
						jffi.providerFactory = (ProviderFactoryFactory) component.getFactoryInstance();
    
						// Now get the provider factory and save it so we can
						// use it when the user tries to create instances.
						jffi.providerJmsFactory = jffi.providerFactory.getJmsFactory();
    
						// Store it in the table.
						factories.put(connectionTypeName, jffi);
    
					}
					catch (java.lang.Exception e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(JMS_FACTORY_FACTORY_IMPL_CLASS, "getInstance(String)", e);
						}
    
						// The caller sees one error code for every failure while creating a
						// factory. The original exception is linked to it, so the cause is not
						// lost.
						HashMap Param = new HashMap();
						Param.put("XMSC_CONNECTION_TYPE", connectionTypeName);
						JMSException saveEx = (JMSException) JmsErrorUtils.createException("JMSCC0091", Param);
						saveEx.setLinkedException(e);
						if (Trace.isOn)
						{
							Trace.throwing(JMS_FACTORY_FACTORY_IMPL_CLASS, "getInstance(String)", saveEx);
						}
						// Nothing was added to the table, so the next call for this name tries
						// again.
						throw saveEx;
					}
				}
			}

			////////////////////////////////////////////////////////
			// Don't hold the JmsFactory table lock while we return
			////////////////////////////////////////////////////////

			// ---------------------------------------------------------------------
			// Exit trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.exit(JMS_FACTORY_FACTORY_IMPL_CLASS, "getInstance(String)", jffi);
			}
			// Trace and return happen outside the lock so other providers' lookups are not held
			// up.
			return jffi;
		}

		//******************************************************************
		/// <summary>
		/// Returns the message factory of the provider.
		/// </summary>
		/// <returns> the provider's message factory. </returns>
		protected internal virtual ProviderMessageFactory getProviderMessageFactory()
		{
			// A fresh call to the provider factory on every use. The result is not cached here.
			ProviderMessageFactory tmf = providerFactory.getMessageFactory();
			if (Trace.isOn)
			{
				Trace.data(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "getProviderMessageFactory()", "getter", tmf);
			}
			return tmf;
		}

		//***************************************************************************
		/// <summary>
		/// Returns the metadata of the provider.
		/// </summary>
		/// <returns> the provider's metadata. </returns>
		protected internal virtual ProviderMetaData getProviderMetaData()
		{
			ProviderMetaData tmf = providerFactory.getMetaData();
			if (Trace.isOn)
			{
				Trace.data(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "getProviderMetaData()", "getter", tmf);
			}
			return tmf;
		}

		public JmsFactoryFactoryImpl()
		{
		}


		/// <summary>
		/// Method to get the JmsCapabilityContext for the provider this
		/// JmsFactoryFactory is for.
		/// </summary>
		/// <returns> The &lt;code&gt;JmsCapabilityContext&lt;/code&gt; object. </returns>
		public override JmsCapabilityContext getCapabilities()
		{
			// Each call builds a new context from the provider's current capability map. The XA
			// create methods call it on every request, so they see the map as it stands at that
			// moment.
			java.util.Map capabilities = providerFactory.getCapabilities();

			// Create a JmsCapabilityContext and make it readOnly.
			JmsCapabilityContextImpl capabilityImpl = new JmsCapabilityContextImpl(capabilities, false);

			if (Trace.isOn)
			{
				Trace.data(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "getCapabilities()", "getter", capabilityImpl);
			}

			return capabilityImpl;
		}

		/// <summary>
		/// Creates an Administered Object of the type specified by the flag. </summary>
		/// <remarks>
		/// <para> parameter is dependent on the admin object being created:
		/// <ul>
		/// <li>Destination: the name of the destination</li>
		/// <li>ConnectionFactory: no parameter - it should be null</li>
		/// </ul> </para>
		/// </remarks>
		/// <param name="flag"> indicates the correct Administered Object to create </param>
		/// <param name="parameter"> is used while creating a destination. This indicates the name
		/// of the destination to be created.
		/// </param>
		/// <returns> instance of the corresponding Administered object created.
		/// </returns>
		/// <exception cref="JMSException"> if the flag combines bits that may not be set together. </exception>
		public override JmsPropertyContext createJmsObject(short flag, object parameter)
		{
			short flagValue = flag;
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createJmsObject(short,Object)", flagValue, parameter);
			}

			// Reject flags that contain any of these bit combinations in full.
			short[] validFlagValues = new short[] {48, 36, 7, 96, 288, 320};
			for (int i = 0; i < validFlagValues.Length; i++)
			{
				// checkFlag returns true when the pattern is not fully set. A false result (0)
				// means this flag holds a forbidden combination.
				int result = checkFlag(flagValue, validFlagValues[i]) ? 1 : 0;
				if (result == 0)
				{
					// Caller did not specify flag correctly - throw an exception
					HashMap Parameters = new HashMap();
					// The offending flag value is put into the message text, so the caller can see
					// what was passed.
					Parameters.put("XMSC_INSERT_VALUE", java.lang.Short.valueOf(flagValue));
					Parameters.put("XMSC_INSERT_NAME", "JmsObject flag");
					JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0005", Parameters);
					if (Trace.isOn)
					{
						Trace.throwing(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createJmsObject(short,Object)", e);
					}
					throw e;
				}
			}

			// Call the real factory
			JmsPropertyContext jpc = providerJmsFactory.createJmsObject(flagValue, parameter);

			// Set the administered object type in the property context.
			if (jpc != null)
			{
				// Objects made through this path are tagged with the caller's own flag as their
				// type. This differs from the fixed constants used by the dedicated create
				// methods.
				jpc.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", flagValue);
			}

			// ---------------------------------------------------------------------
			// Exit trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createJmsObject(short,Object)", jpc);
			}
			return jpc;
		}

		/// <summary>
		/// Method to check for a flag
		/// </summary>
		/// <returns> true if the flag does not contain the full bit pattern </returns>
		private bool checkFlag(short a, short b)
		{
			int flag = a;
			int bit = b;
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "checkFlag(short,short)", flag, bit);
			}

			// Only the full pattern counts. For a = 52 and b = 36: 52 & 36 = 36, so the pattern is
			// present and the method returns false. For a = 20 and b = 36: 20 & 36 = 4, which is
			// not 36, so it returns true.
			int result = ((flag & bit) == bit) ? 1 : 0;
			if (Trace.isOn)
			{
				// The traced value is the same negated result that is returned below.
				Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "checkFlag(short,short)", result != 0 ? false : true);
			}
			// ---------------------------------------------------------------------
			// Logic
			// ---------------------------------------------------------------------
			return result != 0 ? false : true;
		}

		/// <summary>
		/// Returns a JmsFactoryFactory implementation for the provider type
		/// specified by the supplied connection type.
		/// </summary>
		/// <param name="connectionType"> The type of connection the user wants to connect to. </param>
		/// <returns> the registered instance of a JmsFactoryFactory associated with the
		/// specified connection type.
		/// </returns>
		/// <exception cref="JMSException"> if the connection type is invalid. </exception>
		public static JmsFactoryFactory getInstance(int connectionType)
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(JMS_FACTORY_FACTORY_IMPL_CLASS, "getInstance(int)", connectionType);
			}

			JmsFactoryFactory jffi = null;

			// Only indexes from 0 to providerNames.Length - 1 are accepted. The name at that index
			// then goes through the string overload, so the same cache is used.
			if (connectionType >= 0 && connectionType < JmsConstants.providerNames.Length)
			{
				jffi = getInstance(JmsConstants.providerNames[connectionType]);
			}
			else
			{
				// Take the index of the list of providers as a parameter
                HashMap p = new HashMap();
                // Uses the same error code as a failed creation, with the rejected index as the
                // insert value.
                p.put("XMSC_CONNECTION_TYPE", java.lang.Integer.valueOf(connectionType));
                JMSException jmse = (JMSException)JmsErrorUtils.createException("JMSCC0091", p);
				if (Trace.isOn)
				{
					Trace.throwing(JMS_FACTORY_FACTORY_IMPL_CLASS, "getInstance(int)", jmse);
				}
				throw jmse;
			}

			// ---------------------------------------------------------------------
			// Exit trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.exit(JMS_FACTORY_FACTORY_IMPL_CLASS, "getInstance(int)", jffi);
			}
			return jffi;
		}

		/// <summary>
		/// Returns a JmsFactoryFactory implementation for the provider type specified by 
		/// the value bound to the property <code><b>XMSC_PROVIDER_NAME</b></code> within the
		/// filter <code>HashMap</code>.
		/// </summary>
		/// <param name="filter"> A filter used to locate JmsFactory.  This must contain propertyName
		/// <code>XMSC_PROVIDER_NAME</code> </param>
		/// <returns> An un-typed provider instance of a JmsFactoryFactory.  Users should know the
		/// interface based on their needs </returns>
		/// <exception cref="JMSException"> if the JmsFactory can not be created for the required provider
		/// </exception>
		public static JmsFactoryFactory getInstance(HashMap filter)
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(JMS_FACTORY_FACTORY_IMPL_CLASS, "getInstance(HashMap)", filter);
			}

			// The value must be a string. A missing key gives a null name, which is passed on to
			// getInstance(string) unchanged.
			string name = (string) filter.get("XMSC_PROVIDER_NAME");
			JmsFactoryFactory jffi = getInstance(name);

			// ---------------------------------------------------------------------
			// Exit trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.exit(JMS_FACTORY_FACTORY_IMPL_CLASS, "getInstance(HashMap)", jffi);
			}
			return jffi;
		}

		/// <summary>
		/// Method to create a ConnectionFactory
		/// </summary>
		/// <returns> The &lt;code&gt;JmsConnectionFactory&lt;/code&gt; object created. </returns>
		/// <exception cref="JMSException">
		/// A &lt;code&gt;JMSException&lt;/code&gt; may be thrown for one of the following reasons:
		/// <ul>
		/// <li>The system is not able to complete the creation process due to some internal error
		/// </li>
		/// </ul>
		/// </exception>
		public override JmsConnectionFactory createConnectionFactory()
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createConnectionFactory()");
			}

			JmsConnectionFactory jcf = providerJmsFactory.createConnectionFactory();
			// Each dedicated create method tags its result with a fixed type constant. Code that
			// reads XMSC_ADMIN_OBJECT_TYPE relies on these values staying as they are.
			jcf.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 20);

			// ---------------------------------------------------------------------
			// Exit trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createConnectionFactory()", jcf);
			}
			return jcf;
		}

		/// <summary>
		/// Method to create a QueueConnectionFactory
		/// </summary>
		/// <returns> The &lt;code&gt;JmsQueueConnectionFactory&lt;/code&gt; object created. </returns>
		/// <exception cref="JMSException">
		/// A &lt;code&gt;JMSException&lt;/code&gt; may be thrown for one of the following reasons:
		/// <ul>
		/// <li>The system is not able to complete the creation process due to some internal error
		/// </li>
		/// </ul>
		/// </exception>
		public override JmsQueueConnectionFactory createQueueConnectionFactory()
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createQueueConnectionFactory()");
			}

			JmsQueueConnectionFactory jqcf = providerJmsFactory.createQueueConnectionFactory();
			jqcf.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 17);

			// ---------------------------------------------------------------------
			// Exit trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createQueueConnectionFactory()", jqcf);
			}
			return jqcf;
		}

		/// <summary>
		/// Method to create a TopicConnectionFactory
		/// </summary>
		/// <returns> The &lt;code&gt;JmsTopicConnectionFactory&lt;/code&gt; object created. </returns>
		/// <exception cref="JMSException">
		/// A &lt;code&gt;JMSException&lt;/code&gt; may be thrown for one of the following reasons:
		/// <ul>
		/// <li>The system is not able to complete the creation process due to some internal error
		/// </li>
		/// </ul>
		/// </exception>
		public override JmsTopicConnectionFactory createTopicConnectionFactory()
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createTopicConnectionFactory()");
			}

			JmsTopicConnectionFactory jtcf = providerJmsFactory.createTopicConnectionFactory();
			jtcf.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 18);

			// ---------------------------------------------------------------------
			// Exit trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createTopicConnectionFactory()", jtcf);
			}
			return jtcf;
		}

		/// <summary>
		/// Method to create an XAConnectionFactory
		/// </summary>
		/// <returns> The &lt;code&gt;JmsXAConnectionFactory&lt;/code&gt; object created. </returns>
		/// <exception cref="JMSException">
		/// A &lt;code&gt;JMSException&lt;/code&gt; may be thrown for one of the following reasons:
		/// <ul>
		/// <li>The system is not able to complete the creation process due to some internal error
		/// </li>
		/// </ul>
		/// </exception>
		public override JmsXAConnectionFactory createXAConnectionFactory()
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createXAConnectionFactory()");
			}

			// Check whether XA transaction support is enabled in the provider
			// Look at the capabilities to see if XAConnectionFactories are allowed
			JmsCapabilityContext cap = getCapabilities();
			// The capability is checked before the provider is asked. When XA is not supported, no
			// factory is created and JMSCC4001 is thrown.
			if (!cap.getBooleanProperty("XMSC_CAPABILITY_TRANSACTIONS_XA"))
			{
				// XA is not supported by the provider
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC4001", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createXAConnectionFactory()", e, 1);
				}
				throw e;
			}
			else
			{
				JmsXAConnectionFactory jxacf = providerJmsFactory.createXAConnectionFactory();
				jxacf.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 84);

				// -----------------------------------------------------------------
				// Exit trace
				// -----------------------------------------------------------------
				if (Trace.isOn)
				{
					Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createXAConnectionFactory()", jxacf);
				}
				return jxacf;
			}
		}

		/// <summary>
		/// Method to create an XAQueueConnectionFactory
		/// </summary>
		/// <returns> The &lt;code&gt;JmsXAQueueConnectionFactory&lt;/code&gt; object created. </returns>
		/// <exception cref="JMSException">
		/// A &lt;code&gt;JMSException&lt;/code&gt; may be thrown for one of the following reasons:
		/// <ul>
		/// <li>The system is not able to complete the creation process due to some internal error
		/// </li>
		/// </ul>
		/// </exception>
		public override JmsXAQueueConnectionFactory createXAQueueConnectionFactory()
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createXAQueueConnectionFactory()");
			}

			// Check whether XA transaction support is enabled in the provider
			// Look at the capabilities to check whether XAConnectionFactories are allowed
			JmsCapabilityContext cap = getCapabilities();
			// Same XA capability check as in createXAConnectionFactory. The queue variant is
			// refused under the same condition.
			if (!cap.getBooleanProperty("XMSC_CAPABILITY_TRANSACTIONS_XA"))
			{
				// XA is not supported by the provider
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC4001", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createXAQueueConnectionFactory()", e, 1);
				}
				throw e;
			}
			else
			{
				JmsXAQueueConnectionFactory jxaqcf = providerJmsFactory.createXAQueueConnectionFactory();
				jxaqcf.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 81);

				// -----------------------------------------------------------------
				// Exit trace
				// -----------------------------------------------------------------
				if (Trace.isOn)
				{
					Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createXAQueueConnectionFactory()", jxaqcf);
				}
				return jxaqcf;
			}
		}

		/// <summary>
		/// Method to create an XATopicConnectionFactory
		/// </summary>
		/// <returns> The &lt;code&gt;JmsXATopicConnectionFactory&lt;/code&gt; object created. </returns>
		/// <exception cref="JMSException">
		/// A &lt;code&gt;JMSException&lt;/code&gt; may be thrown for one of the following reasons:
		/// <ul>
		/// <li>The system is not able to complete the creation process due to some internal error
		/// </li>
		/// </ul>
		/// </exception>
		public override JmsXATopicConnectionFactory createXATopicConnectionFactory()
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createXATopicConnectionFactory()");
			}

			// Check whether XA transaction support is enabled in the provider
			// Look at the capabilities to check whether XAConnectionFactories
			// are allowed
			JmsCapabilityContext cap = getCapabilities();
			// Same XA capability check. The topic variant is also refused when the provider
			// reports no XA support.
			if (!cap.getBooleanProperty("XMSC_CAPABILITY_TRANSACTIONS_XA"))
			{
				// XA is not supported by the provider - throw exception
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC4001", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createXATopicConnectionFactory()", e, 1);
				}
				throw e;
			}
			else
			{
				JmsXATopicConnectionFactory jxatcf = providerJmsFactory.createXATopicConnectionFactory();
				jxatcf.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 82);

				// -----------------------------------------------------------------
				// Exit trace
				// -----------------------------------------------------------------
				if (Trace.isOn)
				{
					Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createXATopicConnectionFactory()", jxatcf);
				}
				return jxatcf;
			}
		}

		/// <summary>
		/// Method to create a Queue
		/// </summary>
		/// <returns> The &lt;code&gt;JmsQueue&lt;/code&gt; object created. </returns>
		/// <param name="name">
		///          The name of the queue. </param>
		/// <exception cref="JMSException">
		/// A &lt;code&gt;JMSException&lt;/code&gt; may be thrown for one of the following reasons:
		/// <ul>
		/// <li>The system is not able to complete the creation process due to some internal error
		/// </li>
		/// </ul>
		/// </exception>
		public override JmsQueue createQueue(string name)
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createQueue(String)", name);
			}

			JmsQueue jq = providerJmsFactory.createQueue(name);
			jq.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 33);

			// ---------------------------------------------------------------------
			// Exit trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createQueue(String)", jq);
			}
			return jq;
		}

		/// <summary>
		/// Method to create a Topic
		/// </summary>
		/// <returns> The &lt;code&gt;JmsTopic&lt;/code&gt; object created. </returns>
		/// <param name="name">
		///          The name of the topic. </param>
		/// <exception cref="JMSException">
		/// A &lt;code&gt;JMSException&lt;/code&gt; may be thrown for one of the following reasons:
		/// <ul>
		/// <li>The system is not able to complete the creation process due to some internal error
		/// </li>
		/// </ul>
		/// </exception>
		public override JmsTopic createTopic(string name)
		{
			// ---------------------------------------------------------------------
			// Entry trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createTopic(String)", name);
			}

			JmsTopic jt = providerJmsFactory.createTopic(name);
			jt.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 34);

			// ---------------------------------------------------------------------
			// Exit trace
			// ---------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createTopic(String)", jt);
			}
			return jt;
		}

		/// <summary>
		/// Method to get the connectionType being used
		/// </summary>
		/// <returns> The &lt;code&gt;connectionType&lt;/code&gt; being used. </returns>
		public override int getConnectionType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "getConnectionType()", "getter", java.lang.Integer.valueOf(connectionType));
			}
			return connectionType;
		}

		/// <summary>
		/// Method to get the connectionTypeName being used
		/// </summary>
		/// <returns> The &lt;code&gt;connectionTypeName&lt;/code&gt; being used. </returns>
		public override string getConnectionTypeName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "getConnectionTypeName()", "getter", connectionTypeName);
			}
			return connectionTypeName;
		}


		/// <summary>
		/// Method to create a ConnectionFactory
		/// </summary>
		/// <returns> The &lt;code&gt;JmsConnectionFactory&lt;/code&gt; object created. </returns>
		/// <exception cref="JMSException">
		/// A &lt;code&gt;JMSException&lt;/code&gt; may be thrown for one of the following reasons:
		/// <ul>
		/// <li>The system is not able to complete the creation process due to some internal error
		/// </li>
		/// </ul>
		/// </exception>
		public override JmsConnectionFactory createConnectionFactory(short flag)
		{
			short flagValue = flag;
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createConnectionFactory(short)", flagValue);
			}
			// Bit 16 is always added here. A caller flag that already holds 32 becomes 48 and is
			// rejected by createJmsObject.
			JmsConnectionFactory jcf = (JmsConnectionFactory) createJmsObject((short)(flagValue | 16), null);
			if (Trace.isOn)
			{
				Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createConnectionFactory(short)", jcf);
			}
			return jcf;
		}

		/// <summary>
		/// Creates a Destination with the filter name
		/// </summary>
		/// <param name="flag"> - represents either a Queue or a Topic destination</param>
		/// <param name="name"> - interpreted as either a Queue name or a Topic name</param>
		/// <returns> JmsDestination, the base object rather than a specific one.
		/// User needs to apply the cast based on the flag </returns>
		/// <exception cref="JMSException"> if something goes wrong </exception>
		public override JmsDestination createDestination(short flag, string name)
		{
			short flagValue = flag;
			if (Trace.isOn)
			{
				Trace.entry(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createDestination(short,String)", flagValue, name);
			}
			// Bit 32 is always added here. A caller flag holding 16 becomes 48, and one holding 4
			// becomes 36, so both are rejected. The cast assumes the provider returns a
			// destination for such flags.
			JmsDestination jd = (JmsDestination) createJmsObject((short)(flagValue | 32), name);
			if (Trace.isOn)
			{
				Trace.exit(this, JMS_FACTORY_FACTORY_IMPL_CLASS, "createDestination(short,String)", jd);
			}
			return jd;
		}
	}

}
