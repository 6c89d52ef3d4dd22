// Stand-in for the Java class library (java.io.FileNotFoundException): members as the converted code calls them.
namespace java.io
{
	public class FileNotFoundException : IOException
	{
		public FileNotFoundException() { }
		public FileNotFoundException(string message) : base(message) { }
	}
}
