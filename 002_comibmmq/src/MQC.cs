namespace com.ibm.mq
{
	/// <summary>
	/// Constants of the queue manager interface as the queue manager classes and their users name
	/// them (MQC.MQOO_OUTPUT, ...).
	/// </summary>
	public static class MQC
	{
		public const int MQOO_INPUT_AS_Q_DEF = 1;
		public const int MQOO_INPUT_SHARED = 2;
		public const int MQOO_INPUT_EXCLUSIVE = 4;
		public const int MQOO_BROWSE = 8;
		public const int MQOO_OUTPUT = 16;
		public const int MQOO_INQUIRE = 32;
		public const int MQOO_SET_IDENTITY_CONTEXT = 1024;
		public const int MQOO_FAIL_IF_QUIESCING = 8192;

		public const int MQPER_NOT_PERSISTENT = 0;
		public const int MQPER_PERSISTENT = 1;

		public const int MQEI_UNLIMITED = -1;

		public const int MQ_MSG_ID_LENGTH = 24;

		public static readonly byte[] MQMI_NONE = new byte[24];
		public static readonly byte[] MQCI_NONE = new byte[24];
		public static readonly byte[] MQGI_NONE = new byte[24];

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
