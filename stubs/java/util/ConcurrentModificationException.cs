// Stand-in for the Java class library (java.util.ConcurrentModificationException): members as the converted code calls them.
namespace java.util
{
	[System.Serializable]
	public class ConcurrentModificationException : java.lang.RuntimeException
	{
		public ConcurrentModificationException() { }
	}
}
