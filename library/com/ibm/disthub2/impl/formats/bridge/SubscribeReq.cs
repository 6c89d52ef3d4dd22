/*
 * Body view for body type 2, created by MessageBody.construct, that reads and writes fields of the
 * cursor it shares with its NormalMessage.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	public sealed class SubscribeReq : com.ibm.disthub2.impl.formats.bridge.MessageBody
	{
		private static readonly global::com.ibm.disthub2.impl.client.DebugObject debug;

		static SubscribeReq()
		{
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("SubscribeReq");
		}
		
		public static global::com.ibm.disthub2.impl.formats.bridge.SubscribeReq create(string s)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		public string getSubject()
		{
			cursor.getString(14);
			base.getJgram();
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		public void setSubject(string s)
		{
			base.getJgram();
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		/// <summary>
		/// The query is held as a string in field 15; setQuery writes it and getQuery reads the
		/// same field back, with nothing cached in between.
		/// </summary>
		public string getQuery()
		{
			return cursor.getString(15);
		}
		
		public void setQuery(string s)
		{
			cursor.setString(15, s);
		}
		
		internal SubscribeReq(int a, global::com.ibm.disthub2.impl.formats.MessageDataHandle b, com.ibm.disthub2.impl.formats.bridge.NormalMessage c) : 
				base(a, b, c)
		{
		}
	}
}
