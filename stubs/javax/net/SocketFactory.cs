// Stand-in for the Java class library (javax.net.SocketFactory): members as the converted code calls them.
namespace javax.net
{
	public abstract class SocketFactory : java.lang.Object
	{
	}
}
