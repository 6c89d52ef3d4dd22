// Stand-in for the Java class library (java.security.KeyStore): PKCS12 key stores loaded with System.Security.Cryptography (X509CertificateLoader);
// aliases are the entries' friendly names, else their subject common names, lower-cased.
namespace java.security
{
	using System.Security.Cryptography.X509Certificates;

	public class KeyStore : java.lang.Object
	{
		private readonly string type;
		private readonly Provider provider;
		private System.Collections.Generic.Dictionary<string, X509Certificate2> entries;
		private X509Certificate2Collection all;

		protected KeyStore(string type, Provider provider)
		{
			this.type = type;
			this.provider = provider;
		}

		public static KeyStore getInstance(string type)
		{
			if (type == null) throw new java.lang.NullPointerException("null type name");
			if (!type.Equals("PKCS12", System.StringComparison.OrdinalIgnoreCase) && !type.Equals("PKCS#12", System.StringComparison.OrdinalIgnoreCase))
				throw new KeyStoreException(type + " not found");
			return new KeyStore(type, Security.getProviders()[0]);
		}

		/// <summary>
		/// The provider argument is ignored here, while Java throws NoSuchProviderException for a
		/// provider it does not know.
		/// </summary>
		public static KeyStore getInstance(string type, string provider) => getInstance(type);
		public static KeyStore getInstance(string type, Provider provider) => getInstance(type);

		public string getType() => type;

		private System.Collections.Generic.Dictionary<string, X509Certificate2> Entries => entries ?? throw new KeyStoreException("Uninitialized keystore");

		public void load(java.io.InputStream stream, char[] password)
		{
			entries = new System.Collections.Generic.Dictionary<string, X509Certificate2>();
			all = new X509Certificate2Collection();
			if (stream == null) return;
			var bos = new java.io.ByteArrayOutputStream();
			var buf = new byte[4096];
			int n;
			while ((n = stream.read(buf, 0, buf.Length)) > 0) bos.write(buf, 0, n);
			try
			{
				all = X509CertificateLoader.LoadPkcs12Collection(bos.toByteArray(), password == null ? null : new string(password), X509KeyStorageFlags.Exportable);
			}
			catch (System.Security.Cryptography.CryptographicException e)
			{
				throw new java.io.IOException("keystore password was incorrect or the data is not PKCS12: " + e.Message, e);
			}
			int i = 0;
			foreach (var c in all)
			{
				string alias = !string.IsNullOrEmpty(FriendlyName(c)) ? FriendlyName(c) : c.GetNameInfo(X509NameType.SimpleName, false);
				alias = string.IsNullOrEmpty(alias) ? (++i).ToString() : alias.ToLowerInvariant();
				while (entries.ContainsKey(alias)) alias += "_";
				entries[alias] = c;
			}
		}

		private static string FriendlyName(X509Certificate2 c)
		{
			try { return c.FriendlyName; } catch (System.PlatformNotSupportedException) { return null; }
		}

		public java.util.Enumeration aliases()
		{
			var v = new java.util.Vector();
			foreach (var a in Entries.Keys) v.add(a);
			return v.elements();
		}
		public bool containsAlias(string alias) => Entries.ContainsKey(alias.ToLowerInvariant());
		public bool isKeyEntry(string alias) => Entries.TryGetValue(alias.ToLowerInvariant(), out var c) && c.HasPrivateKey;
		public bool isCertificateEntry(string alias) => Entries.TryGetValue(alias.ToLowerInvariant(), out var c) && !c.HasPrivateKey;

		public java.security.cert.Certificate getCertificate(string alias) =>
			Entries.TryGetValue(alias.ToLowerInvariant(), out var c) ? java.security.cert.X509Certificate.of(c) : null;

		public java.security.cert.Certificate[] getCertificateChain(string alias)
		{
			if (!Entries.TryGetValue(alias.ToLowerInvariant(), out var c) || !c.HasPrivateKey) return null;
			var chain = new System.Collections.Generic.List<java.security.cert.Certificate>();
			for (var cur = c; cur != null && chain.Count < 10;)
			{
				chain.Add(java.security.cert.X509Certificate.of(cur));
				if (System.Linq.Enumerable.SequenceEqual(cur.SubjectName.RawData, cur.IssuerName.RawData)) break;
				X509Certificate2 next = null;
				foreach (var o in all) if (System.Linq.Enumerable.SequenceEqual(o.SubjectName.RawData, cur.IssuerName.RawData)) next = o;
				cur = next;
			}
			return chain.ToArray();
		}

		public Key getKey(string alias, char[] password)
		{
			// The password argument is not used, because load already decrypted the keys; Java's
			// PKCS12 store decrypts the key with this password and throws
			// UnrecoverableKeyException if it is wrong.
			if (!Entries.TryGetValue(alias.ToLowerInvariant(), out var c) || !c.HasPrivateKey) return null;
			using var rsa = RSACertificateExtensions.GetRSAPrivateKey(c);
			if (rsa == null) throw new UnrecoverableKeyException("only RSA private keys are supported");
			try { return new RsaKeyImpl(rsa.ExportParameters(true), true); }
			catch (System.Security.Cryptography.CryptographicException e) { throw new UnrecoverableKeyException(e.Message); }
		}
	}
}
