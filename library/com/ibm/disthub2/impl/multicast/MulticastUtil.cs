/*
 * Converts broker configuration and message contents into a form the multicast layer can use.
 * brokerPropertiesToRMMProperties keeps only the property names that start with "MULTICAST" and
 * renames each one with brokerNameToRMMName. The two get…Topics methods turn each row of a message
 * table into a MulticastTopic.
 */
using System;
namespace com.ibm.disthub2.impl.multicast
{
	
	using MessageDataHandle = com.ibm.disthub2.impl.formats.MessageDataHandle;
	using MessageBodyHandle = com.ibm.disthub2.client.MessageBodyHandle;
	using Envelop = com.ibm.disthub2.impl.formats.Envelop;
	using static com.ibm.disthub2.impl.formats.Envelop.Constants;
	
	public class MulticastUtil : Envelop.Constants
	{
		/// <summary>
		/// Used both to pick out keys and as the number of leading characters brokerNameToRMMName
		/// skips.
		/// </summary>
		public const System.String propertyPrefix = "MULTICAST";
		public const System.String MULTICAST_PROTOCOL_TYPE = "MUTLICAST_PROTOCOL_TYPE";
		public const System.String MULTICAST_PROTOCOL_PTL = "PTL";
		public const System.String MULTICAST_PROTOCOL_PGM_IP = "PGM/IP";
		public const System.String MULTICAST_PROTOCOL_PGM_UDP = "PGM/UDP";
		
		/// <summary>
		/// Example: "MULTICAST_PACKET_SIZE" starts at index 9 ('_'), which adds 'P'. "ACKET"
		/// becomes "acket", and the next '_' adds 'S' followed by "ize", giving "PacketSize".
		/// </summary>
		public static System.String brokerNameToRMMName(System.String str)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The prefix characters are skipped by count without being checked; the shown caller
			// passes only names that start with the prefix.
			for (int i = propertyPrefix.Length; i < str.Length; i++)
			{
				char c = str[i];
				// The underscore is dropped and the next character is added in its original case.
				// The pre-increment means that character is not visited again.
				if (c == '_')
					sb.Append(str[++i]);
				else
					sb.Append(System.Char.ToLowerInvariant(c));
			}
			return sb.ToString();
		}
		
		public static java.util.Properties brokerPropertiesToRMMProperties(java.util.Properties p)
		{
			java.util.Properties ret = new java.util.Properties();
			java.util.Iterator e = p.keySet().iterator();
			while (e.hasNext())
			{
				System.String k = (System.String) e.next();
				if (k.StartsWith(propertyPrefix))
				{
					// The value is copied over unchanged; only the key is renamed.
					ret.put(brokerNameToRMMName(k), p.get(k));
				}
			}
			return ret;
		}
		/// <summary>
		/// Always returns an array with one topic per table row, so an empty table gives an empty
		/// array.
		/// </summary>
		public static MulticastTopic[] getMulticastTopicsUpdate(MessageDataHandle mdh)
		{
			MessageBodyHandle[] mbh = mdh.getTable(Envelop.INFORMATION_MULTICAST_TOPIC_UPDATE);
			MulticastTopic[] ret = new MulticastTopic[mbh.Length];
			for (int i = 0; i < mbh.Length; i++)
			{
				System.String topic = mbh[i].getString(MulticastTopic_TOPIC);
				System.String topicId = mbh[i].getString(MulticastTopic_TOPICID);
				System.String partLabel = mbh[i].getString(MulticastTopic_PARTITION_LABEL);
				bool reliable = mbh[i].getBoolean(MulticastTopic_RELIABLE);
				bool secure = mbh[i].getBoolean(MulticastTopic_SECURE);
				byte qop = mbh[i].getByte(MulticastTopic_QOP);
				byte[] key = mbh[i].getByteArray(MulticastTopic_KEY);
				long timeStamp = mbh[i].getLong(MulticastTopic_TIMESTAMP);
				ret[i] = new MulticastTopic(topic, topicId, partLabel, reliable, secure, qop, key, timeStamp);
			}
			return ret;
		}
		public static MulticastTopic[] getMulticastTopics(MessageDataHandle mdh)
		{
			// Returns null rather than an empty array when the message has no multicast topics.
			if (mdh.getBoolean(Envelop.Message_HAS_MULTICAST_TOPICS))
			{
				MessageBodyHandle[] mbh = mdh.getTable(Envelop.Message_MULTICAST_TOPICS);
				MulticastTopic[] ret = new MulticastTopic[mbh.Length];
				for (int i = 0; i < ret.Length; i++)
				{
					System.String topic = mbh[i].getString(MulticastTopic_TOPIC);
					System.String topicId = mbh[i].getString(MulticastTopic_TOPICID);
					System.String partLabel = mbh[i].getString(MulticastTopic_PARTITION_LABEL);
					bool reliable = mbh[i].getBoolean(MulticastTopic_RELIABLE);
					bool secure = mbh[i].getBoolean(MulticastTopic_SECURE);
					byte qop = mbh[i].getByte(MulticastTopic_QOP);
					byte[] key = mbh[i].getByteArray(MulticastTopic_KEY);
					long timeStamp = mbh[i].getLong(MulticastTopic_TIMESTAMP);
					ret[i] = new MulticastTopic(topic, topicId, partLabel, reliable, secure, qop, key, timeStamp);
				}
				return ret;
			}
			return null;
		}
	}
}
