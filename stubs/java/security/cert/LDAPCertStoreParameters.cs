// Stand-in for the Java class library (java.security.cert.LDAPCertStoreParameters): members as the converted code calls them.
namespace java.security.cert
{
	public class LDAPCertStoreParameters : java.lang.Object, CertStoreParameters
	{
	}
}
