// Stand-in for the Java class library (javax.crypto.spec.SecretKeySpec): raw key bytes for a named algorithm.
namespace javax.crypto.spec
{
	public class SecretKeySpec : java.lang.Object, java.security.spec.KeySpec, javax.crypto.SecretKey
	{
		private readonly byte[] key;
		private readonly string algorithm;

		public SecretKeySpec(byte[] key, string algorithm) : this(key, 0, key?.Length ?? 0, algorithm) { }

		public SecretKeySpec(byte[] key, int offset, int len, string algorithm)
		{
			if (key == null || algorithm == null) throw new java.lang.IllegalArgumentException("Missing argument");
			if (key.Length == 0) throw new java.lang.IllegalArgumentException("Empty key");
			this.key = key[offset..(offset + len)];
			this.algorithm = algorithm;
		}

		public virtual string getFormat() => "RAW";
		public virtual byte[] getEncoded() => (byte[])key.Clone();
	}
}
