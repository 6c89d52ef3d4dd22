// Stands in for a queue manager: an object a client has opened (a queue, or the queue manager itself for inquire).
namespace QueueManager
{
	public class OpenObject
	{
		public string Name;
		/// <summary>1 a queue, 5 the queue manager (the object types the client's MQOD carries).</summary>
		public int Type;
		public int Options;
		/// <summary>The conversation (connection) that opened it; its MQDISC closes it.</summary>
		public int ConvId;
		/// <summary>Seq of the message last browsed through this handle (0 none).</summary>
		public long BrowseCursor;
		/// <summary>Index of the last message sent to the client's proxy queue for this handle.</summary>
		public int MessageIndex;
	}
}
