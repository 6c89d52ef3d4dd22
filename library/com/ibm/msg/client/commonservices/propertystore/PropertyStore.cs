using System;
using System.Collections.Generic;
using com.ibm.msg.client.commonservices.provider.propertystore;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.commonservices.propertystore
{
	/// <summary>
	/// The static property store every class reads its settings from. Each property is registered
	/// with its type and default, then read through the getter of that type; the values come from
	/// the property store of the common-services implementation. Until common services are up a
	/// placeholder store reading the system properties stands in, and what was registered or set
	/// on it is handed to the real store once it takes over.
	/// </summary>
	public class PropertyStore : java.lang.Object
	{
		/// <summary>Told when a property's value is set after registration.</summary>
		public interface PropertyListener
		{
			void onUpdate(string name, object value);
		}

		public static string os_name;

		public static string user_name;

		public static string line_separator;

		public static string path_separator;

		public static string file_separator;

		internal static bool listening;

		private static CSPPropertyStore store;

		private static bool initialized;

		private static readonly object storeLock = new object();

		/// <summary>Registrations and settings made on the placeholder, replayed on the real store.</summary>
		private static List<Action<CSPPropertyStore>> pending = new List<Action<CSPPropertyStore>>();

		private static readonly Dictionary<string, List<PropertyListener>> listeners = new Dictionary<string, List<PropertyListener>>();

		static PropertyStore()
		{
			setStandardSystemProperties();
			store = new PIPropertyStore();
			try
			{
				initialize();
			}
			catch (CSIException)
			{
				// The listener registered by initialize finishes the set-up.
			}
		}

		private static void setStandardSystemProperties()
		{
			object result = java.security.AccessController.doPrivileged(new SystemPropertiesAction());
			java.util.Properties properties = result as java.util.Properties;
			if (properties != null)
			{
				os_name = properties.getProperty("os.name");
				user_name = properties.getProperty("user.name");
				line_separator = properties.getProperty("line.separator");
				path_separator = properties.getProperty("path.separator");
				file_separator = properties.getProperty("file.separator");
			}
			if (line_separator == null)
			{
				line_separator = Environment.NewLine;
			}
			if (path_separator == null)
			{
				path_separator = System.IO.Path.PathSeparator.ToString();
			}
			if (file_separator == null)
			{
				file_separator = System.IO.Path.DirectorySeparatorChar.ToString();
			}
		}

		/// <summary>Takes the store of the common-services implementation; until it can, the placeholder stays and a listener retries.</summary>
		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static void initialize()
		{
			lock (storeLock)
			{
				if (initialized)
				{
					return;
				}
				try
				{
					CSPPropertyStore newStore = CommonServices.getPropertyStore();
					foreach (Action<CSPPropertyStore> action in pending)
					{
						action(newStore);
					}
					pending = null;
					store = newStore;
					initialized = true;
				}
				catch (CSIException)
				{
					if (!listening)
					{
						listening = true;
						CommonServices.addCSIListener(new CSIInitializeListener());
					}
					throw;
				}
			}
		}

		private static void apply(Action<CSPPropertyStore> action)
		{
			lock (storeLock)
			{
				action(store);
				if (pending != null)
				{
					pending.Add(action);
				}
			}
		}

		// Registration: the type of the default is the type of the property.

		public static void register(string name, string defaultValue)
		{
			register(name, defaultValue, false);
		}

		public static void register(string name, string defaultValue, bool isFinal)
		{
			apply(s => s.register(name, defaultValue, isFinal));
		}

		public static void register(string name, bool defaultValue)
		{
			register(name, defaultValue, false);
		}

		public static void register(string name, bool defaultValue, bool isFinal)
		{
			apply(s => s.register(name, defaultValue, isFinal));
		}

		public static void register(string name, long defaultValue, java.lang.Long minValue, java.lang.Long maxValue)
		{
			register(name, defaultValue, minValue, maxValue, false);
		}

		public static void register(string name, long defaultValue, java.lang.Long minValue, java.lang.Long maxValue, bool isFinal)
		{
			apply(s => s.register(name, defaultValue, minValue, maxValue, isFinal));
		}

		public static void register(string name, object defaultValue)
		{
			register(name, defaultValue, false);
		}

		public static void register(string name, object defaultValue, bool isFinal)
		{
			apply(s => s.register(name, defaultValue, isFinal));
		}

		// Reading

		public static string getStringProperty(string name)
		{
			return store.getStringProperty(name);
		}

		public static bool getBooleanProperty(string name)
		{
			return store.getBooleanProperty(name);
		}

		public static java.lang.Boolean getBooleanPropertyObject(string name)
		{
			return java.lang.Boolean.valueOf(store.getBooleanProperty(name));
		}

		public static long getLongProperty(string name)
		{
			return store.getLongProperty(name);
		}

		public static java.lang.Long getLongPropertyObject(string name)
		{
			return java.lang.Long.valueOf(store.getLongProperty(name));
		}

		public static object getObjectProperty(string name)
		{
			return store.getObjectProperty(name);
		}

		public static java.util.HashMap getAll()
		{
			return store.getAll();
		}

		/// <summary>True when the value comes from somewhere other than the registered default; the details, when given, say from where.</summary>
		public static bool wasOverridden(string name, java.lang.StringBuffer details)
		{
			return store.wasOverridden(name, details);
		}

		// Setting

		public static void set(string name, string value)
		{
			apply(s => s.SetProperty(name, value));
			notifyListeners(name, value);
		}

		public static void update(string name, object value)
		{
			apply(s => s.SetProperty(name, value));
			notifyListeners(name, value);
		}

		public static void addPropertyListener(string name, PropertyListener listener)
		{
			lock (listeners)
			{
				List<PropertyListener> list;
				if (!listeners.TryGetValue(name, out list))
				{
					list = new List<PropertyListener>();
					listeners[name] = list;
				}
				list.Add(listener);
			}
		}

		private static void notifyListeners(string name, object value)
		{
			PropertyListener[] toTell;
			lock (listeners)
			{
				List<PropertyListener> list;
				if (!listeners.TryGetValue(name, out list))
				{
					return;
				}
				toTell = list.ToArray();
			}
			foreach (PropertyListener listener in toTell)
			{
				listener.onUpdate(name, value);
			}
		}
	}
}
