using System;

namespace com.ibm.disthub2.impl.jms
{
	internal sealed partial class TopicConnectionImpl
	{
		/// <summary>
		/// Checks the process-wide settings a new connection relies on before it is made. The thread
		/// provider is static and may have been replaced with null (JMS.setThreadProvider stores null
		/// as given); connections, sessions and the exception dispatcher schedule on it, so the
		/// default provider is put back.
		/// </summary>
		internal static void CheckStaticProperties()
		{
			if (ConnectionImpl.threadProvider == null)
			{
				ConnectionImpl.threadProvider = new ConnectionThreadProvider();
			}
		}
	}
}
