// Stand-in for the Java class library (java.util.ResourceBundle): members as the converted code calls them.
// getBundle finds the bundle classes by name (base_lang_COUNTRY_variant, base_lang_COUNTRY, base_lang, base)
// among the loaded assemblies, chaining each to the less specific one as its parent.
using System;

namespace java.util
{
	public abstract class ResourceBundle : java.lang.Object
	{
		protected internal ResourceBundle parent;
		private Locale locale;

		protected ResourceBundle() { }

		protected internal abstract object handleGetObject(string key);
		public abstract Enumeration getKeys();

		protected internal virtual void setParent(ResourceBundle parent) { this.parent = parent; }

		public object getObject(string key)
		{
			if (key == null) throw new java.lang.NullPointerException();
			for (ResourceBundle b = this; b != null; b = b.parent)
			{
				object o = b.handleGetObject(key);
				if (o != null) return o;
			}
			throw new MissingResourceException("Can't find resource for bundle " + GetType().FullName + ", key " + key, GetType().FullName, key);
		}

		public string getString(string key) => (string)getObject(key);

		public static ResourceBundle getBundle(string baseName) => getBundle(baseName, Locale.getDefault(), null);
		public static ResourceBundle getBundle(string baseName, Locale locale) => getBundle(baseName, locale, null);

		// The third argument (class loader or caller) does not change where bundles are looked up.
		public static ResourceBundle getBundle(string baseName, Locale locale, object loader)
		{
			if (baseName == null || locale == null) throw new java.lang.NullPointerException();
			ResourceBundle result = Chain(baseName, locale);
			// Java's getBundle also moves on to the default locale when the requested locale's
			// chain reaches only the base bundle, but here the base bundle alone is a non-null
			// result, so the default locale is never tried in that case.
			if (result == null && !locale.equals(Locale.getDefault())) result = Chain(baseName, Locale.getDefault());
			if (result == null)
				throw new MissingResourceException("Can't find bundle for base name " + baseName + ", locale " + locale.toString(), baseName + "_" + locale.toString(), "");
			return result;
		}

		private static ResourceBundle Chain(string baseName, Locale locale)
		{
			var names = new System.Collections.Generic.List<string> { baseName };
			string lang = locale.getLanguage(), country = locale.getCountry(), variant = locale.getVariant();
			if (lang.Length > 0) names.Add(baseName + "_" + lang);
			if (country.Length > 0) names.Add(baseName + "_" + lang + "_" + country);
			if (variant.Length > 0) names.Add(baseName + "_" + lang + "_" + country + "_" + variant);
			ResourceBundle parent = null;
			for (int i = 0; i < names.Count; i++)
			{
				ResourceBundle b = Load(names[i]);
				if (b == null) continue;
				b.locale = i == 0 ? new Locale("") : locale;
				b.setParent(parent);
				parent = b;
			}
			return parent;
		}

		/// <summary>
		/// Only bundle classes in loaded assemblies are found, with a new instance on every call,
		/// while Java also loads .properties files and caches the bundles it loads.
		/// </summary>
		private static ResourceBundle Load(string name)
		{
			string clr = name.Replace('$', '+');
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t;
				try { t = asm.GetType(clr, false); }
				catch (Exception) { continue; }
				if (t != null && typeof(ResourceBundle).IsAssignableFrom(t) && !t.IsAbstract)
					return (ResourceBundle)Activator.CreateInstance(t, true);
			}
			return null;
		}
	}
}
