// Stand-in for the Java class library (javax.crypto.KeyGenerator): random secret keys for the block ciphers.
namespace javax.crypto
{
	public class KeyGenerator : java.lang.Object
	{
		private readonly string algorithm;
		private int keySizeBits;

		public void init(int keysize)
		{
			if (algorithm.ToUpperInvariant() == "AES" && keysize != 128 && keysize != 192 && keysize != 256) throw new java.security.InvalidParameterException("Wrong keysize: must be equal to 128, 192 or 256");
			keySizeBits = algorithm.ToUpperInvariant() switch { "DES" => 64, "DESEDE" or "TRIPLEDES" => keysize == 112 ? 128 : 192, _ => keysize };
		}
	}
}
