// Stand-in for the Java class library (javax.crypto.spec.DESedeKeySpec): members as the converted code calls them.
namespace javax.crypto.spec
{
	public class DESedeKeySpec : java.lang.Object, java.security.spec.KeySpec
	{
	}
}
