/*
 * Wraps a normal message payload whose optional parts are selected by choice fields on the shared
 * cursor. Choice 151 marks whether a track int is present in field 13, choice 150 whether a reply
 * string is present in field 12, and choice 152 picks the body type. The body is built by
 * MessageBody.construct and cached in body until setBody replaces it. Most methods log on entry
 * when debugIt(32) holds and log the result on exit when debugIt(64) holds.
 */
using System;
namespace com.ibm.disthub2.impl.formats.bridge
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.LogConstants",
		"com.ibm.disthub2.impl.formats.Envelop$Constants"})]
	public sealed class NormalMessage : global::com.ibm.disthub2.impl.formats.bridge.Payload, 
		global::com.ibm.disthub2.spi.LogConstants, 
		global::com.ibm.disthub2.impl.formats.Envelop.Constants, 
		global::com.ibm.disthub2.spi.BuildConstants
	{
		private static readonly global::com.ibm.disthub2.impl.client.DebugObject debug;
		// Null until getBody or setBody runs; each setBody call replaces it.
		private global::com.ibm.disthub2.impl.formats.bridge.MessageBody body;

		static NormalMessage()
		{
			jm();
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("NormalMessage");
		}
		
		internal NormalMessage(int a, global::com.ibm.disthub2.impl.formats.MessageDataHandle b, object c) : 
				base(a, b, c)
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(c, typeof(global::com.ibm.disthub2.impl.formats.bridge.NormalMessage).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		public global::com.ibm.disthub2.impl.formats.bridge.MessageBody getBody()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getBody");
			}
			// Built on first use from the body choice the cursor holds at that moment; later calls
			// return the cached object even if choice 152 changes without going through setBody.
			if (body == null)
			{
				body = global::com.ibm.disthub2.impl.formats.bridge.MessageBody.construct(cursor.getChoice(152), cursor, this);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getBody", body);
			}
		    return body;
		}
		
		public int getTrack()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getTrack");
			}
			// Track defaults to 0: when choice 151 is anything but 1, for example 0, the method
			// returns 0 without reading field 13.
			int num1 = 0;
			if (cursor.getChoice(151) == 1)
				num1 = cursor.getInt(13);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getTrack", new java.lang.Integer(num1));
			}
		    return num1;
		}
		
		public void setTrack(int i)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setTrack", new java.lang.Integer(i));
			}
			// Zero means no track, so it clears choice 151 instead of storing 0 in field 13, and
			// getTrack then returns 0. Any other value is written to field 13 only, and this
			// method does not set choice 151 itself.
			if (i == 0)
			{
				cursor.setChoice(151, 0);
			}
			else
			{
				cursor.setInt(13, i);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setTrack");
			}
		}
		
		public long getMid()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getMid");
			}
			long a = cursor.getLong(11);
			if (debug.debugIt(64))
			{
				global::java.lang.Long obj1 = global::java.lang.Long.valueOf(a);
				debug.debug(-142394261359015L, "getMid", obj1);
			}
		    return a;
		}
		
		public void setMid(long l)
		{
			if (debug.debugIt(32))
			{
				global::java.lang.Long obj1 = global::java.lang.Long.valueOf(l);
				debug.debug(-165922073994779L, "setMid", obj1);
			}
			cursor.setLong(11, l);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setMid");
			}
		}
		
		public static global::com.ibm.disthub2.impl.formats.bridge.NormalMessage create(string str)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "create", str);
			}
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		public global::com.ibm.disthub2.impl.formats.bridge.MessageBody setBody(int i)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setBody", new java.lang.Integer(i));
			}
			// The choice is written before construct so the cursor and the new body agree on the
			// type; the new body replaces any cached one.
			cursor.setChoice(152, i);
			body = global::com.ibm.disthub2.impl.formats.bridge.MessageBody.construct(i, cursor, this);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setBody", body);
			}
		    return body;
		}
		
		public void setDefaults()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setDefaults");
			}
			// setReply(null) and setTrack(0) only clear choices 150 and 151, and setMid(0L) zeroes
			// field 11.
			setReply(null);
			setTrack(0);
			setMid(0L);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setDefaults");
			}
		}
		
		public void setReply(string str)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setReply", str);
			}
			if (str == null)
			{
				cursor.setChoice(150, 0);
			}
			else
			{
				base.getJgram();
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setReply");
			}
		}
		
		public string getReply()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getReply");
			}
			if (cursor.getChoice(150) == 1)
			{
				cursor.getString(12);
				base.getJgram();
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getReply", null);
			}
			return null;
		}
		
		public string getTopic()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getTopic");
			}
			base.getJgram();
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		public void setTopic(string str)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setTopic", str);
			}
			base.getJgram();
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}
		
		public bool isReply()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "isReply");
			}
		    // True only when track choice 151 is 1 and reply choice 150 is 0.
		    bool flag = cursor.getChoice(151) == 1 && cursor.getChoice(150) == 0;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "isReply", java.lang.Boolean.valueOf(flag));
			}
		    return flag;
		}
	}
}
