using System;

namespace com.ibm.disthub2.impl.formats
{
	/// <summary>
	/// The envelope schema of the current release (ReleaseTable.envelopSchema), which every
	/// message of the client protocol is read and written with. Its layout is built from the
	/// 1.1 envelope under the same schema name; the field numbers that the bridge classes write
	/// directly and the multicast ones named here are the current release's.
	/// </summary>
	[Serializable]
	public sealed class Envelop : Schema
	{
		/// <summary>
		/// The flag of a subscribe reply that says multicast topics follow.
		/// </summary>
		public const int Message_HAS_MULTICAST_TOPICS = 60; // Value assigned here (58 is Envelop_1_1's singleHopCtl_track)

		/// <summary>
		/// The table of multicast topics in a subscribe reply.
		/// </summary>
		public const int Message_MULTICAST_TOPICS = 61; // Value assigned here (59 is Envelop_1_1's singleHopCtl_body)

		/// <summary>
		/// The table of topics in a multicast topics update.
		/// </summary>
		public const int INFORMATION_MULTICAST_TOPIC_UPDATE = 103; // Value assigned here

		public Envelop()
			: base(new Envelop_1_1().toEncodedForm(), "com.ibm.disthub.impl.formats.Envelop")
		{
		}

		/// <summary>
		/// The field numbers of the envelope. The row of a multicast topics table holds the
		/// topic, its partition label, its group address (the topic id on the multicast
		/// transport), whether it is secured, whether it is reliable, its QOP, its key and the
		/// key's time stamp, in that order.
		/// </summary>
		public interface Constants
		{
			public const int MulticastTopic_TOPIC = 0; // Value assigned here
			public const int MulticastTopic_PARTITION_LABEL = 1; // Value assigned here
			public const int MulticastTopic_TOPICID = 2; // Value assigned here
			public const int MulticastTopic_SECURE = 3; // Value assigned here
			public const int MulticastTopic_RELIABLE = 4; // Value assigned here
			public const int MulticastTopic_QOP = 5; // Value assigned here
			public const int MulticastTopic_KEY = 6; // Value assigned here
			public const int MulticastTopic_TIMESTAMP = 7; // Value assigned here
		}
	}
}
