// Stand-in for the Java class library (java.security.interfaces.RSAPublicKey): members as the converted code calls them.
namespace java.security.interfaces
{
	public interface RSAPublicKey : java.security.PublicKey, RSAKey
	{
	}
}
