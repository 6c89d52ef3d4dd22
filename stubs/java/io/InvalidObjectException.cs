// Stand-in for the Java class library (java.io.InvalidObjectException): members as the converted code calls them.
namespace java.io
{
	public class InvalidObjectException : ObjectStreamException
	{
		public InvalidObjectException(string message) : base(message) { }
	}
}
