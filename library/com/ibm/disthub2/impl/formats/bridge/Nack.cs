/*
 * Presents a negative-acknowledgement payload as typed fields of the inherited cursor. Start and
 * end stamps are longs in fields 122 and 123, and three flags sit in fields 124 to 126. Source and
 * destination cell pairs are strings in fields 127 to 130. Every accessor reads or writes the
 * cursor directly, so the object keeps no copy of its own.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.formats.Envelop$Constants"})]
	public sealed class Nack : global::com.ibm.disthub2.impl.formats.bridge.Payload, global::com.ibm.disthub2.impl.formats.Envelop.Constants
	{
		private static readonly global::com.ibm.disthub2.impl.client.DebugObject debug;

		static Nack()
		{
			jm();
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("Nack");
		}
		
		public long getEndstamp()
		{
			return cursor.getLong(123);
		}
		
		public long getStartstamp()
		{
			return cursor.getLong(122);
		}
		
		public bool getForce()
		{
			return cursor.getBoolean(124);
		}
		
		public bool getIsCs()
		{
			return cursor.getBoolean(125);
		}
		
		public bool getCuriousD()
		{
			return cursor.getBoolean(126);
		}
		
		// Writes in order, first s to field 127, which getSrcCellFrom reads, then s1 to field 128,
		// which getSrcCellTo reads; setDstCellule does the same with fields 129 and 130.
		public void setSrcCellule(string s, string s1)
		{
			cursor.setString(127, s);
			cursor.setString(128, s1);
		}
		
		public void setDstCellule(string s, string s1)
		{
			cursor.setString(129, s);
			cursor.setString(130, s1);
		}
		
		public string getSrcCellFrom()
		{
			return cursor.getString(127);
		}
		
		public string getSrcCellTo()
		{
			return cursor.getString(128);
		}
		
		public string getDstCellFrom()
		{
			return cursor.getString(129);
		}
		
		public string getDstCellTo()
		{
			return cursor.getString(130);
		}
		
		public static global::com.ibm.disthub2.impl.formats.bridge.Nack create()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		public void setStartstamp(long l)
		{
			cursor.setLong(122, l);
		}
		
		public void setEndstamp(long l)
		{
			cursor.setLong(123, l);
		}
		
		public void setForce(bool b)
		{
		    // The flag passes through 1 or 0 and back to a bool, so true is stored as true and
		    // false as false; setIsCs and setCuriousD repeat this for fields 125 and 126.
		    int a = b ? 1 : 0;
			cursor.setBoolean(124, a != 0);
		}
		
		public void setIsCs(bool b)
		{
		    int a = b ? 1 : 0;
			cursor.setBoolean(125, a != 0);
		}
		
		public void setCuriousD(bool b)
		{
		    int a = b ? 1 : 0;
			cursor.setBoolean(126, a != 0);
		}
		
		internal Nack(int a, global::com.ibm.disthub2.impl.formats.MessageDataHandle b, object c) : 
				base(a, b, c)
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(c, typeof(global::com.ibm.disthub2.impl.formats.bridge.Nack).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
	}
}
