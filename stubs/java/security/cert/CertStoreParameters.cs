// Stand-in for the Java class library (java.security.cert.CertStoreParameters): members as the converted code calls them.
namespace java.security.cert
{
	public interface CertStoreParameters
	{
	}
}
