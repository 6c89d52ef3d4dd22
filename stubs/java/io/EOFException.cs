// Stand-in for the Java class library (java.io.EOFException): members as the converted code calls them.
namespace java.io
{
	public class EOFException : IOException
	{
		public EOFException() { }
		public EOFException(string message) : base(message) { }
	}
}
