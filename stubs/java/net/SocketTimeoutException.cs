// Stand-in for the Java class library (java.net.SocketTimeoutException): members as the converted code calls them.
namespace java.net
{
	public class SocketTimeoutException : java.io.InterruptedIOException
	{
		public SocketTimeoutException() { }
		public SocketTimeoutException(string message) : base(message) { }
	}
}
