// Stand-in for the Java class library (java.io.FileWriter): members as the converted code calls them.
namespace java.io
{
	public class FileWriter : OutputStreamWriter
	{
		public FileWriter(string fileName) : base(new FileOutputStream(fileName)) { }
		public FileWriter(File file, bool append) : base(new FileOutputStream(file, append)) { }
	}
}
