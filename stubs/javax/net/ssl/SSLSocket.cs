// Stand-in for the Java class library (javax.net.ssl.SSLSocket): members as the converted code calls them.
namespace javax.net.ssl
{
	public abstract class SSLSocket : java.net.Socket
	{
	}
}
