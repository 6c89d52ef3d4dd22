namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>
	/// Constants of the queue manager interface as the v6 classes name them (MQC.MQOO_OUTPUT, ...):
	/// those of CMQC, and the few below that it does not hold.
	/// </summary>
	public abstract class MQC : com.ibm.mq.constants.CMQC
	{
		// Value assigned here: no code gives the open option's bit; it is taken as the put option's below.
		public const int MQOO_SET_IDENTITY_CONTEXT = 1024;
		// com.ibm.mq.MQSESSION.MQPUT adds bit 4 as the implicit no-syncpoint action.
		public const int MQPMO_NO_SYNCPOINT = 4;
		// v6 MQMD: put option flag 1024 is identity context.
		public const int MQPMO_SET_IDENTITY_CONTEXT = 1024;
		// v6 MQMessageProducer sets put option 8192 when failIfQuiesce is on.
		public const int MQPMO_FAIL_IF_QUIESCING = 8192;
		// WMQSendMarshal.cs maps JMS_IBM_Report_PAN to report bit 1 and JMS_IBM_Report_NAN to 2.
		public const int MQRO_PAN = 1;
		public const int MQRO_NAN = 2;
	}
}
