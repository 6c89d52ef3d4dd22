// Stand-in for the Java class library (java.security.KeyStore): members as the converted code calls them.
namespace java.security
{
	public class KeyStore : java.lang.Object
	{
	}
}
