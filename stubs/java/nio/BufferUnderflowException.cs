// Stand-in for the Java class library (java.nio.BufferUnderflowException): members as the converted code calls them.
namespace java.nio
{
	public class BufferUnderflowException : java.lang.RuntimeException
	{
		public BufferUnderflowException() { }
	}
}
