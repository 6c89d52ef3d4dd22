// Stand-in for the Java class library (java.io.NotSerializableException): members as the converted code calls them.
namespace java.io
{
	public class NotSerializableException : ObjectStreamException
	{
		public NotSerializableException() { }
		public NotSerializableException(string message) : base(message) { }
	}
}
