// Stand-in for the Java class library (javax.crypto.spec.SecretKeySpec): raw key bytes for a named algorithm.
namespace javax.crypto.spec
{
	public class SecretKeySpec : java.lang.Object, java.security.spec.KeySpec, javax.crypto.SecretKey
	{
		private readonly byte[] key;

		public virtual byte[] getEncoded() => (byte[])key.Clone();
	}
}
