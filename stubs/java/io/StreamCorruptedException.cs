// Stand-in for the Java class library (java.io.StreamCorruptedException): members as the converted code calls them.
namespace java.io
{
	public class StreamCorruptedException : ObjectStreamException
	{
		public StreamCorruptedException() { }
		public StreamCorruptedException(string message) : base(message) { }
	}
}
