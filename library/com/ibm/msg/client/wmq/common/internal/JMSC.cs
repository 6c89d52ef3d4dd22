namespace com.ibm.msg.client.wmq.common.@internal
{
	// The correlation ids that mark the publish/subscribe status manager's own messages on
	// SYSTEM.JMS.PS.STATUS.QUEUE (the reference message of a JVM and the termination message),
	// each the full 24 bytes of an MQMD correlation id.
	public sealed class JMSC : java.lang.Object
	{
		// Value assigned here
		public static readonly byte[] PS_JVM_REFMSG_CORRELID = System.Text.Encoding.ASCII.GetBytes("JMSPSJVMREFERENCEMESSAGE");

		// Value assigned here
		public static readonly byte[] PS_TERMMSG_CORRELID = System.Text.Encoding.ASCII.GetBytes("JMSPSSTATUSTERMINATEMSG_");

		private JMSC()
		{
		}
	}
}
