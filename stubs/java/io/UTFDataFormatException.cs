// Stand-in for the Java class library (java.io.UTFDataFormatException): members as the converted code calls them.
namespace java.io
{
	public class UTFDataFormatException : IOException
	{
		public UTFDataFormatException() { }
		public UTFDataFormatException(string message) : base(message) { }
	}
}
