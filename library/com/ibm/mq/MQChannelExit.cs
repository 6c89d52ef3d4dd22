namespace com.ibm.mq
{
	/// <summary>
	/// The parameters an exit is called with and answers through; exitResponse is the exit's
	/// answer (0 to go on).
	/// </summary>
	public class MQChannelExit : com.ibm.mq.jmqi.JmqiObject
	{
		public int exitResponse;

		public MQChannelExit()
			: base(MQSESSION.getJmqiEnv())
		{
			exitResponse = 0;
		}
	}
}
