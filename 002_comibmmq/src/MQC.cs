namespace com.ibm.mq
{
	/// <summary>
	/// Constants of the queue manager interface as the queue manager classes and their users name
	/// them (MQC.MQOO_OUTPUT, ...): those of CMQC, and the few below that it does not hold.
	/// </summary>
	public abstract class MQC : com.ibm.mq.constants.CMQC
	{
		public const int MQOO_SET_IDENTITY_CONTEXT = 1024;

		/// <summary>
		/// No connection tag: 128 nulls.
		/// </summary>
		public static readonly char[] MQCT_NONE_ARRAY = new char[128];

		public const int MQCNO_VERSION_2 = 2;
		public const int MQCNO_VERSION_3 = 3;
		public const int MQCNO_VERSION_4 = 4;
		public const int MQCNO_VERSION_5 = 5;
		public const int MQCNO_SERIALIZE_CONN_TAG_Q_MGR = 0x00010000;
		public const int MQCNO_SERIALIZE_CONN_TAG_QSG = 0x00020000;
		public const int MQCNO_RESTRICT_CONN_TAG_Q_MGR = 0x00040000;
		public const int MQCNO_RESTRICT_CONN_TAG_QSG = 0x00080000;

		public const int MQSSL_FIPS_YES = 1;
	}
}
