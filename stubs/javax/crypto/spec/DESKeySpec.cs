// Stand-in for the Java class library (javax.crypto.spec.DESKeySpec): members as the converted code calls them.
namespace javax.crypto.spec
{
	public class DESKeySpec : java.lang.Object, java.security.spec.KeySpec
	{
	}
}
