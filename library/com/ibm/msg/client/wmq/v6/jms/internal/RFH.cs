/*
 * Reads and writes a version-1 RFH header, which is a 32-byte fixed part (struc id, version, struc
 * length, encoding, coded character set id, 8-byte format, flags) followed by optional name/value
 * text padded to a multiple of four characters. The MQMsg2 constructor parses a header from a
 * buffer and picks the text character set from how the struc id bytes read; getValue then looks up
 * names in the parsed text. The no-argument constructor builds a default header that callers fill
 * through the setters and emit with a write overload. The MQMessage overload inserts the header in
 * front of the existing body and relabels the message, while the MQMsg2 overload appends the
 * fields in that buffer's encoding and character set. msgCharSet and msgEncoding are shared state
 * that getString and getByteArray use for their conversions, so they must be set before either
 * helper runs.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class RFH : java.lang.Object
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void aph()
		{
		}

		/// <summary>
		/// Read only by the static constructor, which passes it to trace when tracing is on.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/RFH.java";

		/// <summary>
		/// Same value that both constructors store in strucId.
		/// </summary>
		private const string MQRFH_STRUC_ID = "RFH ";

		/// <summary>
		/// The first int of an incoming header is compared with this value; a match sets msgCharSet
		/// to 819 for decoding the header text.
		/// </summary>
		private const int MQRFH_ASCII_STRUC_ID_INT = 1380337696;

		/// <summary>
		/// A match with this value sets msgCharSet to 500 instead; a value matching neither
		/// constant makes parsing fail.
		/// </summary>
		private const int MQRFH_EBCDIC_STRUC_ID_INT = -641284032;

		/// <summary>
		/// The parsing constructor accepts only this version, and the default constructor writes
		/// it.
		/// </summary>
		private const int MQRFH_VERSION_1 = 1;

		/// <summary>
		/// Size of the fixed part as read by the parser: 4 bytes of struc id, four 4-byte ints, 8
		/// bytes of format and a 4-byte flags int, so 4+16+8+4 = 32. The code uses the literal 32
		/// wherever this size is needed.
		/// </summary>
		private const int MQRFH_STRUC_LENGTH_FIXED = 32;

		private string strucId;

		private int version;

		/// <summary>
		/// Total header length including the name/value text. Both writers recompute it from the
		/// padded text, so a 10-character string padded to 12 gives 44.
		/// </summary>
		private int strucLength;

		/// <summary>
		/// Encoding recorded for the data that follows the header, not for the header itself.
		/// write(MQMessage) replaces it with the target message's encoding.
		/// </summary>
		private int encoding;

		/// <summary>
		/// Character set recorded for the data after the header; write(MQMessage) replaces it with
		/// the message's character set.
		/// </summary>
		private int codedCharSetId;

		/// <summary>
		/// Eight characters when parsed. write(MQMessage) replaces it with the message's own
		/// format.
		/// </summary>
		private string format;

		private int flags;

		/// <summary>
		/// Name and value tokens separated by whitespace; null means the header has no variable
		/// part. Both writers pad this field in place with trailing spaces, so later getters return
		/// the padded text.
		/// </summary>
		private string nameValueString;

		/// <summary>
		/// Character set used by getString and getByteArray. It is taken from the buffer when
		/// parsing, then overridden by the struc id check, and replaced by the target buffer's
		/// value in write(MQMsg2).
		/// </summary>
		private int msgCharSet;

		/// <summary>
		/// Encoding used for reading and appending ints and for picking the text charset. The
		/// no-argument constructor leaves this field and msgCharSet at zero.
		/// </summary>
		private int msgEncoding;

		/// <summary>
		/// Parses a header from the buffer's current read position: the fixed fields in order, then
		/// strucLength - 32 bytes of name/value text. A null buffer raises JMSException MQJMS1074
		/// directly. Other failures are wrapped as MQJMS1086 with the cause linked, including a
		/// wrong struc id, a version other than 1, a failed read or an unsupported charset.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			80, 104, 103, 218, 99, 107, 103, 178, 231, 69, 
			108, 204, 136, 154, 107, 107, 130, 107, 107, 130, 
			107, 103, 178, 231, 69, 114, 105, 107, 103, 178, 
			199, 178, 178, 178, 104, 105, 174, 178, 107, 105, 
			105, 174, 103, 255, 32, 81, 226, 51, 98, 103, 
			178, 108, 137, 103, 179, 136, 103, 176
		})]
		internal RFH(global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 buffer)
		{
			// Trace calls here and in the other methods are guarded by Trace.isOn, so their
			// argument arrays and strings are built only when tracing is enabled.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", new object[] {buffer});
			}
			if (buffer == null)
			{
				global::javax.jms.JMSException e = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1074");
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", e, 1);
				}
				throw e;
			}
			// Start from the buffer's own character set and encoding. The encoding is kept for
			// every int after the struc id, while the character set is overwritten by the struc id
			// check below.
			msgCharSet = buffer.getCharacterSet();
			msgEncoding = buffer.getEncoding();
			try
			{
				// The struc id is read with encoding 1 whatever msgEncoding is, so the match
				// against the two constants depends only on the raw bytes.
				int src_strucId = buffer.readInt(1);
				if (src_strucId == MQRFH_EBCDIC_STRUC_ID_INT)
				{
					// Forces the format and name/value text to be decoded with character set 500,
					// whatever the message declared.
					msgCharSet = 500;
					strucId = "RFH ";
				}
				else if (src_strucId == MQRFH_ASCII_STRUC_ID_INT)
				{
					// Forces decoding with character set 819, whatever the message declared.
					msgCharSet = 819;
					strucId = "RFH ";
				}
				else
				{
					// Thrown only so the catch below wraps it as MQJMS1086 with this exception
					// linked.
					global::java.lang.Exception t = new global::java.lang.Exception("strucId");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", t, 2);
					}
					throw t;
				}
				// Only the struc id has a fixed read form; version and the remaining ints use the
				// message encoding.
				version = buffer.readInt(msgEncoding);
				if (version != 1)
				{
					global::java.lang.Exception t = new global::java.lang.Exception("version");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", t, 3);
					}
					throw t;
				}
				// strucLength decides how many bytes follow the fixed part; for example, 48 leaves
				// 16 bytes of name/value text.
				strucLength = buffer.readInt(msgEncoding);
				encoding = buffer.readInt(msgEncoding);
				codedCharSetId = buffer.readInt(msgEncoding);
				// Format is a fixed 8 bytes, decoded with the character set chosen by the struc id
				// check.
				byte[] RFH_format = new byte[8];
				buffer.read(RFH_format);
				format = getString(RFH_format);
				flags = buffer.readInt(msgEncoding);
				// A strucLength of exactly 32 allocates an empty array, so nameValueString becomes
				// an empty string rather than null. A value below 32 gives a negative array size;
				// that fails and is reported through the catch as MQJMS1086.
				int lengthOfNameValueData = strucLength - 32;
				byte[] bytes = new byte[lengthOfNameValueData];
				buffer.read(bytes);
				nameValueString = getString(bytes);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("The following fields have been read:\n").append(toString()).toString(), null);
				}
			}
			catch (global::System.Exception caught)
			{
				// Converts the caught exception to its Java form. When no mapping exists, the
				// original is rethrown unchanged instead of being wrapped.
				global::java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", e);
				}
				// Every wrapped parse failure carries this one code, so callers must read the
				// linked exception to find the cause.
				global::javax.jms.JMSException jmsEx = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1086");
				jmsEx.setLinkedException(e);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", jmsEx, 4);
				}
				throw jmsEx;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "<init>(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)");
			}
		}

		/// <summary>
		/// Reads nameValueString as alternating name and value tokens and returns the value after
		/// the first name equal to the argument, compared case-sensitively; it returns null when no
		/// name matches. Example: for "a 1 b 2", the pairs are (a,1) then (b,2), so getValue("b")
		/// returns "2". Tokens are paired by position, so a value is never taken as a name, and a
		/// value cannot contain whitespace.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 161, 103, 186, 103, 191, 17, 140, 104, 103, 
			135, 105, 103, 178, 130, 162, 103, 178
		})]
		internal string getValue(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getValue(String)", new object[] {name});
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("nameValueString='").append(nameValueString).append("'").toString(), null);
			}
			// StringTokenizer's default delimiters are space, tab, newline, carriage return and
			// form feed, so the pad spaces added by the writers produce no tokens.
			global::java.util.StringTokenizer strTokenizer = new global::java.util.StringTokenizer(nameValueString);
			while (strTokenizer.hasMoreTokens())
			{
				string thisName = strTokenizer.nextToken();
				string thisValue = strTokenizer.nextToken();
				if (global::java.lang.String.instancehelper_equals(thisName, name))
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getValue(String)", thisValue, 1);
					}
					return thisValue;
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getValue(String)", null, 2);
			}
			return null;
		}

		/// <summary>
		/// Decodes header bytes with the Java charset name that MQJMSMessage.getCharacterSetString
		/// derives from msgCharSet and msgEncoding. A JMSException from the try block is rethrown
		/// as UnsupportedEncodingException with the same message, so callers only see the checked
		/// exception this method declares.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.UnsupportedEncodingException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 108, 103, 218, 152, 103, 177, 103, 177, 183, 
			97, 103, 209, 103, 242, 69, 109, 103, 179, 103, 
			178
		})]
		private string getString(byte[] srcBytes)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getString(byte [ ])", new object[] {srcBytes});
			}
			try
			{
				string @string = global::java.lang.String.newhelper(srcBytes, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage.getCharacterSetString(msgCharSet, msgEncoding));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getString(byte [ ])", @string);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getString(byte [ ])", @string);
				}
				return @string;
			}
			catch (global::javax.jms.JMSException e)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getString(byte [ ])", e);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getString(byte [ ])", e, 1);
				}
				global::java.io.UnsupportedEncodingException xceptn = new global::java.io.UnsupportedEncodingException(global::java.lang.Throwable.instancehelper_getMessage(e));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getString(byte [ ])", xceptn, 1);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getString(byte [ ])", xceptn);
				}
				throw xceptn;
			}
		}

		/// <summary>
		/// Builds a multi-line dump of the header with one name=value per line and string fields in
		/// quotes. The name/value line is left out when nameValueString is null. The parsing
		/// constructor uses this output for trace.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 211, 134, 127, 17, 127, 17, 127, 17, 127, 
			17, 127, 17, 127, 17, 127, 17, 104, 191, 17, 
			103
		})]
		public override string toString()
		{
			global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
			buf.append(new global::java.lang.StringBuilder().append("StrucId='").append(strucId).append("'\n").toString());
			buf.append(new global::java.lang.StringBuilder().append("Version=").append(version).append("\n").toString());
			buf.append(new global::java.lang.StringBuilder().append("StrucLength=").append(strucLength).append("\n").toString());
			buf.append(new global::java.lang.StringBuilder().append("Encoding=").append(encoding).append("\n").toString());
			buf.append(new global::java.lang.StringBuilder().append("CodedCharSetId=").append(codedCharSetId).append("\n").toString());
			buf.append(new global::java.lang.StringBuilder().append("Format='").append(format).append("'\n").toString());
			buf.append(new global::java.lang.StringBuilder().append("Flags=").append(flags).append("\n").toString());
			if (nameValueString != null)
			{
				buf.append(new global::java.lang.StringBuilder().append("NameValueString='").append(nameValueString).append("'").toString());
			}
			return buf.toString();
		}

		/// <summary>
		/// Writes the header with MQMessage's own writeString and writeInt, so the bytes follow the
		/// character set and encoding the message holds at the time of the call; write(MQMessage)
		/// sets those first. When nameValueString is null, strucLength is written with whatever
		/// value it already holds.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.IOException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 6, 103, 250, 73, 104, 120, 127, 10, 98, 
			212, 108, 108, 108, 108, 108, 108, 108, 104, 140, 
			103, 178
		})]
		private void writeRFHFields(global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage buffer)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "writeRFHFields(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", new object[] {buffer});
			}
			if (nameValueString != null)
			{
				// Pads the text in place to a multiple of four characters; for example, a
				// 13-character string gets three spaces to reach 16, so strucLength becomes 48.
				while (global::java.lang.String.instancehelper_length(nameValueString) % 4 != 0)
				{
					nameValueString = new global::java.lang.StringBuilder().append(nameValueString).append(" ").toString();
				}
				strucLength = 32 + global::java.lang.String.instancehelper_length(nameValueString);
			}
			// Fields are written in the order the parsing constructor reads them: struc id,
			// version, length, encoding, character set id, format, flags, then the optional
			// name/value text.
			buffer.writeString(strucId);
			buffer.writeInt(version);
			buffer.writeInt(strucLength);
			buffer.writeInt(encoding);
			buffer.writeInt(codedCharSetId);
			buffer.writeString(format);
			buffer.writeInt(flags);
			if (nameValueString != null)
			{
				buffer.writeString(nameValueString);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "writeRFHFields(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)");
			}
		}

		/// <summary>
		/// Encodes src with the charset that getCharacterSetString names for msgCharSet and
		/// msgEncoding, the reverse of getString. A JMSException from the try block becomes
		/// UnsupportedEncodingException. write(MQMsg2) refreshes both fields from the target buffer
		/// before calling this method.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.UnsupportedEncodingException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 160, 103, 250, 69, 120, 103, 177, 103, 177, 
			183, 97, 103, 209, 103, 242, 69, 109, 103, 179, 
			103, 178
		})]
		private byte[] getByteArray(string src)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getByteArray(String)", new object[] {src});
			}
			try
			{
				byte[] arrayOfByte = global::java.lang.String.instancehelper_getBytes(src, global::com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage.getCharacterSetString(msgCharSet, msgEncoding));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getByteArray(String)", arrayOfByte);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getByteArray(String)", arrayOfByte);
				}
				return arrayOfByte;
			}
			catch (global::javax.jms.JMSException e)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getByteArray(String)", e);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getByteArray(String)", e, 1);
				}
				global::java.io.UnsupportedEncodingException xceptn = new global::java.io.UnsupportedEncodingException(global::java.lang.Throwable.instancehelper_getMessage(e));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getByteArray(String))", xceptn, 1);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getByteArray(String)", xceptn);
				}
				throw xceptn;
			}
		}

		/// <summary>
		/// Builds a header with version 1, strucLength 32 for the fixed part only, encoding 273,
		/// character set id 0, an 8-space format, zero flags and no name/value text. msgCharSet and
		/// msgEncoding stay zero here; write(MQMsg2) sets them before its conversions.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			45, 104, 103, 144, 107, 103, 104, 107, 103, 107, 
			103, 103, 103, 146
		})]
		internal RFH()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "<init>()");
			}
			strucId = "RFH ";
			version = 1;
			strucLength = 32;
			encoding = 273;
			codedCharSetId = 0;
			format = "        ";
			flags = 0;
			nameValueString = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "<init>()");
			}
		}

		/// <summary>
		/// Returns the name/value text. After parsing it may be empty; after a write it includes
		/// the padding spaces added there.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 127, 103, 187
		})]
		internal string getNameValueString()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getNameValueString()", "getter", nameValueString);
			}
			return nameValueString;
		}

		/// <summary>
		/// Replaces the text without checking its content or length; padding and strucLength are
		/// worked out only when a write method runs. With null, write(MQMsg2) emits the fixed 32
		/// bytes alone.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 142, 103, 182, 135
		})]
		internal void setNameValueString(string _nameValue)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "setNameValueString(String)", "setter", _nameValue);
			}
			nameValueString = _nameValue;
		}

		/// <summary>
		/// Inserts this header before the message body already in buffer. Failures that map to Java
		/// exceptions are wrapped as JMSException MQJMS1085 with the cause linked.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 202, 103, 250, 70, 108, 108, 172, 107, 103, 
			171, 103, 103, 103, 167, 103, 167, 254, 80, 226, 
			51, 97, 103, 177, 108, 104, 103, 178, 168, 103, 
			176
		})]
		internal void write(global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage buffer)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", new object[] {buffer});
			}
			try
			{
				// The message's current encoding, character set and format are copied into the
				// header first, so they describe the body that will follow it. This replaces any
				// values given through the setters, and it must happen before the relabelling
				// below, which would otherwise lose them.
				encoding = buffer.encoding;
				codedCharSetId = buffer.characterSet;
				format = buffer.format;
				// The message itself is relabelled with encoding 273, character set 0 and format
				// "MQHRF   " before the header is written with those settings.
				buffer.encoding = 273;
				buffer.characterSet = 0;
				buffer.format = "MQHRF   ";
				// The whole body is copied out before seeking back to 0, because writeRFHFields
				// then writes over the start of the buffer. The saved bytes are written again
				// after the header, shifting the body by the header length.
				int messageLength = buffer.getMessageLength();
				byte[] messageBytes = new byte[messageLength];
				buffer.seek(0);
				buffer.readFully(messageBytes);
				buffer.seek(0);
				writeRFHFields(buffer);
				buffer.write(messageBytes);
			}
			catch (global::System.Exception caught)
			{
				global::java.lang.Exception ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", ex);
				}
				global::javax.jms.JMSException jmsEx = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1085");
				jmsEx.setLinkedException(ex);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", jmsEx);
				}
				throw jmsEx;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)");
			}
		}

		/// <summary>
		/// Appends the header at the buffer's append point rather than inserting it, and leaves the
		/// buffer's own format, encoding and character set untouched. Unlike write(MQMessage),
		/// encoding, codedCharSetId and format are written exactly as set on this object. Failures
		/// that map to Java exceptions are wrapped as MQJMS1085.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 51, 103, 218, 107, 108, 110, 127, 10, 100, 
			98, 116, 130, 168, 108, 140, 114, 114, 114, 114, 
			114, 114, 114, 104, 255, 10, 79, 226, 52, 97, 
			103, 177, 108, 104, 103, 178, 136, 103, 176
		})]
		public void write(global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 buffer)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", new object[] {buffer});
			}
			try
			{
				// Pads by counting characters; for example, a 6-character string gets two spaces
				// to reach 8, so strucLength is 40. With no name/value text, strucLength is reset
				// to 32, which writeRFHFields does not do.
				if (nameValueString != null)
				{
					int nvLen = global::java.lang.String.instancehelper_length(nameValueString);
					while (nvLen % 4 != 0)
					{
						nameValueString = new global::java.lang.StringBuilder().append(nameValueString).append(" ").toString();
						nvLen++;
					}
					strucLength = 32 + global::java.lang.String.instancehelper_length(nameValueString);
				}
				else
				{
					strucLength = 32;
				}
				// Must come before the getByteArray calls below, which read these fields to pick
				// the charset; ints are also appended in this encoding.
				msgEncoding = buffer.getEncoding();
				msgCharSet = buffer.getCharacterSet();
				buffer.appendByteArray(getByteArray(strucId));
				buffer.appendInt(version, msgEncoding);
				buffer.appendInt(strucLength, msgEncoding);
				buffer.appendInt(encoding, msgEncoding);
				buffer.appendInt(codedCharSetId, msgEncoding);
				buffer.appendByteArray(getByteArray(format));
				buffer.appendInt(flags, msgEncoding);
				if (nameValueString != null)
				{
					buffer.appendByteArray(getByteArray(nameValueString));
				}
			}
			catch (global::System.Exception caught)
			{
				global::java.lang.Exception ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", ex);
				}
				global::javax.jms.JMSException jmsEx = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.newException("MQJMS1085");
				jmsEx.setLinkedException(ex);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", jmsEx);
				}
				throw jmsEx;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)");
			}
		}

		/// <summary>
		/// Sets the encoding recorded for the data after the header. Only write(MQMsg2) emits the
		/// value as set; write(MQMessage) replaces it from the message.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 233, 103, 187, 135
		})]
		public void setEncoding(int _encoding)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "setEncoding(int)", "setter", global::java.lang.Integer.valueOf(_encoding));
			}
			encoding = _encoding;
		}

		/// <summary>
		/// Returns the header's encoding field, as parsed, set, or copied in by write(MQMessage);
		/// this is not msgEncoding.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 242, 103, 191, 1
		})]
		public int getEncoding()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getEncoding()", "getter", global::java.lang.Integer.valueOf(encoding));
			}
			return encoding;
		}

		/// <summary>
		/// Sets the recorded character set id. Only write(MQMsg2) emits it as set; write(MQMessage)
		/// replaces it from the message.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 251, 103, 187, 135
		})]
		public void setCodedCharSetId(int _codedCharSetId)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "setCodedCharSetId(int)", "setter", global::java.lang.Integer.valueOf(_codedCharSetId));
			}
			codedCharSetId = _codedCharSetId;
		}

		/// <summary>
		/// Returns the header's character set id field, not msgCharSet.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 4, 103, 191, 1
		})]
		public int getCodedCharSetId()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getCodedCharSetId()", "getter", global::java.lang.Integer.valueOf(codedCharSetId));
			}
			return codedCharSetId;
		}

		/// <summary>
		/// No length check is made. The parser reads format as exactly 8 bytes, while write(MQMsg2)
		/// encodes the whole string given, so callers should pass 8 characters to keep later fields
		/// aligned.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 13, 103, 186, 103, 103, 146
		})]
		public void setFormat(string _format)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "setFormat(String)", new object[] {_format});
			}
			format = _format;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "setFormat(String)");
			}
		}

		/// <summary>
		/// Returns the format field; after parsing it is the 8 decoded bytes with any trailing
		/// spaces kept.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 26, 103, 144, 103, 150
		})]
		public string getFormat()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getFormat()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH", "getFormat()", format);
			}
			return format;
		}

		/// <summary>
		/// Runs once when the type is initialised, and passes sccsid to trace only if tracing is
		/// already on.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 188, 103, 187
		})]
		static RFH()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.RFH", "static", "SCCS id", sccsid);
			}
		}
	}
}
