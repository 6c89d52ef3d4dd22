// Stand-in for the Java class library (java.io.NotActiveException): members as the converted code calls them.
namespace java.io
{
	public class NotActiveException : ObjectStreamException
	{
		public NotActiveException(string message) : base(message) { }
	}
}
