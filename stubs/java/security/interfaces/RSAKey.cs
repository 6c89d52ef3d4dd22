// Stand-in for the Java class library (java.security.interfaces.RSAKey): members as the converted code calls them.
namespace java.security.interfaces
{
	public interface RSAKey
	{
		java.math.BigInteger getModulus();
	}
}
