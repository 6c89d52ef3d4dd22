// Stand-in for the Java class library (javax.crypto.KeyGenerator): random secret keys for the block ciphers.
namespace javax.crypto
{
	public class KeyGenerator : java.lang.Object
	{
		private readonly string algorithm;
		private int keySizeBits;

		private KeyGenerator(string algorithm, int bits)
		{
			this.algorithm = algorithm;
			keySizeBits = bits;
		}

		public static KeyGenerator getInstance(string algorithm) => (algorithm?.ToUpperInvariant()) switch
		{
			"DES" => new KeyGenerator(algorithm, 64),
			"DESEDE" or "TRIPLEDES" => new KeyGenerator(algorithm, 192),
			"AES" => new KeyGenerator(algorithm, 128),
			"HMACSHA1" or "HMACSHA256" => new KeyGenerator(algorithm, 256),
			_ => throw new java.security.NoSuchAlgorithmException(algorithm + " KeyGenerator not available")
		};

		public static KeyGenerator getInstance(string algorithm, string provider) => getInstance(algorithm);

		public void init(int keysize)
		{
			if (algorithm.ToUpperInvariant() == "AES" && keysize != 128 && keysize != 192 && keysize != 256) throw new java.security.InvalidParameterException("Wrong keysize: must be equal to 128, 192 or 256");
			keySizeBits = algorithm.ToUpperInvariant() switch { "DES" => 64, "DESEDE" or "TRIPLEDES" => keysize == 112 ? 128 : 192, _ => keysize };
		}

		public SecretKey generateKey() => new javax.crypto.spec.SecretKeySpec(System.Security.Cryptography.RandomNumberGenerator.GetBytes(keySizeBits / 8), algorithm);
	}
}
