// Stand-in for the Java class library (java.io.ObjectStreamException): members as the converted code calls them.
namespace java.io
{
	public class ObjectStreamException : IOException
	{
		public ObjectStreamException() { }
		public ObjectStreamException(string message) : base(message) { }
	}
}
