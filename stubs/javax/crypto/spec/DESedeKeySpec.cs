// Stand-in for the Java class library (javax.crypto.spec.DESedeKeySpec): members as the converted code calls them.
namespace javax.crypto.spec
{
	public class DESedeKeySpec : java.lang.Object, java.security.spec.KeySpec
	{

		private readonly byte[] key;

		public DESedeKeySpec(byte[] key) : this(key, 0) { }

		public DESedeKeySpec(byte[] key, int offset)
		{
			if (key.Length - offset < 24) throw new java.security.InvalidKeyException("Wrong key size");
			this.key = key[offset..(offset + 24)];
		}

		public virtual byte[] getKey() => (byte[])key.Clone();
	}
}
