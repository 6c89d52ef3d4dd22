using System;

namespace com.ibm.mq.jmqi.local
{
	/// <summary>
	/// The failure to load the local queue manager's native library (AMQ8598 or AMQ8568, reason
	/// 2495), made by the transport that tried, with the link error as its cause.
	/// </summary>
	internal sealed class LibraryLoadException : JmqiException
	{
		internal readonly LocalMQ OwningLocalMq;

		internal LibraryLoadException(LocalMQ owner, JmqiEnvironment environment, int messageId, string[] inserts, int compCode, int reason, Exception cause)
			: base(environment, messageId, inserts, compCode, reason, cause)
		{
			OwningLocalMq = owner;
		}
	}
}
