// Stand-in for the Java class library (java.io.FileReader): members as the converted code calls them.
namespace java.io
{
	public class FileReader : InputStreamReader
	{
		public FileReader(string fileName) : base(new FileInputStream(fileName)) { }
	}
}
