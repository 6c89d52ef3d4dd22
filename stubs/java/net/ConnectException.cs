// Stand-in for the Java class library (java.net.ConnectException): members as the converted code calls them.
namespace java.net
{
	public class ConnectException : SocketException
	{
		public ConnectException() { }
		public ConnectException(string message) : base(message) { }
	}
}
