// Stand-in for the Java class library (java.util.NoSuchElementException): members as the converted code calls them.
namespace java.util
{
	[System.Serializable]
	public class NoSuchElementException : java.lang.RuntimeException
	{
		public NoSuchElementException() { }
		public NoSuchElementException(string message) : base(message) { }
	}
}
