/*
 * Presents an error payload as a long identifier in field 33 and an int code in field 34 of the
 * inherited cursor, with every getter and setter going straight to the cursor and nothing cached.
 */
namespace com.ibm.disthub2.impl.formats.bridge
{
	public sealed class ErrorPayload : global::com.ibm.disthub2.impl.formats.bridge.Payload
	{
		private static readonly global::com.ibm.disthub2.impl.client.DebugObject debug;

		static ErrorPayload()
		{
			jm();
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("ErrorPayload");
		}
		
		internal ErrorPayload(int a, global::com.ibm.disthub2.impl.formats.MessageDataHandle b, object c) : 
				base(a, b, c)
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(c, typeof(global::com.ibm.disthub2.impl.formats.bridge.ErrorPayload).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		public static global::com.ibm.disthub2.impl.formats.bridge.ErrorPayload create()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		/// <summary>
		/// getId and setId share field 33, and getCode and setCode share field 34; changing the
		/// number on one side only breaks the round trip of a set value.
		/// </summary>
		public long getId()
		{
			return cursor.getLong(33);
		}
		
		public void setId(long l)
		{
			cursor.setLong(33, l);
		}
		
		public int getCode()
		{
			return cursor.getInt(34);
		}
		
		public void setCode(int i)
		{
			cursor.setInt(34, i);
		}
	}
}
