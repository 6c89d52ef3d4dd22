// Stand-in for the Java class library (javax.crypto.SecretKeyFactory): members as the converted code calls them (none; the code only loads the class by name).
namespace javax.crypto
{
	public class SecretKeyFactory : java.lang.Object
	{
	}
}
