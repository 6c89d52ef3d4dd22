// Stand-in for the Java class library (java.io.FileOutputStream): members as the converted code calls them; like Java's, it writes straight to the file (no buffer of its own).
namespace java.io
{
	public class FileOutputStream : DotNetOutputStream
	{
		public FileOutputStream(string name) : this(name, false) { }
		public FileOutputStream(string name, bool append) : base(Open(name, append)) { }
		public FileOutputStream(File file, bool append) : this(file.getPath(), append) { }

		private static System.IO.Stream Open(string name, bool append)
		{
			if (name == null) throw new java.lang.NullPointerException();
			try { return new System.IO.FileStream(name, append ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete, 0); }
			catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException || e is System.ArgumentException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}
	}
}
