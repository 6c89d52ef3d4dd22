// Stand-in for the Java class library (java.io.InterruptedIOException): members as the converted code calls them.
namespace java.io
{
	public class InterruptedIOException : IOException
	{
		public InterruptedIOException() { }
		public InterruptedIOException(string message) : base(message) { }
	}
}
