using System;

namespace com.ibm.mq.jmqi.remote.impl
{
	/// <summary>
	/// The connection events a connection records once each (RemoteConstants.events): bits
	/// distinct from each other, in the low five bits that resetReconnectionEvents clears.
	/// </summary>
	public static class JMQIEvent
	{
		public const int JMQI_EVENT_BROKEN = 1 << 0; // Value assigned here
		public const int JMQI_EVENT_QUIESCING = 1 << 1; // Value assigned here
		public const int JMQI_EVENT_STOPPING = 1 << 2; // Value assigned here
	}
}
