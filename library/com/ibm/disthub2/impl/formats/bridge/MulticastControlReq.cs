/*
 * Typed body for control type 32 that holds a single byte-array field in the inherited cursor,
 * stored under a different field number than the reply's field.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	public sealed class MulticastControlReq : ControlMessageBody
	{
		
		internal MulticastControlReq(int i, MessageDataHandle mdh, SingleHopControl shc) : 
				base(i, mdh, shc)
		{
		}
		
		public byte[] getMessage()
		{
			return this.cursor.getByteArray(101);
		}
		
		public void setMessage(byte[] b)
		{
			this.cursor.setByteArray(101, b);
		}
		
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		
		static MulticastControlReq()
		{
			MulticastControlReq.debug = new com.ibm.disthub2.impl.client.DebugObject("MulticastControlReq");
		}
	}
}
