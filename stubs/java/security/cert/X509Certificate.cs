// Stand-in for the Java class library (java.security.cert.X509Certificate): an X.509 certificate; the instances are System.Security.Cryptography.X509Certificates.X509Certificate2.
namespace java.security.cert
{
	using X2 = System.Security.Cryptography.X509Certificates.X509Certificate2;

	public abstract class X509Certificate : Certificate
	{
		protected X509Certificate() : base("X.509") { }

		public abstract java.security.Principal getSubjectDN();
		public abstract java.security.Principal getIssuerDN();
		public abstract java.math.BigInteger getSerialNumber();
		public abstract java.util.Date getNotBefore();
		public abstract java.util.Date getNotAfter();
		public abstract int getVersion();
		public abstract void checkValidity(java.util.Date date);
		public virtual void checkValidity() => checkValidity(new java.util.Date());
		public virtual javax.security.auth.x500.X500Principal getIssuerX500Principal() => new javax.security.auth.x500.X500Principal(Dotnet(this).IssuerName);

		internal static X2 Dotnet(X509Certificate c) => c is Impl i ? i.cert : System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificate(c.getEncoded());

		internal static X509Certificate of(X2 cert) => new Impl(cert);

		/// <summary>The distinguished names of getSubjectDN/getIssuerDN: named in the RFC 1779 style ("CN=a, O=b").</summary>
		internal sealed class DN : java.lang.Object, java.security.Principal
		{
			private readonly javax.security.auth.x500.X500Principal p;

			internal DN(System.Security.Cryptography.X509Certificates.X500DistinguishedName dn) { p = new javax.security.auth.x500.X500Principal(dn); }

			public string getName() => p.getName(javax.security.auth.x500.X500Principal.RFC1779);
			public override string toString() => getName();
			public override bool equals(object o) => o is DN d && d.p.equals(p);
			public override int hashCode() => p.hashCode();
		}

		private sealed class Impl : X509Certificate
		{
			internal readonly X2 cert;

			internal Impl(X2 cert) { this.cert = cert; }

			public override byte[] getEncoded() => cert.RawData;
			public override java.security.Principal getSubjectDN() => new DN(cert.SubjectName);
			public override java.security.Principal getIssuerDN() => new DN(cert.IssuerName);
			public override java.math.BigInteger getSerialNumber() => new java.math.BigInteger(cert.SerialNumberBytes.ToArray());
			public override java.util.Date getNotBefore() => new java.util.Date(new System.DateTimeOffset(cert.NotBefore.ToUniversalTime()).ToUnixTimeMilliseconds());
			public override java.util.Date getNotAfter() => new java.util.Date(new System.DateTimeOffset(cert.NotAfter.ToUniversalTime()).ToUnixTimeMilliseconds());
			public override int getVersion() => cert.Version;

			public override void checkValidity(java.util.Date date)
			{
				var t = System.DateTimeOffset.FromUnixTimeMilliseconds(date.getTime()).UtcDateTime;
				if (t > cert.NotAfter.ToUniversalTime()) throw new CertificateExpiredException("NotAfter: " + cert.NotAfter.ToUniversalTime().ToString("R"));
				if (t < cert.NotBefore.ToUniversalTime()) throw new CertificateNotYetValidException("NotBefore: " + cert.NotBefore.ToUniversalTime().ToString("R"));
			}

			public override java.security.PublicKey getPublicKey()
			{
				using var rsa = System.Security.Cryptography.X509Certificates.RSACertificateExtensions.GetRSAPublicKey(cert);
				if (rsa == null) throw new java.lang.UnsupportedOperationException("only RSA public keys are supported");
				return new java.security.RsaKeyImpl(rsa.ExportParameters(false), false);
			}

			public override void verify(java.security.PublicKey key)
			{
				// the issuer's public key must verify the signature over the certificate's TBS part
				var issuer = key as java.security.RsaKeyImpl ?? throw new java.security.InvalidKeyException("not an RSA public key");
				using var rsa = issuer.rsa();
				if (!VerifySignature(cert, rsa)) throw new java.security.SignatureException("Signature does not match.");
			}

			private static bool VerifySignature(X2 c, System.Security.Cryptography.RSA rsa)
			{
				var reader = new System.Formats.Asn1.AsnReader(c.RawData, System.Formats.Asn1.AsnEncodingRules.DER);
				var seq = reader.ReadSequence();
				var tbs = seq.ReadEncodedValue().ToArray();
				seq.ReadSequence();
				var sig = seq.ReadBitString(out _);
				var hash = c.SignatureAlgorithm.Value switch
				{
					"1.2.840.113549.1.1.5" => System.Security.Cryptography.HashAlgorithmName.SHA1,
					"1.2.840.113549.1.1.11" => System.Security.Cryptography.HashAlgorithmName.SHA256,
					"1.2.840.113549.1.1.12" => System.Security.Cryptography.HashAlgorithmName.SHA384,
					"1.2.840.113549.1.1.13" => System.Security.Cryptography.HashAlgorithmName.SHA512,
					"1.2.840.113549.1.1.4" => System.Security.Cryptography.HashAlgorithmName.MD5,
					_ => throw new java.security.NoSuchAlgorithmException(c.SignatureAlgorithm.Value)
				};
				return rsa.VerifyData(tbs, sig, hash, System.Security.Cryptography.RSASignaturePadding.Pkcs1);
			}

			public override string toString() => cert.ToString(true);
		}
	}
}
