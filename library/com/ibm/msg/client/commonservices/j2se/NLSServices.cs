using System;
using System.Collections.Generic;
using System.Reflection;
using com.ibm.msg.client.commonservices.provider.nls;

namespace com.ibm.msg.client.commonservices.j2se
{
	/// <summary>
	/// The NLS services of this common-services implementation. Each catalogue is a resource
	/// bundle added under a namespace (the letters a message key starts with, e.g. "JMSCS" for
	/// "JMSCS0002"), loaded in the default locale or else in US English. A key's entries are its
	/// message text, "key.explanation", "key.useraction" and, for createException, "key.exception"
	/// naming the exception class (JMSException when absent). Texts name their inserts as {NAME}
	/// (inserts by name) or {0}, {1}, ... (inserts by position). A key with no catalogue entry
	/// gives the key followed by its inserts.
	/// </summary>
	public class NLSServices : java.lang.Object, CSPNLSServices
	{
		private readonly Dictionary<string, java.util.ResourceBundle> catalogues = new Dictionary<string, java.util.ResourceBundle>();

		public NLSServices()
		{
		}

		/// <summary>The bundle of that name in the locale, or null when there is none.</summary>
		internal static java.util.ResourceBundle loadBundle(NLSServices services, string catalogueName, java.lang.Class resourceClass, java.util.Locale locale)
		{
			try
			{
				return java.util.ResourceBundle.getBundle(catalogueName, locale);
			}
			catch (java.util.MissingResourceException)
			{
				return null;
			}
		}

		public virtual void addCatalogue(string factory, string loc, java.lang.Class catalogueClass)
		{
			java.util.ResourceBundle bundle = (java.util.ResourceBundle)java.security.AccessController.doPrivileged(new DefaultLocaleBundleAction(this, factory, catalogueClass));
			if (bundle == null)
			{
				bundle = (java.util.ResourceBundle)java.security.AccessController.doPrivileged(new UsLocaleBundleAction(this, factory, catalogueClass));
			}
			if (bundle == null)
			{
				throw new java.util.MissingResourceException("Message catalogue " + factory + " not found", factory, loc);
			}
			lock (catalogues)
			{
				catalogues[loc] = bundle;
			}
		}

		private string lookup(string key)
		{
			if (key == null)
			{
				return null;
			}
			int end = 0;
			while (end < key.Length && !char.IsDigit(key[end]))
			{
				end++;
			}
			java.util.ResourceBundle bundle;
			lock (catalogues)
			{
				if (!catalogues.TryGetValue(key.Substring(0, end), out bundle))
				{
					return null;
				}
			}
			try
			{
				return bundle.getString(key);
			}
			catch (java.util.MissingResourceException)
			{
				return null;
			}
		}

		private static string text(object value)
		{
			return (value == null) ? "null" : ((value as string) ?? java.lang.Object.instancehelper_toString(value));
		}

		public virtual string getMessage(string key, params object[] inserts)
		{
			string message = lookup(key);
			if (message == null)
			{
				System.Text.StringBuilder plain = new System.Text.StringBuilder(key);
				if (inserts != null)
				{
					foreach (object insert in inserts)
					{
						plain.Append(", ").Append(text(insert));
					}
				}
				return plain.ToString();
			}
			if (inserts != null)
			{
				for (int i = 0; i < inserts.Length; i++)
				{
					message = message.Replace("{" + i + "}", text(inserts[i]));
				}
			}
			return message;
		}

		private string fill(string key, string entry, java.util.HashMap inserts, bool plainWhenMissing)
		{
			string message = lookup(entry);
			if (message == null)
			{
				if (!plainWhenMissing)
				{
					return null;
				}
				System.Text.StringBuilder plain = new System.Text.StringBuilder(key);
				if (inserts != null && !inserts.isEmpty())
				{
					string separator = " ";
					java.util.Iterator names = inserts.keySet().iterator();
					while (names.hasNext())
					{
						object name = names.next();
						plain.Append(separator).Append(text(name)).Append('=').Append(text(inserts.get(name)));
						separator = ", ";
					}
				}
				return plain.ToString();
			}
			if (inserts != null)
			{
				java.util.Iterator names = inserts.keySet().iterator();
				while (names.hasNext())
				{
					object name = names.next();
					message = message.Replace("{" + text(name) + "}", text(inserts.get(name)));
				}
			}
			return message;
		}

		public virtual string getMessage(string key, java.util.HashMap inserts)
		{
			return fill(key, key, inserts, true);
		}

		public virtual string getExplanation(string key, java.util.HashMap inserts)
		{
			return fill(key, key + ".explanation", inserts, false) ?? "";
		}

		public virtual string getUserAction(string key, java.util.HashMap inserts)
		{
			return fill(key, key + ".useraction", inserts, false) ?? "";
		}

		/// <summary>The exception named for the key, its message from the catalogue and its error code the key.</summary>
		public virtual java.lang.Exception createException(string key, java.util.HashMap inserts)
		{
			string message = getMessage(key, inserts);
			string className = lookup(key + ".exception") ?? "javax.jms.JMSException";
			Type type = null;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(className, false);
				if (type != null)
				{
					break;
				}
			}
			if (type != null)
			{
				ConstructorInfo withCode = type.GetConstructor(new Type[] { typeof(string), typeof(string) });
				if (withCode != null)
				{
					return (java.lang.Exception)withCode.Invoke(new object[] { message, key });
				}
				ConstructorInfo withMessage = type.GetConstructor(new Type[] { typeof(string) });
				if (withMessage != null)
				{
					return (java.lang.Exception)withMessage.Invoke(new object[] { message });
				}
			}
			return new java.lang.Exception(message);
		}
	}
}
