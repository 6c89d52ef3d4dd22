// Stand-in for the Java class library (java.net.NoRouteToHostException): members as the converted code calls them.
namespace java.net
{
	public class NoRouteToHostException : SocketException
	{
		public NoRouteToHostException(string message) : base(message) { }
	}
}
