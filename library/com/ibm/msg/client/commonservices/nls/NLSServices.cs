using System;
using System.Collections.Generic;
using com.ibm.msg.client.commonservices.provider.nls;

namespace com.ibm.msg.client.commonservices.nls
{
	/// <summary>
	/// The static entry point for message catalogues: texts, explanations and user actions by
	/// message key, and exceptions built from them. The work is done by the NLS services of the
	/// common-services implementation; until they are up a placeholder stands in, and the
	/// catalogues added meanwhile are handed on once they take over.
	/// </summary>
	public class NLSServices : java.lang.Object
	{
		private static CSPNLSServices services;

		private static bool initialized;

		private static bool listening;

		private static readonly object servicesLock = new object();

		/// <summary>Catalogues added before the real services took over: bundle name, namespace, loading class.</summary>
		private static List<object[]> catalogues = new List<object[]>();

		static NLSServices()
		{
			services = new PINLSServices();
			try
			{
				initialize();
			}
			catch (CSIException)
			{
				// The listener registered by initialize finishes the set-up.
			}
			addCatalogue("com.ibm.msg.client.commonservices.resources.JMSCS_MessageResourceBundle", "JMSCS", ikvm.@internal.ClassLiteral<NLSServices>.Value);
		}

		private NLSServices()
		{
		}

		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static void initialize()
		{
			lock (servicesLock)
			{
				if (initialized)
				{
					return;
				}
				try
				{
					CSPNLSServices newServices = CommonServices.getNLSServices();
					foreach (object[] catalogue in catalogues)
					{
						add(newServices, (string)catalogue[0], (string)catalogue[1], (java.lang.Class)catalogue[2]);
					}
					catalogues = null;
					services = newServices;
					initialized = true;
				}
				catch (CSIException)
				{
					if (!listening)
					{
						listening = true;
						CommonServices.addCSIListener(new CsiInitializeListener());
					}
					throw;
				}
			}
		}

		/// <summary>Sets whether a listener waits for common services.</summary>
		internal static bool setListening(bool listen)
		{
			return listening = listen;
		}

		public static void addCatalogue(string bundleName, string @namespace)
		{
			addCatalogue(bundleName, @namespace, null);
		}

		public static void addCatalogue(string bundleName, string @namespace, java.lang.Class loadingClass)
		{
			lock (servicesLock)
			{
				if (catalogues != null)
				{
					catalogues.Add(new object[] { bundleName, @namespace, loadingClass });
				}
				add(services, bundleName, @namespace, loadingClass);
			}
		}

		/// <summary>
		/// A catalogue that cannot be found is traced and left out: the messages of its namespace
		/// then read as their keys and inserts.
		/// </summary>
		private static void add(CSPNLSServices target, string bundleName, string @namespace, java.lang.Class loadingClass)
		{
			try
			{
				target.addCatalogue(bundleName, @namespace, loadingClass);
			}
			catch (java.util.MissingResourceException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.commonservices.nls.NLSServices", "addCatalogue(String,String,Class)", e);
				}
			}
		}

		public static string getMessage(string key, params object[] inserts)
		{
			return services.getMessage(key, inserts);
		}

		public static string getMessage(string key, java.util.Map inserts)
		{
			return services.getMessage(key, asHashMap(inserts));
		}

		public static string getExplanation(string key, java.util.Map inserts)
		{
			return services.getExplanation(key, asHashMap(inserts));
		}

		public static string getUserAction(string key, java.util.Map inserts)
		{
			return services.getUserAction(key, asHashMap(inserts));
		}

		public static java.lang.Exception createException(string key, java.util.Map inserts)
		{
			return services.createException(key, asHashMap(inserts));
		}

		private static java.util.HashMap asHashMap(java.util.Map inserts)
		{
			if (inserts == null || inserts is java.util.HashMap)
			{
				return (java.util.HashMap)inserts;
			}
			return new java.util.HashMap(inserts);
		}

		/// <summary>True on Windows when the default encoding is a Windows Latin code page (Cp1250 to Cp1258).</summary>
		public static bool isWindowsLatinCodepage()
		{
			string osName = (string)java.security.AccessController.doPrivileged(new OsNameAction());
			if (osName == null || !osName.StartsWith("Windows", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			int codepage = System.Text.Encoding.Default.CodePage;
			if (OperatingSystem.IsWindows())
			{
				codepage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
			}
			return codepage >= 1250 && codepage <= 1258;
		}
	}
}
