/*
 * Presents an acknowledgement-expected payload as typed accessors over the MessageDataHandle
 * cursor inherited from Payload. A stamp is held as a long in field 138, and a source cell pair is
 * held as strings in fields 139 and 140. Each getter reads straight from the cursor and each
 * setter writes straight back, so the object keeps no copy of its own.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.formats.Envelop$Constants"})]
	public sealed class AckExpected : global::com.ibm.disthub2.impl.formats.bridge.Payload, 
		global::com.ibm.disthub2.impl.formats.Envelop.Constants
	{
		private static readonly global::com.ibm.disthub2.impl.client.DebugObject debug;

		static AckExpected()
		{
			jm();
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("Ack");
		}
		
		public long getStamp()
		{
			return cursor.getLong(138);
		}
		
		public static global::com.ibm.disthub2.impl.formats.bridge.AckExpected create()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		public void setStamp(long l)
		{
			cursor.setLong(138, l);
		}
		
		// Writes both halves in one call: s goes to field 139, which getSrcCellFrom reads, and s1
		// goes to field 140, which getSrcCellTo reads.
		public void setSrcCellule(string s, string s1)
		{
			cursor.setString(139, s);
			cursor.setString(140, s1);
		}
		
		public string getSrcCellFrom()
		{
			return cursor.getString(139);
		}
		
		public string getSrcCellTo()
		{
			return cursor.getString(140);
		}
		
		internal AckExpected(int a, global::com.ibm.disthub2.impl.formats.MessageDataHandle b, object c) : 
				base(a, b, c)
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(c, typeof(global::com.ibm.disthub2.impl.formats.bridge.AckExpected).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
	}
}
