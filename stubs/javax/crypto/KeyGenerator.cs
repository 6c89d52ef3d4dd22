// Stand-in for the Java class library (javax.crypto.KeyGenerator): random secret keys for the block ciphers.
namespace javax.crypto
{
	public class KeyGenerator : java.lang.Object
	{
	}
}
