// Stand-in for the Java class library (java.io.FileInputStream): members as the converted code calls them.
namespace java.io
{
	public class FileInputStream : DotNetInputStream
	{
		public FileInputStream(string name) : base(Open(name)) { }
		public FileInputStream(File file) : base(Open(file.getPath())) { }

		private static System.IO.Stream Open(string name)
		{
			if (name == null) throw new java.lang.NullPointerException();
			try { return new System.IO.FileStream(name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete); }
			catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException || e is System.ArgumentException)
			{
				// The reason in parentheses is .NET's exception message, not Java's system error
				// text.
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}
	}
}
