/*
 * Holds a text message body in one of two forms, a decoded string or raw wire bytes with a start
 * offset and character set, and converts between them only when asked. _importBody stores received
 * bytes without decoding them. getText decodes them on its first call, using a built-in 256-entry
 * table when the set is 1051 or Cp1051, and then drops the bytes. _exportBody re-encodes only when
 * the requested character set differs from the stored one. setText replaces the body and clears
 * the bytes, and it is refused after _setBodyReadOnly until clearBody runs; isNullMessage decides
 * whether an empty body reads back as null or as an empty string.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.msg.client.provider.ProviderTextMessage" })]
	[global::System.Serializable]
	public class JMSTextMessage : global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage, global::com.ibm.msg.client.provider.ProviderTextMessage, global::java.util.Map
	{
		internal const long serialVersionUID = -7013263043146565366L;

		internal const string copyright_notice = @"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/JMSTextMessage.java";

		// Decoded body; null while only the wire bytes are held, or when no body has been set.
		internal string messageText;

		// Encoded body; the payload begins at dataStart, and bytes before that offset are skipped
		// by every decode and export.
		internal byte[] messageBytes;

		// Character set that messageBytes is encoded in; _exportBody compares it with the caller's
		// set to decide whether to re-encode.
		internal string characterSet;

		// Offset of the first payload byte in messageBytes; _exportBody resets it to 0 whenever it
		// builds or trims the array.
		internal int dataStart;

		// Decode table for the 1051 set, built by unicodeFrom1051 on first use and reused for
		// later messages decoded by this instance.
		internal char[] HPCodepage;

		// Set by _setBodyReadOnly and cleared by clearBody; setText refuses to change the body
		// while it is true.
		internal bool readOnly;

		// Writes the source identifier to trace once, when the class is first used and tracing is
		// on.
		static JMSTextMessage()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "static", "SCCS id", sccsid);
			}
		}

		// Starts with neither body form set and the message class marked as text.
		public JMSTextMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSStringResources jmsStrings) : 
			base()
		{
			messageText = null;
			messageBytes = null;
			HPCodepage = null;
			readOnly = false;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "<init>(JMSStringResources)", new object[]{jmsStrings});
			}
			this.messageClass = com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.CLASS_TEXT;
			this.jmsStrings = jmsStrings;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "<init>(JMSStringResources)");
			}
		}

		// Routes the initial text through setText so isNullMessage follows whether the string is
		// null; readOnly is still false here, so the not-writeable check cannot fire.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public JMSTextMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSStringResources jmsStrings, string @string) : 
			this(jmsStrings)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "<init>(JMSStringResources,String)", new object[]{jmsStrings, @string});
			}
			this.messageClass = com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.CLASS_TEXT;
			this.setText(@string);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "<init>(JMSStringResources,String)");
			}
		}

		// Returns the body encoded in characterSet and keeps that encoding as the cached bytes, so
		// the returned array is the field itself. Bytes already in the requested set are returned,
		// trimmed to start at offset 0. Bytes in another set are decoded and re-encoded, and a
		// text-only body is encoded. The method returns null when neither form is set.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public override byte[] _exportBody(int encoding, string characterSet)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_exportBody(int,String)", new object[]{global::java.lang.Integer.valueOf(encoding), characterSet});
			}
			try
			{
				if (this.messageBytes != null)
				{
					if (global::java.lang.String.instancehelper_equals(this.characterSet, characterSet))
					{
						// Example: a 10-byte array with dataStart 4 becomes a new 6-byte array
						// holding bytes 4 to 9, and dataStart becomes 0 so the cached state stays
						// consistent.
						if (this.dataStart != 0)
						{
							byte[] dest = new byte[this.messageBytes.Length - this.dataStart];
							global::System.Array.Copy(this.messageBytes, this.dataStart, dest, 0, this.messageBytes.Length - this.dataStart);
							this.messageBytes = dest;
							this.dataStart = 0;
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_exportBody(int,String)", this.messageBytes, 2);
							}
							return this.messageBytes;
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_exportBody(int,String)", this.messageBytes, 3);
						}
						return this.messageBytes;
					}
					else
					{
						// Decodes with the stored set first, then encodes with the requested one;
						// messageText is filled as a side effect, and the set and offset are
						// switched to describe the new bytes.
						this.messageText = global::java.lang.String.newhelper(this.messageBytes, this.dataStart, this.messageBytes.Length - this.dataStart, this.characterSet);
						this.messageBytes = global::java.lang.String.instancehelper_getBytes(this.messageText, characterSet);
						this.characterSet = characterSet;
						this.dataStart = 0;
					}
				}
				else
				{
					if (this.messageText == null)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_exportBody(int,String)", null, 1);
						}
						return null;
					}
					// Text-only body: the text is encoded and cached and messageText is kept, so
					// both forms are now held.
					this.messageBytes = global::java.lang.String.instancehelper_getBytes(this.messageText, characterSet);
					this.characterSet = characterSet;
					this.dataStart = 0;
				}
			}
			catch (global::java.io.UnsupportedEncodingException e)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_exportBody(int,String)", e);
				}
				// An unknown character-set name ends here as message 1008 with the requested set
				// as insert and the original exception linked.
				global::javax.jms.JMSException e0 = this.newJMSException(1008, characterSet);
				e0.setLinkedException(e);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_exportBody(int,String)", e0);
				}
				throw e0;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_exportBody(int,String)", this.messageBytes, 4);
			}
			return this.messageBytes;
		}

		// Keeps the received array by reference and discards any earlier text, so the next getText
		// decodes these bytes. Bad character sets surface only later, in getText or _exportBody.
		// The encoding argument is not stored.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public override void _importBody(byte[] wireformat, int dataStart, int encoding, string charSet)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_importBody(byte [ ],int,int,String)", new object[]{wireformat, global::java.lang.Integer.valueOf(dataStart), global::java.lang.Integer.valueOf(encoding), charSet});
			}
			this.messageBytes = wireformat;
			this.messageText = null;
			this.dataStart = dataStart;
			this.characterSet = charSet;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_importBody(byte [ ],int,int,String)");
			}
		}

		// Appends the base description and up to 100 characters of the body. It calls getText when
		// needed, so it can change the cached state. A decoding failure is appended as message
		// 1025, and the body then prints as <null> because messageText stays unset.
		public override string toString()
		{
			global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
			buffer.append(base.toString());
			buffer.append("\n");
			try
			{
				if (this.messageText == null)
				{
					this.getText();
				}
			}
			catch (global::javax.jms.JMSException x)
			{
				buffer.append(this.jmsStrings.getMessage(1025, x));
				buffer.append(">");
			}
			if (this.messageText == null)
			{
				buffer.append("<null>");
			}
			else if (this.messageText.Length > 100)
			{
				// Example: a 250-character body prints its first 100 characters, then message 1026
				// with 150 as insert.
				buffer.append(this.messageText.Substring(0, 100));
				buffer.append("\n" + this.jmsStrings.getMessage(1026, global::java.lang.Integer.valueOf(this.messageText.Length - 100)));
			}
			else
			{
				buffer.append(this.messageText);
			}
			return buffer.toString();
		}

		// Builds a 256-entry byte-to-char table. Values 0 to 160 map to the same code point, and
		// values 161 to 255 take specialCP entries in order, so 161 maps to specialCP[0] and 255
		// to specialCP[94].
		private char[] get1051codepage()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "get1051codepage()");
			}
			char[] cp = new char[256];
			char[] specialCP = new char[]{
				'À',
				'Â',
				'È',
				'Ê',
				'Ë',
				'Î',
				'Ï',
				'ˊ',
				'ˋ',
				'ˆ',
				'¨',
				'˜',
				'Ù',
				'Û',
				'₤',
				'¯',
				'Ý',
				'ý',
				'°',
				'Ç',
				'ç',
				'Ñ',
				'ñ',
				'¡',
				'¿',
				'¤',
				'£',
				'¥',
				'§',
				'ƒ',
				'¢',
				'â',
				'ê',
				'ô',
				'û',
				'á',
				'é',
				'ó',
				'ú',
				'à',
				'è',
				'ò',
				'ù',
				'ä',
				'ë',
				'ö',
				'ü',
				'Å',
				'î',
				'Ø',
				'Æ',
				'å',
				'í',
				'ø',
				'æ',
				'Ä',
				'ì',
				'Ö',
				'Ü',
				'É',
				'ï',
				'ß',
				'Ô',
				'Á',
				'Ã',
				'ã',
				'Ð',
				'ð',
				'Í',
				'Ì',
				'Ó',
				'Ò',
				'Õ',
				'õ',
				'Š',
				'š',
				'Ú',
				'Ÿ',
				'ÿ',
				'Þ',
				'þ',
				'·',
				'µ',
				'¶',
				'¾',
				'\u00AD',
				'¼',
				'½',
				'ª',
				'º',
				'«',
				'■',
				'»',
				'±',
				'\u001A'
			};
			for (int i = 0; i < 161; ++i)
			{
				cp[i] = (char)i;
			}
			for (int i = 161; i <= 255; ++i)
			{
				cp[i] = specialCP[i - 161];
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "get1051codepage()", cp);
			}
			return cp;
		}

		// Decodes every byte from dataStart to the end of the array through the table, producing
		// one char per byte.
		public virtual string unicodeFrom1051(byte[] messageBytes, int dataStart)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "unicodeFrom1051(byte [ ],int)", new object[]{messageBytes, global::java.lang.Integer.valueOf(dataStart)});
			}
			int length = messageBytes.Length - dataStart;
			char[] text = new char[length];
			if (this.HPCodepage == null)
			{
				this.HPCodepage = this.get1051codepage();
			}
			int messageTextpos = dataStart;
			for (int i = 0; i < length; ++i)
			{
				// Turns the byte into an index from 0 to 255: 0xE9 is -23 as sbyte, plus 256 gives
				// 233, and 233 % 256 is 233; 0x41 gives 65 + 256 = 321, and 321 % 256 is 65.
				int value = (sbyte)messageBytes[messageTextpos] + 256;
				int k = value % 256;
				text[i] = this.HPCodepage[k];
				messageTextpos++;
			}
			string str = new string(text);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "unicodeFrom1051(byte [ ],int)", str);
			}
			return str;
		}

		// Decodes the cached bytes on the first call and then drops them, so the text becomes the
		// only form; a later _exportBody re-encodes from the text.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual string getText()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "getText()");
			}
			try
			{
				if (this.messageText == null && this.messageBytes != null)
				{
					// The 1051 set is decoded through the built-in table instead of the Java
					// charset lookup, and the recorded set becomes UTF8.
					if (global::java.lang.String.instancehelper_equals(this.characterSet, "1051") || global::java.lang.String.instancehelper_equalsIgnoreCase(this.characterSet, "Cp1051"))
					{
						this.messageText = this.unicodeFrom1051(this.messageBytes, this.dataStart);
						this.characterSet = "UTF8";
					}
					else
					{
						this.messageText = global::java.lang.String.newhelper(this.messageBytes, this.dataStart, this.messageBytes.Length - this.dataStart, this.characterSet);
					}
					this.messageBytes = null;
				}
			}
			catch (global::java.io.UnsupportedEncodingException e)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "getText()", e);
				}
				// Unlike _exportBody, this builds the exception with newMessageFormatException;
				// the insert is the stored set of the bytes, not a requested one.
				global::javax.jms.JMSException e0 = this.newMessageFormatException(1008, characterSet);
				e0.setLinkedException(e);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "getText()", e0);
				}
				throw e0;
			}
			// Reconciles the body with isNullMessage and overwrites the cached text: a
			// null-flagged message that decoded to an empty string returns null, and a non-null
			// message with no body returns an empty string.
			if (this.isNullMessage == true && this.messageText != null && this.messageText.Length == 0)
			{
				this.messageText = null;
			}
			else if (!this.isNullMessage && this.messageText == null)
			{
				this.messageText = "";
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "getText()", this.messageText);
			}
			return this.messageText;
		}

		// Marks the body read-only; in this class setText is the method that checks the flag, and
		// clearBody clears it.
		internal override void _setBodyReadOnly()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_setBodyReadOnly()");
			}
			this.readOnly = true;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "_setBodyReadOnly()");
			}
		}

		// Makes the body writable again and empties both forms. isNullMessage is set, so getText
		// then returns null. characterSet and dataStart are left as they are but are not read
		// again until new bytes are imported.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public override void clearBody()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "clearBody()");
			}
			this.readOnly = false;
			this.messageText = null;
			this.messageBytes = null;
			this.isNullMessage = true;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "clearBody()");
			}
		}

		// Java deserialization hook that restores fields with defaultReadObject. When messageClass
		// equals CLASS_TEXT, it is replaced with the shared CLASS_TEXT constant instance.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
		private void readObject(global::java.io.ObjectInputStream @is)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "readObject(java.io.ObjectInputStream)", new object[]{@is});
			}
			@is.defaultReadObject();
			if (global::java.lang.String.instancehelper_equals(this.messageClass, com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.CLASS_TEXT))
			{
				this.messageClass = com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.CLASS_TEXT;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "readObject(java.io.ObjectInputStream)");
			}
		}

		// Explicit Map equality delegates to the java.lang.Object equals for this instance instead
		// of comparing map contents.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Map.equals(object obj)
		{
			return global::java.lang.Object.instancehelper_equals(this, obj);
		}

		// Hash code delegates to the java.lang.Object hashCode for this instance, consistent with
		// the equality above.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::java.util.Map.hashCode()
		{
			return global::java.lang.Object.instancehelper_hashCode(this);
		}

		// .NET serialization constructor; it passes the data to the base constructor and restores
		// nothing of its own.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected JMSTextMessage(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
			base(info, context)
		{
		}

		// Replaces the body with the given string and discards the cached bytes, so the next
		// export re-encodes it. A null argument flags the message as null, so getText returns
		// null. When the body is read-only it throws before changing any state.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setText(string messageText)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "setText(String)", new object[]{messageText});
			}
			if (this.readOnly == true)
			{
				global::javax.jms.JMSException e = this.newMessageNotWriteableException();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "setText(String)", e);
				}
				throw e;
			}
			if (messageText == null)
			{
				this.isNullMessage = true;
			}
			else
			{
				this.isNullMessage = false;
			}
			this.messageText = messageText;
			this.messageBytes = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSTextMessage", "setText(String)");
			}
		}
	}
}
