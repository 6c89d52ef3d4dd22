// Stand-in for the Java class library (java.util.MissingResourceException): members as the converted code calls them.
namespace java.util
{
	[System.Serializable]
	public class MissingResourceException : java.lang.RuntimeException
	{
		private readonly string className, key;

		public MissingResourceException(string message, string className, string key) : base(message)
		{
			this.className = className;
			this.key = key;
		}
	}
}
