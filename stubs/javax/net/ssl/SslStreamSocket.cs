// Stand-in for the Java class library: the SSLSocket of SSLSocketFactory, TLS by System.Net.Security.SslStream over a connected socket. As in Java the handshake
// runs at startHandshake or the first use of the streams, the host name is not checked, and the trust anchors are the
// javax.net.ssl.trustStore (PKCS12) when set, else the system's.
namespace javax.net.ssl
{
	using System.Net.Security;
	using System.Security.Cryptography.X509Certificates;

	internal sealed class SslStreamSocket : SSLSocket
	{
		private readonly java.net.Socket inner;
		private readonly SslStream ssl;
		private readonly string host;
		private readonly bool autoClose;
		private bool clientMode = true, needClientAuth, handshaken, closedHere;
		private string[] enabledSuites, enabledProtocols = { "TLSv1.2", "TLSv1.3" };
		private X509Certificate2[] peerChain;
		private Session session;

		internal SslStreamSocket(java.net.Socket inner, string host, bool autoClose) : this(inner, host, autoClose, NewStream(inner, autoClose)) { }

		private SslStreamSocket(java.net.Socket inner, string host, bool autoClose, SslStream ssl) : base(inner.sock, ssl)
		{
			this.inner = inner;
			this.host = host;
			this.autoClose = autoClose;
			this.ssl = ssl;
		}

		private static SslStream NewStream(java.net.Socket inner, bool autoClose)
		{
			if (!inner.isConnected()) throw new java.net.SocketException("Underlying socket is not connected");
			return new SslStream(inner.ioStream(), !autoClose);
		}

		public override void setEnabledCipherSuites(string[] suites)
		{
			foreach (var s in suites)
				if (!System.Enum.TryParse<TlsCipherSuite>(s.StartsWith("SSL_") ? "TLS_" + s.Substring(4) : s, out _)) throw new java.lang.IllegalArgumentException("Unsupported CipherSuite: " + s);
			enabledSuites = (string[])suites.Clone();
		}

		public override void setUseClientMode(bool mode)
		{
			if (handshaken) throw new java.lang.IllegalArgumentException("Cannot change mode after handshake");
			clientMode = mode;
		}

		public override void setNeedClientAuth(bool need) => needClientAuth = need;

		private System.Security.Authentication.SslProtocols Protocols()
		{
			System.Security.Authentication.SslProtocols p = 0;
			foreach (var s in enabledProtocols)
				p |= s switch
				{
#pragma warning disable SYSLIB0039
					"TLSv1" => System.Security.Authentication.SslProtocols.Tls,
					"TLSv1.1" => System.Security.Authentication.SslProtocols.Tls11,
#pragma warning restore SYSLIB0039
					"TLSv1.2" => System.Security.Authentication.SslProtocols.Tls12,
					"TLSv1.3" => System.Security.Authentication.SslProtocols.Tls13,
					_ => 0
				};
			return p;
		}

		/// <summary>
		/// When the platform cannot restrict cipher suites (PlatformNotSupportedException), the
		/// enabled set is dropped and the system's default suites are offered, unlike Java, which
		/// offers only the enabled ones.
		/// </summary>
		private CipherSuitesPolicy Policy()
		{
			if (enabledSuites == null) return null;
			var list = new System.Collections.Generic.List<TlsCipherSuite>();
			foreach (var s in enabledSuites)
				if (System.Enum.TryParse<TlsCipherSuite>(s.StartsWith("SSL_") ? "TLS_" + s.Substring(4) : s, out var cs)) list.Add(cs);
			try { return new CipherSuitesPolicy(list); }
			catch (System.PlatformNotSupportedException) { return null; }
		}

		/// <summary>The PKCS12 key store named by a javax.net.ssl system property pair, or null.</summary>
		private static X509Certificate2Collection Store(string prefix)
		{
			string file = java.lang.System.getProperty(prefix);
			if (string.IsNullOrEmpty(file)) return null;
			string pw = java.lang.System.getProperty(prefix + "Password");
			try { return X509CertificateLoader.LoadPkcs12CollectionFromFile(file, pw); }
			catch (System.Exception e) when (e is System.Security.Cryptography.CryptographicException || e is System.IO.IOException)
			{
				throw new SSLException("cannot load " + prefix + " " + file + ": " + e.Message, e);
			}
		}

		/// <summary>
		/// In this stub the peer chain kept for getPeerCertificates is the chain built up to the
		/// trust anchor. Java returns the certificates as the peer sent them.
		/// </summary>
		private bool Validate(X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			// A peer that sends no certificate passes here, so with setNeedClientAuth(true) the
			// handshake still succeeds; Java fails it.
			if (certificate == null) return true;
			var leaf = certificate as X509Certificate2 ?? X509CertificateLoader.LoadCertificate(certificate.GetRawCertData());
			// The trust store is reloaded from the system properties at each handshake; Java reads
			// it once, when its default SSL context is set up.
			var trust = Store("javax.net.ssl.trustStore");
			var policyErrors = errors & ~SslPolicyErrors.RemoteCertificateNameMismatch;
			if (trust != null)
			{
				using var c = new X509Chain();
				c.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
				c.ChainPolicy.CustomTrustStore.AddRange(trust);
				c.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
				foreach (var e in chain.ChainElements) c.ChainPolicy.ExtraStore.Add(e.Certificate);
				bool ok = c.Build(leaf);
				peerChain = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(c.ChainElements, e => e.Certificate));
				return ok;
			}
			peerChain = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(chain.ChainElements, e => new X509Certificate2(e.Certificate)));
			if (peerChain.Length == 0) peerChain = new[] { leaf };
			return policyErrors == SslPolicyErrors.None;
		}

		public override void startHandshake()
		{
			lock (this)
			{
				if (handshaken) return;
				try
				{
					if (clientMode)
					{
						var keys = Store("javax.net.ssl.keyStore");
						ssl.AuthenticateAsClient(new SslClientAuthenticationOptions
						{
							TargetHost = host ?? "",
							EnabledSslProtocols = Protocols(),
							CipherSuitesPolicy = Policy(),
							ClientCertificates = keys,
							CertificateRevocationCheckMode = X509RevocationMode.NoCheck,
							RemoteCertificateValidationCallback = (s, c, ch, e) => Validate(c, ch, e),
						});
					}
					else
					{
						var keys = Store("javax.net.ssl.keyStore");
						X509Certificate2 cert = null;
						// The last entry with a private key becomes the server certificate; Java's
						// key manager chooses a key by alias and algorithm.
						if (keys != null) foreach (var k in keys) if (k.HasPrivateKey) cert = k;
						if (cert == null) throw new SSLHandshakeException("no server certificate: javax.net.ssl.keyStore not set");
						ssl.AuthenticateAsServer(new SslServerAuthenticationOptions
						{
							ServerCertificate = cert,
							ClientCertificateRequired = needClientAuth,
							EnabledSslProtocols = Protocols(),
							CipherSuitesPolicy = Policy(),
							CertificateRevocationCheckMode = X509RevocationMode.NoCheck,
							RemoteCertificateValidationCallback = (s, c, ch, e) => Validate(c, ch, e),
						});
					}
					handshaken = true;
				}
				catch (System.Security.Authentication.AuthenticationException e) { throw new SSLHandshakeException(e.Message, e); }
				catch (System.IO.IOException e) { throw new SSLException(e.Message, e); }
			}
		}

		internal override System.IO.Stream ioStream()
		{
			startHandshake();
			return ssl;
		}

		public override SSLSession getSession()
		{
			try { startHandshake(); }
			catch (java.io.IOException) { return session ??= new Session(this, true); }
			return session ??= new Session(this, false);
		}

		public override void close()
		{
			if (closedHere) return;
			closedHere = true;
			try { ssl.Dispose(); } catch (System.Exception) { }
			if (autoClose) inner.close();
		}

		private sealed class Session : java.lang.Object, SSLSession
		{
			private readonly SslStreamSocket s;
			private readonly bool failed;

			internal Session(SslStreamSocket s, bool failed)
			{
				this.s = s;
				this.failed = failed;
			}

			public java.security.cert.Certificate[] getPeerCertificates()
			{
				if (failed || s.peerChain == null || s.peerChain.Length == 0) throw new SSLPeerUnverifiedException("peer not authenticated");
				return System.Array.ConvertAll(s.peerChain, c => (java.security.cert.Certificate)java.security.cert.X509Certificate.of(c));
			}

			public javax.security.cert.X509Certificate[] getPeerCertificateChain() =>
				System.Array.ConvertAll(getPeerCertificates(), c => javax.security.cert.X509Certificate.of((java.security.cert.X509Certificate)c));
		}
	}
}
