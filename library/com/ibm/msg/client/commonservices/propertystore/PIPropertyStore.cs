/*
 * Answers property reads for named settings from four places held in shared collections:
 * registrations, values set on the store, loaded properties files, and system properties. register
 * and SetProperty fill the collections, and addPropertiesFile appends files. Every read goes
 * through lookup, which also reports which source supplied the value. The typed getters then
 * convert the raw value. All shared collections are guarded by storeLock. A final flag is checked
 * both when a value is set and when it is read, so registering a name as final later also hides a
 * value that was set earlier.
 */
using System;
using System.Collections.Generic;
using com.ibm.msg.client.commonservices.provider.propertystore;

namespace com.ibm.msg.client.commonservices.propertystore
{
	/// <summary>
	/// The property store used until common services are up. A registered property's value is,
	/// in this order: the value set on the store (unless the property is final), the system
	/// property of that name, a value from an added properties file, the registered default.
	/// Long values outside the registered bounds give the default.
	/// </summary>
	public class PIPropertyStore : java.lang.Object, CSPPropertyStore
	{
		/// <summary>
		/// One record per registered name. The min and max bounds are used only by getLongProperty.
		/// </summary>
		private sealed class Registration
		{
			internal object defaultValue;
			internal java.lang.Long minValue;
			internal java.lang.Long maxValue;
			internal bool isFinal;
		}

		/// <summary>
		/// Registering the same name again replaces the earlier record completely, including its
		/// final flag and bounds.
		/// </summary>
		private readonly Dictionary<string, Registration> registered = new Dictionary<string, Registration>();

		/// <summary>
		/// Also holds values for names that were never registered. getAll reports those names too.
		/// </summary>
		private readonly Dictionary<string, object> setValues = new Dictionary<string, object>();

		/// <summary>
		/// Files are searched in the order they were added, so the first file that defines a name
		/// wins.
		/// </summary>
		private readonly List<java.util.Properties> files = new List<java.util.Properties>();

		private readonly object storeLock = new object();

		public PIPropertyStore()
		{
		}

		private void doRegister(string name, object defaultValue, java.lang.Long minValue, java.lang.Long maxValue, bool isFinal)
		{
			lock (storeLock)
			{
				Registration registration = new Registration();
				registration.defaultValue = defaultValue;
				registration.minValue = minValue;
				registration.maxValue = maxValue;
				registration.isFinal = isFinal;
				registered[name] = registration;
			}
		}

		public virtual void register(string name, string defaultValue, bool isFinal)
		{
			doRegister(name, defaultValue, null, null, isFinal);
		}

		public virtual void register(string name, bool defaultValue, bool isFinal)
		{
			doRegister(name, java.lang.Boolean.valueOf(defaultValue), null, null, isFinal);
		}

		public virtual void register(string name, long defaultValue, java.lang.Long minValue, java.lang.Long maxValue, bool isFinal)
		{
			doRegister(name, java.lang.Long.valueOf(defaultValue), minValue, maxValue, isFinal);
		}

		public virtual void register(string name, object defaultValue, bool isFinal)
		{
			doRegister(name, defaultValue, null, null, isFinal);
		}

		public virtual void SetProperty(string name, string value)
		{
			// The cast selects the object overload. Without it this call would resolve back to
			// this same method and recurse forever.
			SetProperty(name, (object)value);
		}

		public virtual void SetProperty(string name, object value)
		{
			lock (storeLock)
			{
				Registration registration;
				if (registered.TryGetValue(name, out registration) && registration.isFinal)
				{
					// Setting a final property is ignored silently. No error reaches the caller.
					return;
				}
				// A null value is stored as well. lookup then finds it and returns null, hiding
				// any system property, file value or default.
				setValues[name] = value;
			}
		}

		/// <summary>Loads a properties file whose values stand behind set values and system properties; a missing file is an error only when required.</summary>
		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.propertystore.PropertiesFileException")]
		public virtual void addPropertiesFile(string name, string path, bool required)
		{
			string fileName = (path == null) ? name : System.IO.Path.Combine(path, name);
			if (fileName.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
			{
				fileName = new Uri(fileName).LocalPath;
			}
			try
			{
				java.util.Properties properties = new java.util.Properties();
				// If opening the file fails, the catch below handles it and there is no stream to
				// close.
				java.io.FileInputStream input = new java.io.FileInputStream(fileName);
				try
				{
					properties.load(input);
				}
				finally
				{
					input.close();
				}
				// Only the add is locked. File reading happens outside storeLock, so a slow read
				// does not block other lookups.
				lock (storeLock)
				{
					files.Add(properties);
				}
			}
			catch (Exception ex)
			{
				// When the file is not required, failures are dropped and the store stays
				// unchanged.
				if (required)
				{
					throw new PropertiesFileException("Properties file " + fileName + " could not be read", ex);
				}
			}
		}

		/// <summary>The value of the property from wherever it comes, or null.</summary>
		protected internal virtual object getProperty(string name)
		{
			string source;
			return lookup(name, out source);
		}

		private object lookup(string name, out string source)
		{
			Registration registration;
			lock (storeLock)
			{
				registered.TryGetValue(name, out registration);
				object value;
				if ((registration == null || !registration.isFinal) && setValues.TryGetValue(name, out value))
				{
					source = "set";
					return value;
				}
			}
			// storeLock is released before the system property is read, so the overridable
			// readSystemProperty never runs while the lock is held.
			if (registration == null || !registration.isFinal)
			{
				string system = readSystemProperty(name);
				if (system != null)
				{
					source = "system property";
					return system;
				}
				lock (storeLock)
				{
					foreach (java.util.Properties file in files)
					{
						string fromFile = file.getProperty(name);
						if (fromFile != null)
						{
							source = "properties file";
							return fromFile;
						}
					}
				}
			}
			// A null source means the default was used. wasOverridden reports false in that case,
			// and an unregistered name with no value at all gives null.
			source = null;
			return (registration == null) ? null : registration.defaultValue;
		}

		/// <summary>The system property of that name; one the security policy hides reads as unset.</summary>
		protected internal virtual string readSystemProperty(string name)
		{
			try
			{
				return java.lang.System.getProperty(name);
			}
			catch (java.security.AccessControlException)
			{
				return null;
			}
		}

		private Registration registrationOf(string name)
		{
			lock (storeLock)
			{
				Registration registration;
				registered.TryGetValue(name, out registration);
				return registration;
			}
		}

		public virtual string getStringProperty(string name)
		{
			object value = getProperty(name);
			// A non-string value is returned as its toString text. For example, a Boolean default
			// gives "true".
			return (value == null) ? null : ((value as string) ?? java.lang.Object.instancehelper_toString(value));
		}

		public virtual bool getBooleanProperty(string name)
		{
			object value = getProperty(name);
			if (value is java.lang.Boolean)
			{
				return ((java.lang.Boolean)value).booleanValue();
			}
			if (value is bool)
			{
				return (bool)value;
			}
			string text = value as string;
			// Surrounding spaces and case are ignored, so " TRUE " reads as true. Anything else,
			// including null or a number, reads as false.
			return text != null && string.Equals(text.Trim(), "true", StringComparison.OrdinalIgnoreCase);
		}

		public virtual long getLongProperty(string name)
		{
			Registration registration = registrationOf(name);
			long defaultValue = 0L;
			// An unregistered name, or one whose default is not a Long, falls back to 0 with no
			// bounds.
			if (registration != null && registration.defaultValue is java.lang.Long)
			{
				defaultValue = ((java.lang.Long)registration.defaultValue).longValue();
			}
			object value = getProperty(name);
			long result;
			if (value is java.lang.Number)
			{
				// Fractional Number values are cut down by longValue. For example, a Double of 2.9
				// becomes 2 before the bounds check.
				result = ((java.lang.Number)value).longValue();
			}
			else if (value is string)
			{
				if (!long.TryParse(((string)value).Trim(), out result))
				{
					return defaultValue;
				}
			}
			else if (value is long || value is int)
			{
				result = Convert.ToInt64(value);
			}
			else
			{
				return defaultValue;
			}
			// The bounds are inclusive. For example, with default 10, min 1 and max 100, the text
			// "250" parses to 250, which is above 100, so the result is 10.
			if (registration != null && ((registration.minValue != null && result < registration.minValue.longValue()) || (registration.maxValue != null && result > registration.maxValue.longValue())))
			{
				return defaultValue;
			}
			return result;
		}

		public virtual object getObjectProperty(string name)
		{
			return getProperty(name);
		}

		public virtual java.util.HashMap getAll()
		{
			// Names that appear only in a properties file or only as a system property are not
			// listed.
			List<string> names = new List<string>();
			lock (storeLock)
			{
				names.AddRange(registered.Keys);
				foreach (string name in setValues.Keys)
				{
					if (!registered.ContainsKey(name))
					{
						names.Add(name);
					}
				}
			}
			java.util.HashMap all = new java.util.HashMap();
			foreach (string name in names)
			{
				// Each value is resolved by its own lookup outside the lock, so the map is not one
				// consistent snapshot.
				all.put(name, getProperty(name));
			}
			return all;
		}

		public virtual bool wasOverridden(string name, java.lang.StringBuffer details)
		{
			string source;
			lookup(name, out source);
			if (source != null && details != null)
			{
				details.append(source);
			}
			// True for a set value, a system property or a file value, and false when the result
			// came from the default or from nothing at all.
			return source != null;
		}
	}
}
