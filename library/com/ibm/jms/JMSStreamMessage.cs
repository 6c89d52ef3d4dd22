/*
 * Wraps a delegate stream message, forwarding each typed read, write and reset call to it with
 * entry and exit tracing, and adds custom Java serialization for the body. Serializing resets the
 * delegate, pulls every field in order and formats each as an "elt" element into one text, stored
 * as both dataWritten and streamBody. Deserializing builds a fresh delegate, splits the stored
 * text on '<' and '>' and lets readField rebuild each value, which writeObject(object) appends
 * again. formatElement, backReference and binToHex encode, and deformatElement, expandRefs and
 * hexToBin decode, so both sides must agree on type tags and escapes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using javax.jms;
namespace com.ibm.jms
{
	[Implements(new string[] {
		"javax.jms.StreamMessage"
	})]
	[Serializable()]
	public class JMSStreamMessage : com.ibm.jms.JMSMessage, javax.jms.StreamMessage
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/jms/JMSStreamMessage.java";
		// Fixed stream version identifier checked by Java serialization; changing it makes streams
		// written with the old value fail to load into this class.
		internal const long serialVersionUID = -3015681339377486635L;
		// Lowercase hexadecimal digits indexed by nibble value, filled in by the static
		// constructor; binToHex needs all sixteen entries present.
		private static char[] BIN2HEX;
		private const string STREAM_BODY_NAME = "stream";
		// Element name the serializing writeObject gives every stream field; readField never
		// checks the name, only the '/' markers and the attributes.
		private const string STREAM_ELT_NAME = "elt";
		// Declares the two serialized fields, dataWritten and streamBody, so the custom readObject
		// and writeObject can read and write them by name through GetField and PutField.
		private static java.io.ObjectStreamField[] serialPersistentFields;
		// Set by the static constructor to true when assertions are off for this class; the
		// parameterless constructor throws only when it is false.
		internal static bool assertionsDisabled;
		// Returned by readField for a nil element, so it is not taken for the end of the body.
		private static readonly object NIL_ELEMENT = new object();
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void dt()
		{
		}
		
		
		// Wraps an existing message; every public read and write method casts this delegate to
		// StreamMessage, so it must implement that interface.
		protected internal JMSStreamMessage(javax.jms.Message delegateMsg) : base(delegateMsg)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "<init>(Message)", new object[]
				{
					delegateMsg
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "<init>(Message)");
			}
		}
		
		
		// Parses one element from the tokenizer and returns its typed value. Returns NIL_ELEMENT
		// at a nil element. Returns null at a "/stream" token, on a malformed element or when
		// tokens run out, and that null ends the caller's loop.
		private object readField(java.util.StringTokenizer tokenizer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readField(StringTokenizer)", new object[]
				{
					tokenizer
				});
			}
			try
			{
				// The tokenizer splits on '<' and '>', so a token is either a tag body or the text
				// between tags. Example: "<elt dt='i4'>42</elt>" yields "elt dt='i4'", then "42",
				// then "/elt".
				string token = tokenizer.nextToken();
				if (token.Equals("/stream"))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readField(StringTokenizer)", null, 1);
					}
					return null;
				}
				bool emptyElement = false;
				// A tag token ending in '/' is a self-closing element such as "elt/", which has no
				// content token and no closing tag to consume.
				if (token[token.Length - 1] == '/')
				{
					emptyElement = true;
				}
				int nilIndex = token.IndexOf(" xsi:nil", StringComparison.Ordinal);
				if (nilIndex != -1)
				{
					// For a nil element that is not self-closing, the closing tag must come within
					// the next two tokens; one token in between is skipped, and anything else
					// makes the element malformed.
					if (!emptyElement)
					{
						string endTag = tokenizer.nextToken();
						if (endTag[0] != '/')
						{
							endTag = tokenizer.nextToken();
						}
						if (endTag[0] != '/')
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readField(StringTokenizer)", null, 2);
							}
							return null;
						}
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readField(StringTokenizer)", null, 3);
					}
					return NIL_ELEMENT;
				}
				// The type is everything after " dt=", still quoted, for example "'i4'". Without a
				// dt attribute the element is read as a plain string, which matches how
				// formatElement writes strings with no attribute.
				int typeIndex = token.IndexOf(" dt=", StringComparison.Ordinal);
				string type;
				if (typeIndex != -1)
				{
					type = token.Substring(typeIndex + 4);
				}
				else
				{
					type = "'string'";
				}
				object result;
				if (emptyElement)
				{
					result = this.deformatElement(type, "");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readField(StringTokenizer)", result, 4);
					}
					return result;
				}
				// The token after the opening tag is either the content or, for an element written
				// with empty content such as "<elt></elt>", the closing tag itself; in that case
				// the value is decoded from an empty string.
				string content = tokenizer.nextToken();
				if (content[0] == '/')
				{
					result = this.deformatElement(type, "");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readField(StringTokenizer)", result, 5);
					}
					return result;
				}
				// After the content the next token must be a closing tag. Otherwise the element is
				// malformed and the null returned here ends the caller's loop.
				string closingTag = tokenizer.nextToken();
				if (closingTag[0] != '/')
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readField(StringTokenizer)", null, 6);
					}
					return null;
				}
				result = this.deformatElement(type, content);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readField(StringTokenizer)", result, 7);
				}
				return result;
			}
			catch (java.util.NoSuchElementException ex)
			{
				// Running out of tokens, mid-element or at the end of the body, lands here. The
				// null returned is how a body without a "/stream" token ends.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSStreamMessage", "readField(StringTokenizer)", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readField(StringTokenizer)", null, 8);
				}
				return null;
			}
		}
		
		// Appends one value of any supported type to the delegate. readObject(ObjectInputStream)
		// also calls it to replay each decoded element, passing null for a nil element.
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeObject(object value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeObject(Object)", new object[]
				{
					value
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeObject(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeObject(Object)");
			}
		}
		
		// Forwards to the delegate; the serializing writeObject calls it first so that
		// getNextField starts from the first field of the body.
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void reset()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "reset()");
			}
			((javax.jms.StreamMessage)base.delegateMsg).reset();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "reset()");
			}
		}
		
		// Appends one value as <name ...>content</name>, where the dt attribute names the type:
		// i4, i2, i1, i8, r4, r8, bin.hex, boolean or char, and strings carry no attribute.
		// Example: Integer 42 gives "<elt dt='i4'>42</elt>" and Boolean true gives "<elt
		// dt='boolean'>1</elt>".
		private void formatElement(string name, object element, java.lang.StringBuffer buffer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "formatElement(String,Object,StringBuffer)", new object[]
				{
					name,
					element,
					buffer
				});
			}
			object value = element;
			bool written = false;
			buffer.append("<");
			buffer.append(name);
			if (value is string)
			{
				// Strings and chars go through backReference so their text contains no '<' or '>',
				// which readField would otherwise take as tag boundaries.
				buffer.append(">");
				this.backReference(buffer, (string)value);
				written = true;
			}
			else if (value is java.lang.Integer)
			{
				// Numeric values only get their tag here; their text is written by the shared
				// !written step below.
				buffer.append(" dt='i4'>");
			}
			else if (value is java.lang.Short)
			{
				buffer.append(" dt='i2'>");
			}
			else if (value is java.lang.Byte)
			{
				buffer.append(" dt='i1'>");
			}
			else if (value is java.lang.Long)
			{
				buffer.append(" dt='i8'>");
			}
			else if (value is java.lang.Float)
			{
				buffer.append(" dt='r4'>");
			}
			else if (value is java.lang.Double)
			{
				buffer.append(" dt='r8'>");
			}
			else if (value is byte[])
			{
				// Byte arrays become two lowercase hex digits per byte, so {0x1F, 0xA0} is written
				// as "1fa0".
				buffer.append(" dt='bin.hex'>");
				byte[] bytes = (byte[])value;
				this.binToHex(bytes, 0, bytes.Length, buffer);
				written = true;
			}
			else if (value is java.lang.Boolean)
			{
				buffer.append(" dt='boolean'>");
				// Booleans are replaced by "1" or "0", the only two texts deformatElement accepts
				// for this type.
				if (((java.lang.Boolean)value).booleanValue())
				{
					value = "1";
				}
				else
				{
					value = "0";
				}
			}
			else if (value is java.lang.Character)
			{
				buffer.append(" dt='char'>");
				this.backReference(buffer, ((java.lang.Character)value).toString());
				written = true;
			}
			else if (value == null)
			{
				// Null is written as a nil element with no content, which readObject restores as
				// null.
				buffer.append(" xsi:nil='true'>");
				buffer.append("</");
				buffer.append(name);
				buffer.append(">");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "formatElement(String,Object,StringBuffer)", 1);
				}
				return;
			}
			// Reached for numbers, booleans and any type not matched above. An unmatched type gets
			// no dt attribute, so it is read back as a string holding its ToString text.
			if (!written)
			{
				buffer.append(value.ToString());
			}
			buffer.append("</");
			buffer.append(name);
			buffer.append(">");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "formatElement(String,Object,StringBuffer)", 2);
			}
		}

		// Appends text with the five XML special characters replaced by named references, so '<'
		// becomes "&lt;" and "a&b" becomes "a&amp;b"; expandRefs reverses this. Any other
		// character that is not a high surrogate is copied unchanged.
		private void backReference(java.lang.StringBuffer buffer, string text)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "backReference(StringBuffer,String)", new object[]
				{
					buffer,
					text
				});
			}
			int index = 0;
			while (index < text.Length)
			{
				int ch = text[index];
				if (60 == ch)
				{
					buffer.append("&lt;");
				}
				else if (62 == ch)
				{
					buffer.append("&gt;");
				}
				else if (38 == ch)
				{
					buffer.append("&amp;");
				}
				else if (34 == ch)
				{
					buffer.append("&quot;");
				}
				else if (39 == ch)
				{
					buffer.append("&apos;");
				}
				else if (55296 <= ch && ch < 56320)
				{
					// A high surrogate (0xD800 to 0xDBFF) is taken to be followed by its low
					// surrogate, which is read from the next position.
					index++;
					int low = text[index];
					// Combines a UTF-16 surrogate pair into one code point and writes it as a
					// hexadecimal character reference. Example: U+1F600 arrives as 0xD83D 0xDE00;
					// (0x3D << 10) + 0x200 + 0x10000 = 0x1F600, written as "&#x1f600;". The extra
					// index++ above consumes the low surrogate.
					int codePoint = (ch - 55296 << 10) + low - 56320 + 65536;
					buffer.append("&#x");
					buffer.append(java.lang.Integer.toHexString(codePoint));
					buffer.append(";");
				}
				else
				{
					buffer.append((char)ch);
				}
				index++;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "backReference(StringBuffer,String)");
			}
		}
		
		// Writes each byte of bytes[offset, offset+length) as two hex digits, high nibble first.
		// Example: 167 gives 167/16 = 10, which is 'a', and 167%16 = 7, giving "a7". C# byte is
		// unsigned, so both indexes stay in 0..15. Returns the sum of the byte values, which is
		// traced on exit.
		private int binToHex(byte[] bytes, int offset, int length, java.lang.StringBuffer buffer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "binToHex(byte [ ],int,int,StringBuffer)", new object[]
				{
					bytes,
					java.lang.Integer.valueOf(offset),
					java.lang.Integer.valueOf(length),
					buffer
				});
			}
			int total = 0;
			for (int i = offset; i < offset + length; i++)
			{
				int value = bytes[i];
				total += value;
				buffer.append(com.ibm.jms.JMSStreamMessage.BIN2HEX[value / 16]);
				buffer.append(com.ibm.jms.JMSStreamMessage.BIN2HEX[value % 16]);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "binToHex(byte [ ],int,int,StringBuffer)", java.lang.Integer.valueOf(total));
			}
			return total;
		}
		
		// Turns element text back into a typed value using the quoted type from readField. Returns
		// null when the type is not quoted, when the type is unknown, or for a boolean other than
		// "1" or "0"; readField passes that null up, and it ends parsing.
		private object deformatElement(string type, string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", new object[]
				{
					type,
					value
				});
			}
			// Trace shows a value of up to 50 characters in full, and only the first 50 characters
			// of a longer one.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				if (value == null || value.Length <= 50)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "valcheck1", string.Concat(new string[]
					{
						"type is ",
						type,
						" value is ",
						value
					}));
				}
				else
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "valcheck2", string.Concat(new string[]
					{
						"type is ",
						type,
						" value starts ",
						value.Substring(0, 50)
					}));
				}
			}
			// The type must start with a single or double quote. The name runs up to the next
			// matching quote, so "'i4'" gives "i4", and anything after the closing quote is
			// ignored.
			char quote = type[0];
			if (quote != '\'' && quote != '"')
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", null, 1);
				}
				return null;
			}
			string typeName = type.Substring(1, type.IndexOf(quote, 1) - 1);
			if (typeName.Equals("string"))
			{
				if (value == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", null, 2);
					}
					return null;
				}
				string expanded = this.expandRefs(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", expanded, 3);
				}
				return expanded;
			}
			else
			{
				if (typeName.Equals("i4"))
				{
					// Each numeric type is parsed from the text by the constructor of the matching
					// Java wrapper type, mirroring the tags formatElement writes.
					java.lang.Integer intValue = new java.lang.Integer(value);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", intValue, 4);
					}
					return intValue;
				}
				if (typeName.Equals("i2"))
				{
					java.lang.Short shortValue = new java.lang.Short(value);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", shortValue, 5);
					}
					return shortValue;
				}
				if (typeName.Equals("i8"))
				{
					java.lang.Long longValue = new java.lang.Long(value);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", longValue, 6);
					}
					return longValue;
				}
				if (typeName.Equals("i1"))
				{
					java.lang.Byte byteValue = new java.lang.Byte(value);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", byteValue, 7);
					}
					return byteValue;
				}
				if (typeName.Equals("r4"))
				{
					java.lang.Float floatValue = new java.lang.Float(value);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", floatValue, 8);
					}
					return floatValue;
				}
				if (typeName.Equals("r8"))
				{
					java.lang.Double doubleValue = new java.lang.Double(value);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", doubleValue, 9);
					}
					return doubleValue;
				}
				if (typeName.Equals("bin.hex"))
				{
					// An empty hex string gives an empty array directly, the same result hexToBin
					// would return.
					if (value.Length == 0)
					{
						byte[] empty = new byte[0];
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", empty, 10);
						}
						return empty;
					}
					byte[] bytes = this.hexToBin(value, 0);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", bytes, 11);
					}
					return bytes;
				}
				else
				{
					if (typeName.Equals("boolean"))
					{
						java.lang.Boolean boolValue;
						if (value.Equals("1"))
						{
							boolValue = java.lang.Boolean.valueOf(true);
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", boolValue, 12);
							}
							return boolValue;
						}
						if (value.Equals("0"))
						{
							boolValue = java.lang.Boolean.valueOf(false);
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", boolValue, 13);
							}
							return boolValue;
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", null, 14);
						}
						return null;
					}
					else
					{
						if (typeName.Equals("char"))
						{
							// A char element keeps only the first character after its references
							// are expanded, so "&lt;" gives '<'.
							java.lang.Character charValue = java.lang.Character.valueOf(this.expandRefs(value)[0]);
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", charValue, 15);
							}
							return charValue;
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "deformatElement(String,String)", null, 16);
						}
						return null;
					}
				}
			}
		}
		
		// Reverses backReference for the five named references and hexadecimal character
		// references. An '&' followed by anything else makes the whole result null.
		private string expandRefs(string text)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "expandRefs(String)", new object[]
				{
					text
				});
			}
			// Empty text returns early; the loop below would also have produced an empty string.
			if (text.Length == 0)
			{
				string empty = "";
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "expandRefs(String)", empty, 1);
				}
				return empty;
			}
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				if ('&' == ch)
				{
					// The three-character check covers "lt;" and "gt;", while the longer names
					// need four or five characters after '&'. After a match i points at the ';',
					// and the loop's i++ moves past it. Example: "a&lt;b" gives "a<b".
					string reference = text.Substring(i + 1, 3);
					if (reference.Equals("lt;"))
					{
						stringBuffer.append('<');
						i += 3;
					}
					else if (reference.Equals("gt;"))
					{
						stringBuffer.append('>');
						i += 3;
					}
					else if (text.Substring(i + 1, 4).Equals("amp;"))
					{
						stringBuffer.append("&");
						i += 4;
					}
					else if (text.Substring(i + 1, 5).Equals("apos;"))
					{
						stringBuffer.append("'");
						i += 5;
					}
					else if (text.Substring(i + 1, 5).Equals("quot;"))
					{
						stringBuffer.append('"');
						i += 5;
					}
					else if (text[i + 1] == '#' && text[i + 2] == 'x')
					{
						// A hexadecimal reference runs to the next ';'. Its digits are parsed in
						// base 16 and toChars yields one char or a surrogate pair, so "&#x1f600;"
						// becomes 0xD83D 0xDE00. i is set to the ';' and the loop moves past it.
						int end = text.IndexOf(';', i);
						stringBuffer.append(java.lang.Character.toChars(java.lang.Integer.parseInt(text.Substring(i + 3, end - i - 3), 16)));
						i = end;
					}
					else
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "expandRefs(String)", null, 2);
						}
						return null;
					}
				}
				else
				{
					stringBuffer.append(ch);
				}
			}
			string result = stringBuffer.toString();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "expandRefs(String)", result, 3);
			}
			return result;
		}
		
		// Decodes pairs of hex digits of either case, starting at offset, into bytes; "a7" gives
		// (10 << 4) + 7 = 167. An empty range gives an empty array. An odd or negative length, or
		// any non-hex digit, gives null.
		private byte[] hexToBin(string hex, int offset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "hexToBin(String,int)", new object[]
				{
					hex,
					java.lang.Integer.valueOf(offset)
				});
			}
			int length = hex.Length - offset;
			if (length == 0)
			{
				byte[] empty = new byte[0];
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "hexToBin(String,int)", empty, 1);
				}
				return empty;
			}
			if (length < 0 || length % 2 != 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "hexToBin(String,int)", null, 2);
				}
				return null;
			}
			length /= 2;
			byte[] bytes = new byte[length];
			for (int i = 0; i < length; i++)
			{
				int high = java.lang.Character.digit(hex[2 * i + offset], 16) << 4;
				int low = java.lang.Character.digit(hex[2 * i + offset + 1], 16);
				// Character.digit returns -1 for a non-hex character; shifted left that is -16, so
				// the high < 0 test still catches a bad first digit.
				if (high < 0 || low < 0)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "hexToBin(String,int)", null, 3);
					}
					return null;
				}
				// high + low is at most 255, so the cast keeps the full value in the unsigned
				// byte.
				bytes[i] = (byte)(high + low);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "hexToBin(String,int)", bytes, 4);
			}
			return bytes;
		}
		
		// Throws AssertionError only when assertions are enabled for this class; with assertions
		// off, assertionsDisabled is true and construction proceeds.
		[Obsolete]
		public JMSStreamMessage()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "<init>()");
			}
			if (!com.ibm.jms.JMSStreamMessage.assertionsDisabled)
			{
				string message = "Do not call a message's default constructor, use javax.jms.Session methods instead";
				throw new java.lang.AssertionError(message);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "<init>()");
			}
		}
		
		// Each typed read below forwards to the delegate and returns its result unchanged. Any
		// type conversion or end-of-body handling belongs to the delegate.
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual bool readBoolean()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readBoolean()");
			}
			bool value = ((javax.jms.StreamMessage)base.delegateMsg).readBoolean();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readBoolean()", java.lang.Boolean.valueOf(value));
			}
			return value;
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual byte readByte()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readByte()");
			}
			byte value = ((javax.jms.StreamMessage)base.delegateMsg).readByte();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readByte()", java.lang.Byte.valueOf(value));
			}
			return value;
		}
		
		// Fills value from the delegate and returns the count the delegate reports.
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual int readBytes(byte[] value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readBytes(byte [ ])", new object[]
				{
					value
				});
			}
			int count = ((javax.jms.StreamMessage)base.delegateMsg).readBytes(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readBytes(byte [ ])", java.lang.Integer.valueOf(count));
			}
			return count;
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual char readChar()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readChar()");
			}
			char value = ((javax.jms.StreamMessage)base.delegateMsg).readChar();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readChar()", java.lang.Character.valueOf(value));
			}
			return value;
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual double readDouble()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readDouble()");
			}
			double value = ((javax.jms.StreamMessage)base.delegateMsg).readDouble();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readDouble()", java.lang.Double.valueOf(value));
			}
			return value;
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual float readFloat()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readFloat()");
			}
			float value = ((javax.jms.StreamMessage)base.delegateMsg).readFloat();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readFloat()", java.lang.Float.valueOf(value));
			}
			return value;
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual int readInt()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readInt()");
			}
			int value = ((javax.jms.StreamMessage)base.delegateMsg).readInt();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readInt()", java.lang.Integer.valueOf(value));
			}
			return value;
		}

		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual long readLong()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readLong()");
			}
			long value = ((javax.jms.StreamMessage)base.delegateMsg).readLong();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readLong()", java.lang.Long.valueOf(value));
			}
			return value;
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual object readObject()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readObject()");
			}
			object value = ((javax.jms.StreamMessage)base.delegateMsg).readObject();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readObject()", value);
			}
			return value;
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual short readShort()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readShort()");
			}
			short value = ((javax.jms.StreamMessage)base.delegateMsg).readShort();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readShort()", java.lang.Short.valueOf(value));
			}
			return value;
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual string readString()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readString()");
			}
			string value = ((javax.jms.StreamMessage)base.delegateMsg).readString();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readString()", value);
			}
			return value;
		}
		
		// Each typed write below forwards its value to the delegate unchanged, tracing the value
		// boxed as its Java wrapper type.
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeBoolean(bool value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeBoolean(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(value)
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeBoolean(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeBoolean(boolean)");
			}
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeByte(byte value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeByte(byte)", new object[]
				{
					java.lang.Byte.valueOf(value)
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeByte(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeByte(byte)");
			}
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeBytes(byte[] value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeBytes(byte [ ])", new object[]
				{
					value
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeBytes(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeBytes(byte [ ])");
			}
		}
		
		// Passes offset and length straight to the delegate, which decides which part of value is
		// written.
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeBytes(byte[] value, int offset, int length)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeBytes(byte [ ],int,int)", new object[]
				{
					value,
					java.lang.Integer.valueOf(offset),
					java.lang.Integer.valueOf(length)
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeBytes(value, offset, length);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeBytes(byte [ ],int,int)");
			}
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeChar(char value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeChar(char)", new object[]
				{
					java.lang.Character.valueOf(value)
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeChar(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeChar(char)");
			}
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeDouble(double value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeDouble(double)", new object[]
				{
					java.lang.Double.valueOf(value)
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeDouble(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeDouble(double)");
			}
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeFloat(float value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeFloat(float)", new object[]
				{
					java.lang.Float.valueOf(value)
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeFloat(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeFloat(float)");
			}
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeInt(int value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeInt(int)", new object[]
				{
					java.lang.Integer.valueOf(value)
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeInt(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeInt(int)");
			}
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeLong(long value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeLong(long)", new object[]
				{
					java.lang.Long.valueOf(value)
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeLong(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeLong(long)");
			}
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeShort(short value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeShort(short)", new object[]
				{
					java.lang.Short.valueOf(value)
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeShort(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeShort(short)");
			}
		}
		
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void writeString(string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeString(String)", new object[]
				{
					value
				});
			}
			((javax.jms.StreamMessage)base.delegateMsg).writeString(value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeString(String)");
			}
		}
		
		// Custom deserialization. It first replaces the delegate with a new stream message
		// implementation built around any delegate already present, then decodes the stored body
		// text into it. A JMSException from building the delegate is only traced, and the method
		// goes on with whatever delegate is set.
		[Throws(new string[] {
			"java.io.IOException",
			"java.lang.ClassNotFoundException"
		})]
		private void readObject(java.io.ObjectInputStream inputstream)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "readObject(java.io.ObjectInputStream)", new object[]
				{
					inputstream
				});
			}
			try
			{
				string from = "com.ibm.msg.client.wmq";
				javax.jms.Message message = null;
				if (base.delegateMsg != null)
				{
					message = base.delegateMsg;
				}
				// The new delegate must be in place before the decoding loop, because
				// writeObject(object) writes through delegateMsg.
				base.delegateMsg = new com.ibm.msg.client.jms.@internal.JmsStreamMessageImpl(from, message);
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSStreamMessage", "readObject(java.io.ObjectInputStream)", ex, 1);
				}
			}
			java.io.ObjectInputStream.GetField field = inputstream.readFields();
			try
			{
				string body = null;
				java.lang.StringBuffer stringBuffer = null;
				// Both fields are optional in the stream, and dataWritten wins over streamBody
				// when present and non-null. A body of "" gives no tokens, so the first readField
				// call ends the loop with no elements.
				if (!field.defaulted("streamBody"))
				{
					body = (string)field.get("streamBody", null);
				}
				if (!field.defaulted("dataWritten"))
				{
					stringBuffer = (java.lang.StringBuffer)field.get("dataWritten", null);
				}
				if (stringBuffer != null)
				{
					body = stringBuffer.toString();
				}
				if (body != null)
				{
					// The '<' and '>' delimiters are dropped, which turns the body into
					// alternating tag and content tokens for readField.
					java.util.StringTokenizer tokenizer = new java.util.StringTokenizer(body, "<>");
					bool more = true;
					// Each parsed element is appended to the new delegate in order, a nil element
					// as null. The first null from readField stops the loop, whether it comes from
					// running out of tokens, a malformed element or a value that fails to convert.
					while (more)
					{
						object element = this.readField(tokenizer);
						if (element == null)
						{
							more = false;
						}
						else if (element == NIL_ELEMENT)
						{
							this.writeObject((object)null);
						}
						else
						{
							this.writeObject(element);
						}
					}
				}
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSStreamMessage", "readObject(java.io.ObjectInputStream)", ex, 2);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "readObject(java.io.ObjectInputStream)");
			}
		}
		
		// Custom serialization. It rewinds the delegate, drains every field through getNextField,
		// writes each as an "elt" element, and then stores the text in both fields. The cast below
		// requires the delegate to be a JmsStreamMessageImpl.
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		private void writeObject(java.io.ObjectOutputStream outputstream)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSStreamMessage", "writeObject(java.io.ObjectOutputStream)", new object[]
				{
					outputstream
				});
			}
			java.io.ObjectOutputStream.PutField putField = outputstream.putFields();
			try
			{
				this.reset();
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
				string value = "";
				try
				{
					// This loop has no exit condition of its own. The MessageEOFException from
					// getNextField after the last field is the normal way out, and only that path
					// stores the fields.
					while (true)
					{
						object element = ((com.ibm.msg.client.jms.@internal.JmsStreamMessageImpl)base.delegateMsg).getNextField("writeObject");
						this.formatElement(STREAM_ELT_NAME, element, stringBuffer);
					}
				}
				catch (MessageEOFException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSStreamMessage", "writeObject(java.io.ObjectOutputStream)", ex, 1);
					}
					if (stringBuffer.length() > 0)
					{
						value = stringBuffer.toString();
					}
					// Both fields get the same text: dataWritten as a buffer, and streamBody as a
					// string that is "" when the body had no fields.
					putField.put("dataWritten", stringBuffer);
					putField.put("streamBody", value);
				}
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSStreamMessage", "writeObject(java.io.ObjectOutputStream)", ex, 2);
				}
			}
			// Runs even when a JMSException skipped the puts; readObject then finds no body text
			// in either field.
			outputstream.writeFields();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSStreamMessage", "writeObject(java.io.ObjectOutputStream)");
			}
		}
		
		// Sets the class-wide state in order: the assertion status, a trace of sccsid, the hex
		// digit table and the serialized field list.
		static JMSStreamMessage()
		{
			com.ibm.jms.JMSMessage.dn();
			com.ibm.jms.JMSStreamMessage.assertionsDisabled = !ikvm.@internal.ClassLiteral<com.ibm.jms.JMSStreamMessage>.Value.desiredAssertionStatus();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.jms.JMSStreamMessage", "static", "SCCS id", com.ibm.jms.JMSStreamMessage.sccsid);
			}
			com.ibm.jms.JMSStreamMessage.BIN2HEX = new char[]
			{
				'0',
				'1',
				'2',
				'3',
				'4',
				'5',
				'6',
				'7',
				'8',
				'9',
				'a',
				'b',
				'c',
				'd',
				'e',
				'f'
			};
			// Field names and types here must match the names used through readFields and
			// putFields in the two serialization methods.
			com.ibm.jms.JMSStreamMessage.serialPersistentFields = new java.io.ObjectStreamField[]
			{
				new java.io.ObjectStreamField("dataWritten", ikvm.@internal.ClassLiteral<java.lang.StringBuffer>.Value),
				new java.io.ObjectStreamField("streamBody", ikvm.@internal.ClassLiteral<java.lang.String>.Value)
			};
		}
		
		// Passes the serialization data to the base constructor only; no delegate is set up in
		// this constructor.
		[HideFromJava]
		protected JMSStreamMessage(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
