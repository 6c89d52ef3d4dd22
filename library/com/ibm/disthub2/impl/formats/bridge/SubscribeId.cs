/*
 * Body view for body type 3, created by MessageBody.construct, that exposes an int identifier in
 * field 0 of the cursor it shares with its NormalMessage.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	public sealed class SubscribeId : com.ibm.disthub2.impl.formats.bridge.MessageBody
	{
		private static readonly global::com.ibm.disthub2.impl.client.DebugObject debug;

		static SubscribeId()
		{
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("SubscribeId");
		}
		
		public static global::com.ibm.disthub2.impl.formats.bridge.SubscribeId create(string s)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		/// <summary>
		/// Reads the same field 0 that setId writes, with nothing cached in between.
		/// </summary>
		public int getId()
		{
			return cursor.getInt(0);
		}
		
		public void setId(int i)
		{
			cursor.setInt(0, i);
		}
		
		internal SubscribeId(int a, global::com.ibm.disthub2.impl.formats.MessageDataHandle b, com.ibm.disthub2.impl.formats.bridge.NormalMessage c) : 
				base(a, b, c)
		{
		}
	}
}
