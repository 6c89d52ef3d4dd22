// Stand-in for the Java class library (javax.security.cert.X509Certificate): the legacy certificate type of SSLSession.getPeerCertificateChain, over java.security.cert.X509Certificate.
namespace javax.security.cert
{
	public abstract class X509Certificate : java.lang.Object
	{
		public static X509Certificate getInstance(byte[] certData)
		{
			try
			{
				return new Impl((java.security.cert.X509Certificate)java.security.cert.CertificateFactory.getInstance("X.509").generateCertificate(new java.io.ByteArrayInputStream(certData)));
			}
			catch (java.security.cert.CertificateException e)
			{
				throw new CertificateException(e.getMessage());
			}
		}

		public static X509Certificate getInstance(java.io.InputStream inStream)
		{
			var bos = new java.io.ByteArrayOutputStream();
			var buf = new byte[4096];
			int n;
			while ((n = inStream.read(buf, 0, buf.Length)) > 0) bos.write(buf, 0, n);
			return getInstance(bos.toByteArray());
		}

		internal static X509Certificate of(java.security.cert.X509Certificate c) => new Impl(c);

		public abstract byte[] getEncoded();
		public abstract java.security.Principal getSubjectDN();
		public abstract java.security.Principal getIssuerDN();
		public abstract java.math.BigInteger getSerialNumber();
		public abstract java.util.Date getNotBefore();
		public abstract java.util.Date getNotAfter();
		public abstract java.security.PublicKey getPublicKey();
		public abstract void checkValidity();

		private sealed class Impl : X509Certificate
		{
			private readonly java.security.cert.X509Certificate c;

			internal Impl(java.security.cert.X509Certificate c) { this.c = c; }

			public override byte[] getEncoded() => c.getEncoded();
			public override java.security.Principal getSubjectDN() => c.getSubjectDN();
			public override java.security.Principal getIssuerDN() => c.getIssuerDN();
			public override java.math.BigInteger getSerialNumber() => c.getSerialNumber();
			public override java.util.Date getNotBefore() => c.getNotBefore();
			public override java.util.Date getNotAfter() => c.getNotAfter();
			public override java.security.PublicKey getPublicKey() => c.getPublicKey();

			public override void checkValidity()
			{
				try { c.checkValidity(); }
				catch (java.security.cert.CertificateExpiredException e) { throw new CertificateExpiredException(e.getMessage()); }
				catch (java.security.cert.CertificateNotYetValidException e) { throw new CertificateNotYetValidException(e.getMessage()); }
			}

			public override string toString() => c.toString();
			public override bool equals(object o) => o is Impl i && i.c.equals(c);
			public override int hashCode() => c.hashCode();
		}
	}
}
