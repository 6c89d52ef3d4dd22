// Stand-in for the Java class library (java.security.cert.X509CRL): members as the converted code calls them.
namespace java.security.cert
{
	public abstract class X509CRL : CRL
	{
	}
}
