// Stand-in for the Java class library (javax.crypto.spec.IvParameterSpec): members as the converted code calls them.
namespace javax.crypto.spec
{
	public class IvParameterSpec : java.lang.Object, java.security.spec.AlgorithmParameterSpec
	{
		private readonly byte[] iv;

		public IvParameterSpec(byte[] iv) : this(iv, 0, iv.Length) { }
		public IvParameterSpec(byte[] iv, int offset, int len) { this.iv = iv[offset..(offset + len)]; }

		public virtual byte[] getIV() => (byte[])iv.Clone();
	}
}
