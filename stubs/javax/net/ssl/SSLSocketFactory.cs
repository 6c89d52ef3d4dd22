// Stand-in for the Java class library (javax.net.ssl.SSLSocketFactory): members as the converted code calls them.
namespace javax.net.ssl
{
	public abstract class SSLSocketFactory : javax.net.SocketFactory
	{
	}
}
