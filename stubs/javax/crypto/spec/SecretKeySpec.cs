// Stand-in for the Java class library (javax.crypto.spec.SecretKeySpec): members as the converted code calls them (the code only loads the class by name; getEncoded implements Key's).
namespace javax.crypto.spec
{
	public class SecretKeySpec : java.lang.Object, java.security.spec.KeySpec, javax.crypto.SecretKey
	{
		private readonly byte[] key;

		public virtual byte[] getEncoded() => (byte[])key.Clone();
	}
}
