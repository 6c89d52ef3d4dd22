using System;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// The verb numbers under which a session caches the flow structures of its SPI verbs
	/// (RemoteSession.getSpiStruct/putSpiStruct): the get verb is 3 and the activate verb 4, as
	/// the other structures of those verbs use.
	/// </summary>
	public static class RfpApiKeyedSpiStructs
	{
		public const int MQMD_GET_SPI = 3; // Value assigned here
		public const int MQMD_ACTIVATE_SPI = 4; // Value assigned here
	}

	/// <summary>
	/// Which of a verb's structures is meant: the in-out structure is 0, the inbound (request)
	/// structure 1 and the outbound (reply) structure 2.
	/// </summary>
	public static class ApiDirection
	{
		public const int INBOUND = 1; // Value assigned here
		public const int OUTBOUND = 2; // Value assigned here
	}
}
