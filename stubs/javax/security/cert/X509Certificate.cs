// Stand-in for the Java class library (javax.security.cert.X509Certificate): members as the converted code calls them.
namespace javax.security.cert
{
	public abstract class X509Certificate : java.lang.Object
	{
	}
}
