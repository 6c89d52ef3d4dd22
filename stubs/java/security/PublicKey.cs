// Stand-in for the Java class library (java.security.PublicKey): members as the converted code calls them.
namespace java.security
{
	public interface PublicKey : Key
	{
	}
}
