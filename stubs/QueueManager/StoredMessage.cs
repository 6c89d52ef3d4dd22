// Stands in for a queue manager: one message held in memory on a queue of the stand-in.
namespace QueueManager
{
	public class StoredMessage
	{
		/// <summary>Order of arrival on its queue; browse cursors remember it.</summary>
		public long Seq;
		public com.ibm.mq.jmqi.MQMD Md;
		public byte[] Data;
		/// <summary>The properties that came with the put in an RfpMPH, as text (null: none).</summary>
		public string Properties;
	}
}
