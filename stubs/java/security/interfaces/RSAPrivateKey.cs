// Stand-in for the Java class library (java.security.interfaces.RSAPrivateKey): members as the converted code calls them.
namespace java.security.interfaces
{
	public interface RSAPrivateKey : java.security.PrivateKey, RSAKey
	{
		java.math.BigInteger getPrivateExponent();
	}
}
