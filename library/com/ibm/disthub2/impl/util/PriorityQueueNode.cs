/*
 * Base heap entry holding a priority and its own position in the heap.
 */
namespace com.ibm.disthub2.impl.util
{
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;

	public abstract class PriorityQueueNode : java.lang.Object
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void rh() { }
		public long priority;
		/// <summary>
		/// Index of this node in the queue's `elements` array; `PriorityQueuePlus` reads it to find
		/// the node.
		/// </summary>
		public int pos;
		private static DebugObject debug;

		public PriorityQueueNode(long l) : base()
		{
			priority = l;
		}

		static PriorityQueueNode()
		{
			debug = new DebugObject("PriorityQueueNode");
		}
	}
}
