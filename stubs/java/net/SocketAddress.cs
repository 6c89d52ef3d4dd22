// Stand-in for the Java class library (java.net.SocketAddress): members as the converted code calls them.
namespace java.net
{
	public abstract class SocketAddress : java.lang.Object, java.io.Serializable.__Interface
	{
	}
}
