// Stand-in for the Java class library (java.nio.ReadOnlyBufferException): members as the converted code calls them.
namespace java.nio
{
	public class ReadOnlyBufferException : java.lang.UnsupportedOperationException
	{
		public ReadOnlyBufferException() { }
	}
}
