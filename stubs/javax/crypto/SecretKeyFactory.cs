// Stand-in for the Java class library (javax.crypto.SecretKeyFactory): secret keys from DES/DESede/raw key specs.
namespace javax.crypto
{
	public class SecretKeyFactory : java.lang.Object
	{
	}
}
