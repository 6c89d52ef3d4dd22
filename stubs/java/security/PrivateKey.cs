// Stand-in for the Java class library (java.security.PrivateKey): members as the converted code calls them.
namespace java.security
{
	public interface PrivateKey : Key
	{
	}
}
