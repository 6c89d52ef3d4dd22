using System;

namespace com.ibm.disthub2.impl.client
{
	/// <summary>
	/// The services the client runs with: the log recorder that ConnectorImpl loads, and the
	/// Embeddable that hosts the client, which is told of fatal errors and failed services.
	/// </summary>
	public sealed class ClientServices : java.lang.Object
	{
		public static com.ibm.disthub2.spi.LogRecorder logRecorder;
		public static com.ibm.disthub2.spi.Embeddable main;

		private ClientServices()
		{
		}
	}
}
