// Stand-in for the Java class library (java.security.cert.CRLSelector): members as the converted code calls them.
namespace java.security.cert
{
	public interface CRLSelector
	{
		bool match(CRL crl);
	}
}
