using System;
namespace com.ibm.disthub2.impl.multicast
{
	public partial class MulticastTopic
	{
		/// <summary>
		/// A topic as a row of a multicast topics table describes it (MulticastUtil): the topic
		/// id is the group address the topic is sent on, and secure tells whether it is
		/// enabled for protected delivery.
		/// </summary>
		public MulticastTopic(System.String topic, System.String topicId, System.String partitionLabel, bool reliable, bool secure, byte qop, byte[] key, long timeStamp)
		{
			this.topic = topic;
			this.topicId = topicId;
			this.groupAddress = (topicId == null) ? null : topicId.Trim();
			this.partitionLabel = partitionLabel;
			this.reliable = reliable;
			this.enabled = secure;
			this.qop = qop;
			this.key = key;
			this.timeStamp = timeStamp;
		}
	}
}
