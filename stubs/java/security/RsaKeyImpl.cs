// Stand-in for the Java class library: the RSA keys of KeyStore/KeyFactory/certificates over System.Security.Cryptography.RSA.
namespace java.security
{
	/// <summary>
	/// Public keys also pass as RSAPrivateKey here, with a null private exponent; Java keeps the
	/// two types apart.
	/// </summary>
	internal sealed class RsaKeyImpl : java.lang.Object, java.security.interfaces.RSAPrivateKey, java.security.PublicKey
	{
		internal readonly System.Security.Cryptography.RSAParameters p;
		private readonly bool isPrivate;

		internal RsaKeyImpl(System.Security.Cryptography.RSAParameters p, bool isPrivate)
		{
			this.p = p;
			this.isPrivate = isPrivate;
		}

		internal System.Security.Cryptography.RSA rsa()
		{
			var r = System.Security.Cryptography.RSA.Create();
			r.ImportParameters(p);
			return r;
		}

		internal static java.math.BigInteger Big(byte[] magnitude) => magnitude == null ? null : new java.math.BigInteger(1, magnitude);

		public java.math.BigInteger getModulus() => Big(p.Modulus);
		public java.math.BigInteger getPrivateExponent() => Big(p.D);

		public byte[] getEncoded()
		{
			using var r = rsa();
			return isPrivate ? r.ExportPkcs8PrivateKey() : r.ExportSubjectPublicKeyInfo();
		}

		public override string toString() => "RSA " + (isPrivate ? "private" : "public") + " key, " + (p.Modulus?.Length * 8 ?? 0) + " bits";
	}
}
