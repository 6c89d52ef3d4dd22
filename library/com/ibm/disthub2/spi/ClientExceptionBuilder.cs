namespace com.ibm.disthub2.spi
{
	/// <summary>
	/// The client side's counterpart of ExceptionBuilder; reason strings are built by
	/// ExceptionBuilder with the client's translator.
	/// </summary>
	public sealed class ClientExceptionBuilder : java.lang.Object
	{
		private ClientExceptionBuilder()
		{
		}
	}
}
