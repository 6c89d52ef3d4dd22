// Stand-in for the Java class library (java.nio.InvalidMarkException): members as the converted code calls them.
namespace java.nio
{
	public class InvalidMarkException : java.lang.IllegalStateException
	{
		public InvalidMarkException() { }
	}
}
