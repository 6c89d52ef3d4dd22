// Stand-in for the Java class library (java.util.zip.ZipException): members as the converted code calls them.
namespace java.util.zip
{
	[System.Serializable]
	public class ZipException : java.io.IOException
	{
		public ZipException(string message) : base(message) { }
	}
}
