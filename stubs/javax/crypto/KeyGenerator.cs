// Stand-in for the Java class library (javax.crypto.KeyGenerator): members as the converted code calls them (none; the code only loads the class by name).
namespace javax.crypto
{
	public class KeyGenerator : java.lang.Object
	{
	}
}
