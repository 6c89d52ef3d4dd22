// Stand-in for the Java class library (javax.crypto.spec.IvParameterSpec): members as the converted code calls them.
namespace javax.crypto.spec
{
	public class IvParameterSpec : java.lang.Object, java.security.spec.AlgorithmParameterSpec
	{
		private readonly byte[] iv;

		public virtual byte[] getIV() => (byte[])iv.Clone();
	}
}
