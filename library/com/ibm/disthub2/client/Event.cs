using System;

namespace com.ibm.disthub2.client
{
	/// <summary>
	/// Something a connection delivers to the application; a Message is one. Connector.checkpoint
	/// takes the event up to which delivery is recorded.
	/// </summary>
	public interface Event
	{
	}
}
