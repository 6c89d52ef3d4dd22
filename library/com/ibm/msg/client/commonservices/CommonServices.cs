using System;
using com.ibm.msg.client.commonservices.provider;
using com.ibm.msg.client.commonservices.provider.commandmanager;
using com.ibm.msg.client.commonservices.provider.log;
using com.ibm.msg.client.commonservices.provider.nls;
using com.ibm.msg.client.commonservices.provider.propertystore;
using com.ibm.msg.client.commonservices.provider.trace;
using com.ibm.msg.client.commonservices.provider.workqueue;
using com.ibm.msg.client.commonservices.componentmanager;

namespace com.ibm.msg.client.commonservices
{
	/// <summary>
	/// Hands out the services of the common-services implementation, which the component manager
	/// finds as the component of type "CSI". The implementation is looked up on the first request;
	/// until that succeeds every getter throws CSIException, and listeners added meanwhile are
	/// told (and dropped by themselves) once it has.
	/// </summary>
	public sealed class CommonServices : java.lang.Object
	{
		/// <summary>Module numbers for isModuleInitialized: set once a service has been handed out.</summary>
		public const int MODULE_NLS = 1; // Value assigned here
		public const int MODULE_LOG = 2; // Value assigned here
		public const int MODULE_WORKQUEUE = 3; // Value assigned here
		public const int MODULE_TRACE = 4; // as TraceStartupListener.cs tests it before an FFST
		public const int MODULE_COMMANDMANAGER = 5; // Value assigned here
		public const int MODULE_PROPERTYSTORE = 6; // Value assigned here

		private static readonly object initLock = new object();

		private static CSPCommonServices implementation;

		private static bool initialized;

		private static bool initializing;

		private static readonly System.Collections.Generic.List<CSIListener> listeners = new System.Collections.Generic.List<CSIListener>();

		private static readonly System.Collections.Generic.List<@internal.CSIEventListener> eventListeners = new System.Collections.Generic.List<@internal.CSIEventListener>();

		private static readonly bool[] modules = new bool[7];

		private static java.util.Properties productization;

		private CommonServices()
		{
		}

		public static bool isInitialized()
		{
			return initialized;
		}

		public static bool isModuleInitialized(int module)
		{
			return module >= 0 && module < modules.Length && modules[module];
		}

		public static void addCSIListener(CSIListener listener)
		{
			lock (listeners)
			{
				listeners.Add(listener);
			}
		}

		public static void removeCSIListener(CSIListener listener)
		{
			lock (listeners)
			{
				listeners.Remove(listener);
			}
		}

		public static void addCSIListener(@internal.CSIEventListener listener)
		{
			lock (listeners)
			{
				eventListeners.Add(listener);
			}
		}

		/// <summary>
		/// Finds and loads the common-services implementation, then tells the waiting listeners.
		/// A call made while loading is under way (a service used by the loading itself) fails
		/// with CSIException, as before initialization.
		/// </summary>
		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static void initialize()
		{
			lock (initLock)
			{
				if (initialized)
				{
					return;
				}
				if (initializing)
				{
					throw new CSIException("Common services are being initialized");
				}
				initializing = true;
				try
				{
					Component component = ComponentManager.getInstance().getComponent("CSI", null);
					if (component == null)
					{
						throw new CSIException("No common services implementation found");
					}
					implementation = (CSPCommonServices)component.getFactoryInstance();
					initialized = true;
				}
				catch (CSIException)
				{
					throw;
				}
				catch (Exception ex)
				{
					throw new CSIException("Common services could not be loaded: " + ex.Message);
				}
				finally
				{
					initializing = false;
				}
			}
			CSIListener[] waiting;
			@internal.CSIEventListener[] watching;
			lock (listeners)
			{
				waiting = listeners.ToArray();
				watching = eventListeners.ToArray();
			}
			foreach (CSIListener listener in waiting)
			{
				listener.onCSIInitialize();
			}
			@internal.ConfigurationChangedEvent loaded = new @internal.ConfigurationChangedEvent("Common services initialized");
			foreach (@internal.CSIEventListener listener in watching)
			{
				listener.configurationChanged(loaded);
			}
		}

		private static CSPCommonServices getImplementation(int module)
		{
			if (!initialized)
			{
				initialize();
			}
			modules[module] = true;
			return implementation;
		}

		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static CSPTrace getTrace()
		{
			return getImplementation(MODULE_TRACE).getTrace();
		}

		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static CSPLog getLog()
		{
			return getImplementation(MODULE_LOG).getLog();
		}

		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static CSPWorkQueueManager getWorkQueueManager()
		{
			return getImplementation(MODULE_WORKQUEUE).getWorkQueueManager();
		}

		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static CSPNLSServices getNLSServices()
		{
			return getImplementation(MODULE_NLS).getNLSServices();
		}

		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static CSPCommandManager getCommandManager()
		{
			return getImplementation(MODULE_COMMANDMANAGER).getCommandManager();
		}

		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static CSPPropertyStore getPropertyStore()
		{
			return getImplementation(MODULE_PROPERTYSTORE).getPropertyStore();
		}

		/// <summary>The product's naming properties (one shared, initially empty set).</summary>
		public static java.util.Properties getProductization()
		{
			lock (initLock)
			{
				if (productization == null)
				{
					productization = new java.util.Properties();
				}
				return productization;
			}
		}
	}
}
