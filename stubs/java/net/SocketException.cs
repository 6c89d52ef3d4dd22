// Stand-in for the Java class library (java.net.SocketException): members as the converted code calls them.
namespace java.net
{
	public class SocketException : java.io.IOException
	{
		public SocketException() { }
		public SocketException(string message) : base(message) { }
		public SocketException(string message, System.Exception cause) : base(message, cause) { }
	}
}
