/*
 * Body for control type 35 that holds one string in the cursor. getTopic reads it and setMessage
 * writes the same field, so whatever setMessage stores is what getTopic returns.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	public sealed class MulticastTopicsUpdateReq : ControlMessageBody
	{
		
		internal MulticastTopicsUpdateReq(int i, MessageDataHandle mdh, SingleHopControl shc) : 
				base(i, mdh, shc)
		{
		}
		
		public string getTopic()
		{
			return this.cursor.getString(104);
		}
		
		public void setMessage(string str)
		{
			this.cursor.setString(104, str);
		}
		
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		
		static MulticastTopicsUpdateReq()
		{
			MulticastTopicsUpdateReq.debug = new com.ibm.disthub2.impl.client.DebugObject("MulticastTopicsUpdateReq");
		}
	}
}
