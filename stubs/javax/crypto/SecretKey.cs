// Stand-in for the Java class library (javax.crypto.SecretKey): members as the converted code calls them.
namespace javax.crypto
{
	public interface SecretKey : java.security.Key
	{
	}
}
