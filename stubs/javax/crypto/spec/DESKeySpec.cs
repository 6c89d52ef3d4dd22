// Stand-in for the Java class library (javax.crypto.spec.DESKeySpec): members as the converted code calls them (none; the code only loads the class by name).
namespace javax.crypto.spec
{
	public class DESKeySpec : java.lang.Object, java.security.spec.KeySpec
	{
	}
}
