// Stand-in for the Java class library (java.nio.BufferOverflowException): members as the converted code calls them.
namespace java.nio
{
	public class BufferOverflowException : java.lang.RuntimeException
	{
		public BufferOverflowException() { }
	}
}
