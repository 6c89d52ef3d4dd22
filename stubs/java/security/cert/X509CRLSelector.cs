// Stand-in for the Java class library (java.security.cert.X509CRLSelector): members as the converted code calls them.
namespace java.security.cert
{
	public class X509CRLSelector : java.lang.Object, CRLSelector
	{
	}
}
