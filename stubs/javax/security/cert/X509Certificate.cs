// Stand-in for the Java class library (javax.security.cert.X509Certificate): the legacy certificate type of SSLSession.getPeerCertificateChain, over java.security.cert.X509Certificate.
namespace javax.security.cert
{
	public abstract class X509Certificate : java.lang.Object
	{
		internal static X509Certificate of(java.security.cert.X509Certificate c) => new Impl(c);

		public abstract byte[] getEncoded();
		public abstract java.security.Principal getSubjectDN();
		public abstract java.security.Principal getIssuerDN();

		private sealed class Impl : X509Certificate
		{
			private readonly java.security.cert.X509Certificate c;

			internal Impl(java.security.cert.X509Certificate c) { this.c = c; }

			public override byte[] getEncoded() => c.getEncoded();
			public override java.security.Principal getSubjectDN() => c.getSubjectDN();
			public override java.security.Principal getIssuerDN() => c.getIssuerDN();

			public override string toString() => c.toString();
			/// <summary>
			/// Only another wrapper counts as equal here; Java's Certificate.equals compares the
			/// encoded bytes of any javax.security.cert.Certificate.
			/// </summary>
			public override bool equals(object o) => o is Impl i && i.c.equals(c);
			public override int hashCode() => c.hashCode();
		}
	}
}
