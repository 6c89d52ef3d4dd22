namespace com.ibm.disthub2.impl.net.util
{
	/// <summary>
	/// Helpers of the HTTP tunnelling transport.
	/// </summary>
	public sealed class HttpUtil : java.lang.Object
	{
		private HttpUtil()
		{
		}
	}
}
