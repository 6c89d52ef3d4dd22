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
		public abstract javax.security.auth.x500.X500Principal getIssuerX500Principal();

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
			public override javax.security.auth.x500.X500Principal getIssuerX500Principal() => new javax.security.auth.x500.X500Principal(cert.IssuerName);
			public override java.math.BigInteger getSerialNumber() => new java.math.BigInteger(cert.SerialNumberBytes.ToArray());

			/// <summary>
			/// Gives .NET's verbose certificate text, whose layout differs from Java's
			/// field-by-field dump.
			/// </summary>
			public override string toString() => cert.ToString(true);
		}
	}
}
