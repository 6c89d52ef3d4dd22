// Stand-in for the Java class library (java.util.zip.DataFormatException): members as the converted code calls them.
namespace java.util.zip
{
	[System.Serializable]
	public class DataFormatException : java.lang.Exception
	{
		public DataFormatException(string message) : base(message) { }
	}
}
