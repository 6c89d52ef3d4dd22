// Stand-in for the Java class library (javax.crypto.SecretKeyFactory): secret keys from DES/DESede/raw key specs.
namespace javax.crypto
{
	public class SecretKeyFactory : java.lang.Object
	{
		private readonly string algorithm;

		private SecretKeyFactory(string algorithm) { this.algorithm = algorithm; }

		public static SecretKeyFactory getInstance(string algorithm)
		{
			switch (algorithm?.ToUpperInvariant())
			{
				case "DES": case "DESEDE": case "TRIPLEDES": case "AES": return new SecretKeyFactory(algorithm);
				default: throw new java.security.NoSuchAlgorithmException(algorithm + " SecretKeyFactory not available");
			}
		}

		public static SecretKeyFactory getInstance(string algorithm, string provider) => getInstance(algorithm);
	}
}
