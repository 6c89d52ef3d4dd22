// Stand-in for the Java class library (java.security.KeyFactory): RSA keys from key specs.
namespace java.security
{
	public class KeyFactory : java.lang.Object
	{
		private readonly string algorithm;

		private KeyFactory(string algorithm) { this.algorithm = algorithm; }

		public static KeyFactory getInstance(string algorithm)
		{
			if (!"RSA".Equals(algorithm, System.StringComparison.OrdinalIgnoreCase)) throw new NoSuchAlgorithmException(algorithm + " KeyFactory not available");
			return new KeyFactory("RSA");
		}

		public static KeyFactory getInstance(string algorithm, string provider) => getInstance(algorithm);

		internal static byte[] Magnitude(java.math.BigInteger b)
		{
			byte[] a = b.toByteArray();
			return a.Length > 1 && a[0] == 0 ? a[1..] : a;
		}

		public PublicKey generatePublic(java.security.spec.KeySpec keySpec)
		{
			if (keySpec is java.security.spec.RSAPublicKeySpec rs)
				return new RsaKeyImpl(new System.Security.Cryptography.RSAParameters { Modulus = Magnitude(rs.getModulus()), Exponent = Magnitude(rs.getPublicExponent()) }, false);
			// Java's RSA key factory also accepts X509EncodedKeySpec; this stub rejects every spec
			// but RSAPublicKeySpec.
			throw new java.security.spec.InvalidKeySpecException("Only RSAPublicKeySpec supported");
		}
	}
}
