/*
 * Parses header folders carried as bytes or text and applies their contents to JMS message state.
 * The two byte parsers share one pattern. They check that a byte range begins and ends with fixed
 * marker bytes. They identify each child element by packing the bytes of its name into an int,
 * then route the element's value to a setter, a property or a field such as deliveryMode,
 * expiration or timestamp. The string parser walks an mqext folder token by token. The static mcd
 * parser chooses which message type the session creates, falling back to decoding the folder as a
 * UTF8 string for _parseMcdFolder.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public abstract partial class JMSMessage : global::java.lang.Object, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, global::com.ibm.msg.client.provider.ProviderMessage, global::System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Reads the jms folder held in rawData[offset, offset+length) and sets this message's
		/// header fields from its child elements. Any array read past the range is caught below and
		/// reported as a MessageFormatException with code 1012. Elements missing from the folder
		/// leave the matching fields untouched, except deliveryMode, which is reset first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void _parseJmsFolderUtf8(byte[] rawData, int offset, int length, MQSession destFactory, bool persistenceFromMD)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseJmsFolderUtf8(byte [ ],int,int,MQSession,boolean)", new object[] { rawData, global::java.lang.Integer.valueOf(offset), global::java.lang.Integer.valueOf(length), destFactory, global::java.lang.Boolean.valueOf(persistenceFromMD) });
			}
			try
			{
				// Reset so that deliveryMode stays -2 when the folder has no element for it, or
				// when persistenceFromMD keeps the element from being applied.
				deliveryMode = -2;
				// Trims trailing bytes from the end of the range until the last byte is 62, so
				// padding after the closing marker is ignored. If no 62 exists, the index leaves
				// the array and the catch turns that into code 1012.
				int len = length;
				while ((sbyte)rawData[offset + (len - 1)] != 62)
				{
					len--;
				}
				byte[] open_jms = new byte[]
				{
					60,
					106,
					109,
					115,
					62
				};
				byte[] close_jms = new byte[]
				{
					60,
					47,
					106,
					109,
					115,
					62
				};
				// The range must start with every byte of open_jms. The first mismatch throws
				// format error 1012 (trace probe 1).
				int i = 0;
				while (i < open_jms.Length)
				{
					if ((sbyte)rawData[offset + i] != open_jms[i])
					{
						global::javax.jms.JMSException tracedException4 = newMessageFormatException(1012);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseJmsFolderUtf8(byte [ ],int,int,MQSession,boolean)", tracedException4, 1);
						}
						throw tracedException4;
					}
					i++;
				}
				// The closing marker is compared in place at the trimmed end: with len 20, bytes
				// offset+14 to offset+19 must equal close_jms.
				i = offset + len - close_jms.Length;
				int j = 0;
				while (j < close_jms.Length)
				{
					if ((sbyte)rawData[i] != close_jms[j])
					{
						global::javax.jms.JMSException tracedException5 = newMessageFormatException(1012);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseJmsFolderUtf8(byte [ ],int,int,MQSession,boolean)", tracedException5, 2);
						}
						throw tracedException5;
					}
					i++;
					j++;
				}
				// Element parsing runs from just after the opening marker up to, but not
				// including, the first byte of the closing marker.
				i = offset + open_jms.Length;
				int end_jms = offset + len - close_jms.Length;
				while (i < end_jms)
				{
					// Skips to the next byte 60, which starts an element's opening tag. The
					// increment after it steps past that byte.
					for (; (sbyte)rawData[i] != 60; i++)
					{
					}
					i++;
					// Packs each name byte into tag_name by shifting left 8 bits and adding the
					// byte. For example, bytes 1 then 2 give (1<<8)+2 = 258. Only names of up to
					// four bytes keep every byte, because earlier bytes are shifted out of the
					// int.
					int tag_name = 0;
					int seen_attr = 0;
					while ((sbyte)rawData[i] != 62)
					{
						// After a byte 32, seen_attr stays 1, so attribute text inside the tag is
						// skipped and does not change the packed name.
						if ((sbyte)rawData[i] == 32)
						{
							seen_attr = 1;
						}
						if (seen_attr == 0)
						{
							int c = (ushort)(sbyte)rawData[i];
							tag_name = (tag_name << 8) + c;
						}
						i++;
					}
					i++;
					// value_start is the first byte after the opening tag. The forward scan then
					// stops at the 62 that ends the element's closing tag.
					int value_start = i;
					for (; (sbyte)rawData[i] != 62; i++)
					{
					}
					// Walking back from that 62 to the 60 that begins the closing tag bounds the
					// value. value_len is the byte count between the two tags, and is 0 for an
					// empty element.
					int value_end = i;
					while ((sbyte)rawData[value_end] != 60)
					{
						value_end--;
					}
					int value_len = value_end - value_start;
					// Advances i to the next byte 60, the start of the next element or of the
					// closing marker. Reaching the closing marker ends the outer loop.
					while ((sbyte)rawData[i] != 60)
					{
						i++;
					}
					// The constants are packed names produced as above, and each selects how the
					// value bytes are decoded and applied. The correlation id uses
					// unsafeUTF8ToString while the other string values use safeUTF8ToString.
					int num = tag_name;
					if (num == 4417892)
					{
						string correl = unsafeUTF8ToString(rawData, value_start, value_len);
						setJMSCorrelationID(correl);
					}
					else if (num == 4484214)
					{
						// When persistenceFromMD is true, the folder's value is skipped and
						// deliveryMode keeps the -2 set at entry.
						if (!persistenceFromMD)
						{
							deliveryMode = utf8ToInt(rawData, value_start, value_len);
						}
					}
					else if (num == 4486004)
					{
						string destString = safeUTF8ToString(rawData, value_start, value_len);
						_setJMSDestinationAsString(destFactory, destString);
					}
					else if (num == 4552816)
					{
						expiration = utf8ToLong(rawData, value_start, value_len);
					}
					else if (num == 4680036)
					{
						string group = safeUTF8ToString(rawData, value_start, value_len);
						setObjectProperty("JMSXGroupID", group);
					}
					else if (num == 5403759)
					{
						string reply = safeUTF8ToString(rawData, value_start, value_len);
						_setJMSReplyToAsString(destFactory, reply);
					}
					else if (num == 5465457)
					{
						int seq = utf8ToInt(rawData, value_start, value_len);
						setObjectProperty("JMSXGroupSeq", global::java.lang.Integer.valueOf(seq));
					}
					else if (num == 5533043)
					{
						timestamp = utf8ToLong(rawData, value_start, value_len);
					}
					else if (num != 5272169)
					{
						// The one packed name excluded by the else-if above is ignored silently.
						// Any other unrecognised name only produces a trace entry with the name in
						// hex, and parsing continues.
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "unknown element name in jms folder: " + global::java.lang.Integer.toHexString(tag_name), null);
						}
					}
				}
			}
			catch (global::System.Exception ex)
			{
				// Only array-bounds failures are converted. Any other exception is rethrown
				// unchanged.
				global::java.lang.ArrayIndexOutOfBoundsException anyE = ByteCodeHelper.MapException<global::java.lang.ArrayIndexOutOfBoundsException>(ex, ByteCodeHelper.MapFlags.None);
				if (anyE == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseJmsFolderUtf8(byte [ ],int,int,MQSession,boolean)", anyE);
				}
				// A bounds failure anywhere in the scan, such as a missing terminator byte, is
				// reported as the same format error 1012 as a bad marker (trace probe 3).
				global::javax.jms.JMSException tracedException6 = newMessageFormatException(1012);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseJmsFolderUtf8(byte [ ],int,int,MQSession,boolean)", tracedException6, 3);
				}
				throw tracedException6;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseJmsFolderUtf8(byte [ ],int,int,MQSession,boolean)");
			}
		}

		/// <summary>
		/// Parses an mqext folder given as text by splitting on "&lt;" and "&gt;". For example,
		/// "&lt;mqext&gt;&lt;Arm&gt;x&lt;/Arm&gt;&lt;/mqext&gt;" yields the tokens mqext, Arm, x,
		/// /Arm, /mqext. Running out of tokens before "/mqext" makes nextToken throw, and this
		/// method does not catch that.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void _parseMQExtFolder(string s)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMQExtFolder(String)", new object[] { s });
			}
			global::java.util.StringTokenizer st = new global::java.util.StringTokenizer(s, "<>");
			// The first token must be exactly "mqext", otherwise a JMSException with code 1001 is
			// thrown.
			if (!global::java.lang.String.instancehelper_equals(st.nextToken(), "mqext"))
			{
				global::javax.jms.JMSException tracedException = newJMSException(1001);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMQExtFolder(String)", tracedException, 1);
				}
				throw tracedException;
			}
			// Loops over elements until the token "/mqext" is read. Each pass consumes a tag, an
			// optional value and the element's closing tag.
			string tag = st.nextToken();
			while (!global::java.lang.String.instancehelper_equals(tag, "/mqext"))
			{
				string value = st.nextToken();
				// A value token that starts with '/' is the closing tag of an empty element, such
				// as "<Wrm></Wrm>", so the value used is "".
				string value2 = ((global::java.lang.String.instancehelper_charAt(value, 0) != '/') ? value : "");
				// Tags are matched by prefix, so a tag with attributes or a longer name beginning
				// "Arm" or "Wrm" still applies. The value is converted through deformatElement as
				// a 'string' before being set.
				if (global::java.lang.String.instancehelper_startsWith(tag, "Arm"))
				{
					_setJMSIBMArmCorrelator((string)deformatElement("'string'", value2));
				}
				else if (global::java.lang.String.instancehelper_startsWith(tag, "Wrm"))
				{
					_setJMSIBMWrmCorrelator((string)deformatElement("'string'", value2));
				}
				// When a real value was read, the closing tag is the next token. For an empty
				// element, value already holds it.
				if (global::java.lang.String.instancehelper_charAt(value, 0) != '/')
				{
					value = st.nextToken();
				}
				// The token after a value must be a closing tag starting with '/'. For example,
				// "<Arm>x<y>" fails here with format error 1012.
				if (global::java.lang.String.instancehelper_charAt(value, 0) != '/')
				{
					global::javax.jms.JMSException tracedException2 = newMessageFormatException(1012);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMQExtFolder(String)", tracedException2, 2);
					}
					throw tracedException2;
				}
				tag = st.nextToken();
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMQExtFolder(String)");
			}
		}

		/// <summary>
		/// Byte-level counterpart of _parseMQExtFolder. It uses the same marker checks, trailing
		/// trim, name packing and value bounding as _parseJmsFolderUtf8, over rawData[offset,
		/// offset+length1) and with the mqext markers. Out-of-range reads again become format error
		/// 1012.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void _parseMQExtFolderUtf8(byte[] rawData, int offset, int length1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMQExtFolderUtf8(byte [ ],int,int)", new object[] { rawData, global::java.lang.Integer.valueOf(offset), global::java.lang.Integer.valueOf(length1) });
			}
			try
			{
				int len = length1;
				while ((sbyte)rawData[offset + (len - 1)] != 62)
				{
					len--;
				}
				byte[] open_mqext = new byte[]
				{
					60,
					109,
					113,
					101,
					120,
					116,
					62
				};
				byte[] close_mqext = new byte[]
				{
					60,
					47,
					109,
					113,
					101,
					120,
					116,
					62
				};
				int i = 0;
				while (i < open_mqext.Length)
				{
					if ((sbyte)rawData[offset + i] != open_mqext[i])
					{
						global::javax.jms.JMSException tracedException4 = newMessageFormatException(1012);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMQExtFolderUtf8(byte [ ],int,int)", tracedException4, 1);
						}
						throw tracedException4;
					}
					i++;
				}
				i = offset + len - close_mqext.Length;
				int j = 0;
				while (j < close_mqext.Length)
				{
					if ((sbyte)rawData[i] != close_mqext[j])
					{
						global::javax.jms.JMSException tracedException5 = newMessageFormatException(1012);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMQExtFolderUtf8(byte [ ],int,int)", tracedException5, 2);
						}
						throw tracedException5;
					}
					i++;
					j++;
				}
				// Parsing stops at the first byte of the closing marker. Each pass handles one
				// element, using the same scan steps as the jms parser.
				i = offset + open_mqext.Length;
				int end_mqext = offset + len - close_mqext.Length;
				while (i < end_mqext)
				{
					for (; (sbyte)rawData[i] != 60; i++)
					{
					}
					i++;
					int tag_name = 0;
					int seen_attr = 0;
					while ((sbyte)rawData[i] != 62)
					{
						if ((sbyte)rawData[i] == 32)
						{
							seen_attr = 1;
						}
						if (seen_attr == 0)
						{
							int c = (ushort)(sbyte)rawData[i];
							tag_name = (tag_name << 8) + c;
						}
						i++;
					}
					i++;
					int value_start = i;
					for (; (sbyte)rawData[i] != 62; i++)
					{
					}
					int value_end = i;
					while ((sbyte)rawData[value_end] != 60)
					{
						value_end--;
					}
					int value_len = value_end - value_start;
					while ((sbyte)rawData[i] != 60)
					{
						i++;
					}
					// Only the two packed names for the Arm and Wrm correlators are applied. Every
					// other element is skipped, with a hex trace of its name when tracing is on.
					int num = tag_name;
					if (num == 4289133)
					{
						string valueArm = safeUTF8ToString(rawData, value_start, value_len);
						_setJMSIBMArmCorrelator(valueArm);
					}
					else if (num == 5730925)
					{
						string valueWrm = safeUTF8ToString(rawData, value_start, value_len);
						_setJMSIBMWrmCorrelator(valueWrm);
					}
					else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "unknown element name in mqext folder: " + global::java.lang.Integer.toHexString(tag_name), null);
					}
				}
			}
			catch (global::System.Exception ex)
			{
				// As in the jms parser, only array-bounds exceptions are mapped to code 1012.
				// Anything else propagates.
				global::java.lang.ArrayIndexOutOfBoundsException anyE = ByteCodeHelper.MapException<global::java.lang.ArrayIndexOutOfBoundsException>(ex, ByteCodeHelper.MapFlags.None);
				if (anyE == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMQExtFolderUtf8(byte [ ],int,int)", anyE);
				}
				global::javax.jms.JMSException tracedException6 = newMessageFormatException(1012);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMQExtFolderUtf8(byte [ ],int,int)", tracedException6, 3);
				}
				throw tracedException6;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMQExtFolderUtf8(byte [ ],int,int)");
			}
		}

		/// <summary>
		/// Decides which kind of message to create from an mcd folder in data[off, off+len). A
		/// recognised fixed byte form is matched directly, without building a string. Anything else
		/// goes through the string parser _parseMcdFolder. Returns the created message. The
		/// byte-matched branches create it from the session cast to MQSession.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public static JMSMessage _parseMcdFolderUtf8(global::com.ibm.msg.client.provider.ProviderSession session, JMSStringResources jmsStrings, string fbClass, byte[] data, int off, int len, bool forceBytesMessage)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMcdFolderUtf8(ProviderSession,JMSStringResources,String,byte [ ],int,int,boolean)", new object[] { session, jmsStrings, fbClass, data, global::java.lang.Integer.valueOf(off), global::java.lang.Integer.valueOf(len), global::java.lang.Boolean.valueOf(forceBytesMessage) });
			}
			// parseAsGeneric is set to 1 by every branch that cannot choose a message type from
			// the raw bytes.
			int parseAsGeneric = 0;
			JMSMessage mcdMsg = null;
			// end becomes the length up to and including the last byte 62, so trailing bytes are
			// dropped. end2 is the absolute index of that final byte.
			int end = len;
			while ((sbyte)data[off + (end - 1)] != 62)
			{
				end--;
			}
			int end2 = off + end - 1;
			// forceBytesMessage wins over the folder contents. Because of that, the generic path
			// below is reached only when forceBytesMessage is false.
			if (forceBytesMessage)
			{
				mcdMsg = (JMSMessage)((MQSession)session).createBytesMessage();
			}
			else if (end2 < OPEN_MCDMSD.Length + CLOSE_MSDMCD.Length)
			{
				parseAsGeneric = 1;
			}
			else if ((sbyte)data[off + 0] == 60 && (sbyte)data[off + 1] == 109 && (sbyte)data[off + 2] == 99 && (sbyte)data[off + 3] == 100 && (sbyte)data[off + 4] == 62 && (sbyte)data[off + 5] == 60 && (sbyte)data[off + 6] == 77 && (sbyte)data[off + 7] == 115 && (sbyte)data[off + 8] == 100 && (sbyte)data[off + 9] == 62 && (sbyte)data[off + 10] == 106 && (sbyte)data[off + 11] == 109 && (sbyte)data[off + 12] == 115 && (sbyte)data[off + 13] == 95 && (sbyte)data[end2 - 11] == 60 && (sbyte)data[end2 - 10] == 47 && (sbyte)data[end2 - 9] == 77 && (sbyte)data[end2 - 8] == 115 && (sbyte)data[end2 - 7] == 100 && (sbyte)data[end2 - 6] == 62 && (sbyte)data[end2 - 5] == 60 && (sbyte)data[end2 - 4] == 47 && (sbyte)data[end2 - 3] == 109 && (sbyte)data[end2 - 2] == 99 && (sbyte)data[end2 - 1] == 100)
			{
				// The folder must start with the fixed 14-byte prefix and end with the fixed 11
				// bytes just before end2. The bytes from off+14 then pick the type, and end2 must
				// equal off plus the matching MCD_CLASS_ string's length minus 1. For example, a
				// 30-character constant at off 0 needs end2 = 29, so trailing elements force the
				// generic path.
				if ((sbyte)data[off + 14] == 110 && (sbyte)data[off + 15] == 111 && (sbyte)data[off + 16] == 110 && (sbyte)data[off + 17] == 101 && end2 == off + global::java.lang.String.instancehelper_length(MCD_CLASS_NONE) - 1)
				{
					mcdMsg = (JMSMessage)((MQSession)session).createMessage();
				}
				else if ((sbyte)data[off + 14] == 116 && (sbyte)data[off + 15] == 101 && (sbyte)data[off + 16] == 120 && (sbyte)data[off + 17] == 116 && end2 == off + global::java.lang.String.instancehelper_length(MCD_CLASS_TEXT) - 1)
				{
					mcdMsg = (JMSMessage)((MQSession)session).createTextMessage();
					// The text message is explicitly marked as not a null message when created
					// here.
					mcdMsg.isNullMessage = false;
				}
				else if ((sbyte)data[off + 14] == 111 && (sbyte)data[off + 15] == 98 && (sbyte)data[off + 16] == 106 && (sbyte)data[off + 17] == 101 && (sbyte)data[off + 18] == 99 && (sbyte)data[off + 19] == 116 && end2 == off + global::java.lang.String.instancehelper_length(MCD_CLASS_OBJECT) - 1)
				{
					mcdMsg = (JMSMessage)((MQSession)session).createObjectMessage();
				}
				else if ((sbyte)data[off + 14] == 109 && (sbyte)data[off + 15] == 97 && (sbyte)data[off + 16] == 112 && end2 == off + global::java.lang.String.instancehelper_length(MCD_CLASS_MAP) - 1)
				{
					mcdMsg = (JMSMessage)((MQSession)session).createMapMessage();
				}
				else if ((sbyte)data[off + 14] == 115 && (sbyte)data[off + 15] == 116 && (sbyte)data[off + 16] == 114 && (sbyte)data[off + 17] == 101 && (sbyte)data[off + 18] == 97 && (sbyte)data[off + 19] == 109 && end2 == off + global::java.lang.String.instancehelper_length(MCD_CLASS_STREAM) - 1)
				{
					mcdMsg = (JMSMessage)((MQSession)session).createStreamMessage();
				}
				else if ((sbyte)data[off + 14] == 98 && (sbyte)data[off + 15] == 121 && (sbyte)data[off + 16] == 116 && (sbyte)data[off + 17] == 101 && (sbyte)data[off + 18] == 115 && end2 == off + global::java.lang.String.instancehelper_length(MCD_CLASS_BYTES) - 1)
				{
					mcdMsg = (JMSMessage)((MQSession)session).createBytesMessage();
				}
				else
				{
					// The prefix and suffix matched but the type bytes or the length did not fit
					// any known form.
					parseAsGeneric = 1;
				}
			}
			else
			{
				parseAsGeneric = 1;
			}
			if (parseAsGeneric != 0)
			{
				string mcdString;
				try
				{
					// The third argument is a length, so this decodes exactly the trimmed folder
					// bytes, ending at its last byte 62.
					mcdString = global::java.lang.String.newhelper(data, off, end, "UTF8");
				}
				catch (global::java.io.UnsupportedEncodingException e)
				{
					global::java.io.UnsupportedEncodingException anyE = ByteCodeHelper.MapException<global::java.io.UnsupportedEncodingException>(e, ByteCodeHelper.MapFlags.NoRemapping);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMcdFolderUtf8(ProviderSession,JMSStringResources,String,byte [ ],int,int,boolean)", anyE);
					}
					// Unsupported encoding is reported as a MessageFormatException with code 1012.
					// Its text and native key come from jmsStrings.
					int errorCode = 1012;
					global::javax.jms.MessageFormatException tracedException = new global::javax.jms.MessageFormatException(jmsStrings.getErrorMessage(errorCode), jmsStrings.getNativeKey(errorCode));
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMcdFolderUtf8(ProviderSession,JMSStringResources,String,byte [ ],int,int,boolean)", tracedException);
					}
					throw tracedException;
				}
				// fbClass and forceBytesMessage, which is false here, are passed through to the
				// string parser, which builds and returns the message.
				mcdMsg = _parseMcdFolder(session, jmsStrings, mcdString, fbClass, forceBytesMessage);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMcdFolderUtf8(ProviderSession,JMSStringResources,String,byte [ ],int,int,boolean)", mcdMsg);
			}
			return mcdMsg;
		}
	}
}
