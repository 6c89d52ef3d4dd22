namespace com.ibm.mq.ese.util
{
	/// <summary>
	/// Reads a system property; a property that cannot be read (a security check refuses it)
	/// counts as unset.
	/// </summary>
	public class SystemUtils : global::java.lang.Object
	{
		public static string getSystemProperty(string name)
		{
			try
			{
				return global::java.lang.System.getProperty(name);
			}
			catch (global::java.lang.SecurityException)
			{
				return null;
			}
		}
	}
}
