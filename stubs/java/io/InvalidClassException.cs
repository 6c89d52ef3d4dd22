// Stand-in for the Java class library (java.io.InvalidClassException): members as the converted code calls them.
namespace java.io
{
	public class InvalidClassException : ObjectStreamException
	{
		public InvalidClassException(string message) : base(message) { }
	}
}
