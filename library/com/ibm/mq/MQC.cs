namespace com.ibm.mq
{
	/// <summary>
	/// Constants of the queue manager interface as the queue manager classes and their users name
	/// them (MQC.MQOO_OUTPUT, ...): those of CMQC, and the few below that it does not hold.
	/// </summary>
	public abstract class MQC : com.ibm.mq.constants.CMQC
	{
		// 1024: the put options' identity-context bit (MQMD.cs reads pmoFlags & 1024); open and put options share their context bits (CMQC: both PASS_ALL_CONTEXT are 512).
		public const int MQOO_SET_IDENTITY_CONTEXT = 1024; // Value assigned here

		/// <summary>
		/// No connection tag: 128 nulls.
		/// </summary>
		public static readonly char[] MQCT_NONE_ARRAY = new char[128];

		// The version numbers the names carry (RfpFAPMQCNO.cs: MQCNO_VERSION_1 = 1, MQCNO_VERSION_2 = 2).
		public const int MQCNO_VERSION_2 = 2;
		public const int MQCNO_VERSION_3 = 3;
		public const int MQCNO_VERSION_4 = 4;
		public const int MQCNO_VERSION_5 = 5;
		// APCNOPT.cs defines these MQCNO connection-option bits as 2, 4, 8 and 16.
		public const int MQCNO_SERIALIZE_CONN_TAG_Q_MGR = 2;
		public const int MQCNO_SERIALIZE_CONN_TAG_QSG = 4;
		public const int MQCNO_RESTRICT_CONN_TAG_Q_MGR = 8;
		public const int MQCNO_RESTRICT_CONN_TAG_QSG = 16;

		// Value assigned here, not evidenced by the code: the value next to MQSSL_FIPS_NO (0), the setting MQConnectionOptions keeps when FIPS is not required.
		public const int MQSSL_FIPS_YES = 1;
	}
}
