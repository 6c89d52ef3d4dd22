/*
 * Typed body for control type 33 that reads and writes a single byte-array field through the
 * inherited cursor. It therefore needs the cursor that the int overload of construct supplies.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	public sealed class MulticastControlReply : ControlMessageBody
	{
		
		internal MulticastControlReply(int i, MessageDataHandle mdh, SingleHopControl shc) : 
				base(i, mdh, shc)
		{
		}
		
		public byte[] getMessage()
		{
			return this.cursor.getByteArray(102);
		}
		
		public void setMessage(byte[] b)
		{
			this.cursor.setByteArray(102, b);
		}
		
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		
		static MulticastControlReply()
		{
			MulticastControlReply.debug = new com.ibm.disthub2.impl.client.DebugObject("MulticastControlReply");
		}
	}
}
