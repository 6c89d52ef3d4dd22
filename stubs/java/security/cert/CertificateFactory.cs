// Stand-in for the Java class library (java.security.cert.CertificateFactory): X.509 certificates and CRLs from DER or PEM input.
namespace java.security.cert
{
	public class CertificateFactory : java.lang.Object
	{
		private readonly string type;

		private CertificateFactory(string type) { this.type = type; }

		public static CertificateFactory getInstance(string type)
		{
			if (type == null || !(type.Equals("X.509", System.StringComparison.OrdinalIgnoreCase) || type.Equals("X509", System.StringComparison.OrdinalIgnoreCase)))
				throw new CertificateException(type + " not found");
			return new CertificateFactory("X.509");
		}

		private static byte[] ReadAll(java.io.InputStream inStream)
		{
			var bos = new java.io.ByteArrayOutputStream();
			var buf = new byte[4096];
			int n;
			while ((n = inStream.read(buf, 0, buf.Length)) > 0) bos.write(buf, 0, n);
			return bos.toByteArray();
		}

		/// <summary>DER bytes, or the first PEM block (-----BEGIN ...-----) decoded.</summary>
		private static byte[] Der(byte[] data)
		{
			string text = System.Text.Encoding.ASCII.GetString(data);
			int b = text.IndexOf("-----BEGIN");
			if (b < 0) return data;
			int s = text.IndexOf('\n', b);
			int e = text.IndexOf("-----END", s);
			return System.Convert.FromBase64String(text.Substring(s + 1, e - s - 1).Replace("\r", "").Replace("\n", ""));
		}

		public Certificate generateCertificate(java.io.InputStream inStream)
		{
			if (inStream == null) throw new CertificateException("Missing input stream");
			try
			{
				// Reads the stream to its end and decodes only the first certificate, so any later
				// certificates in the stream are lost; Java reads one certificate per call and
				// leaves the rest for the next call.
				return X509Certificate.of(System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificate(Der(ReadAll(inStream))));
			}
			catch (System.Exception e) when (e is System.Security.Cryptography.CryptographicException || e is System.FormatException || e is System.ArgumentException)
			{
				throw new CertificateParsingException(e.Message);
			}
		}

		public CRL generateCRL(java.io.InputStream inStream)
		{
			if (inStream == null) throw new CRLException("Missing input stream");
			try { return X509CRL.of(Der(ReadAll(inStream))); }
			catch (System.FormatException e) { throw new CRLException(e.Message); }
		}
	}
}
