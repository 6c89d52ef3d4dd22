// Stand-in for the Java class library (java.util.Locale): members as the converted code calls them.
namespace java.util
{
	[System.Serializable]
	public sealed class Locale : java.lang.Object, java.io.Serializable.__Interface
	{
		public static readonly Locale US = new Locale("en", "US");
		private static Locale defaultLocale;

		private readonly string language, country, variant;

		public Locale(string language) : this(language, "", "") { }
		public Locale(string language, string country) : this(language, country, "") { }

		public Locale(string language, string country, string variant)
		{
			if (language == null || country == null || variant == null) throw new java.lang.NullPointerException();
			this.language = language.ToLowerInvariant();
			this.country = country.ToUpperInvariant();
			this.variant = variant;
		}

		public static Locale getDefault()
		{
			if (defaultLocale == null)
			{
				var c = System.Globalization.CultureInfo.CurrentCulture;
				string name = c.Name;
				int dash = name.IndexOf('-');
				// Unlike Java, which takes its default from the user.language and user.country
				// properties, this stub derives the default once from the current .NET culture:
				// "en-US" gives en_US, and an empty culture name gives US.
				defaultLocale = name.Length == 0 ? US : new Locale(dash < 0 ? name : name.Substring(0, dash), dash < 0 ? "" : name.Substring(name.LastIndexOf('-') + 1));
			}
			return defaultLocale;
		}

		public string getLanguage() => language;
		public string getCountry() => country;
		public string getVariant() => variant;

		public override string toString()
		{
			if (variant.Length > 0) return language + "_" + country + "_" + variant;
			return country.Length > 0 ? language + "_" + country : language;
		}

		public override bool equals(object o) => o is Locale l && l.language == language && l.country == country && l.variant == variant;
		public override int hashCode() => toString().GetHashCode();
	}
}
