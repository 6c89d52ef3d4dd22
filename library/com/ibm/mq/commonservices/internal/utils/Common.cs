namespace com.ibm.mq.commonservices.@internal.utils
{
	/// <summary>
	/// Values shared by these services.
	/// </summary>
	public sealed class Common : java.lang.Object
	{
		public static readonly string LINE_SEPARATOR = java.lang.System.getProperty("line.separator", "\n");

		private Common()
		{
		}
	}
}
