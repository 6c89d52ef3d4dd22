namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// An MQException raised inside these classes rather than by a queue manager call, so it has no
	/// source object; it names its message id and insert.
	/// </summary>
	public class MQInternalException : MQException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQInternalException(int completionCode, int reasonCode, string msgId, com.ibm.mq.jmqi.JmqiException jmqiException)
			: base(completionCode, reasonCode, null, msgId, null, jmqiException)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQInternalException(int completionCode, int reasonCode, string msgId, string insert, com.ibm.mq.jmqi.JmqiException jmqiException)
			: base(completionCode, reasonCode, null, msgId, insert, jmqiException)
		{
		}
	}
}
