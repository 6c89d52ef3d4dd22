// Stand-in for the Java class library (javax.crypto.spec.DESKeySpec): members as the converted code calls them.
namespace javax.crypto.spec
{
	public class DESKeySpec : java.lang.Object, java.security.spec.KeySpec
	{

		private readonly byte[] key;

		public DESKeySpec(byte[] key) : this(key, 0) { }

		public DESKeySpec(byte[] key, int offset)
		{
			if (key.Length - offset < 8) throw new java.security.InvalidKeyException("Wrong key size");
			this.key = key[offset..(offset + 8)];
		}

		public virtual byte[] getKey() => (byte[])key.Clone();
	}
}
