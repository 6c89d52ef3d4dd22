namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>
	/// Constants of the queue manager interface as the v6 classes name them (MQC.MQOO_OUTPUT, ...):
	/// those of CMQC, and the few below that it does not hold.
	/// </summary>
	public abstract class MQC : com.ibm.mq.constants.CMQC
	{
		public const int MQOO_SET_IDENTITY_CONTEXT = 1024;
		public const int MQPMO_NO_SYNCPOINT = 4;
		public const int MQPMO_SET_IDENTITY_CONTEXT = 1024;
		public const int MQPMO_FAIL_IF_QUIESCING = 8192;
		// Value assigned here: two report-option bits the code's other MQRO values leave free.
		public const int MQRO_PAN = 1;
		public const int MQRO_NAN = 2;
	}
}
