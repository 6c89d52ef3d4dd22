// Stand-in for the Java class library (java.security.cert.CertStore): members as the converted code calls them.
namespace java.security.cert
{
	public class CertStore : java.lang.Object
	{
	}
}
