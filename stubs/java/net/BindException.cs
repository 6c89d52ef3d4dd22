// Stand-in for the Java class library (java.net.BindException): members as the converted code calls them.
namespace java.net
{
	public class BindException : SocketException
	{
		public BindException(string message) : base(message) { }
	}
}
