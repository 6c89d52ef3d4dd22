/*
 * Turns an "mcd" folder string into a new session message of the class it names, and sets the
 * message's JMSType from its Type, Set and Fmt elements. It also holds helpers used by the message
 * code: hex text to bytes and back, builders for the exceptions it throws, a property lookup that
 * resolves internally held values, and coercion of stored property objects to boolean, byte, byte
 * array and char. The exception builders only create exceptions, and each caller throws the result
 * through ikvm.runtime.Util.mapException.
 */
using System;
using System.Runtime.Serialization;
using com.ibm.msg.client.wmq.v6.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public abstract partial class JMSMessage : java.lang.Object, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, ProviderMessage, ISerializable
	{
		/// <summary>
		/// Each concrete message subclass supplies its own way of making the body read-only.
		/// </summary>
		internal abstract void  _setBodyReadOnly();
		
		/// <summary>
		/// Walks the folder one element at a time, picks the message class from the Msd element,
		/// and remembers Type, Set and Fmt. A missing class, or one the code does not recognise,
		/// falls back to fbClass, which must be the text or the bytes class or the call fails with
		/// 1014. If the tokens run out before "/mcd", the tokenizer's own exception ends the parse.
		/// </summary>
		public static JMSMessage _parseMcdFolder(ProviderSession session, JMSStringResources jmsStrings, System.String s, System.String fbClass, bool forceBytesMessage)
		{
			int forceBytesMessage_ = forceBytesMessage ? 1 : 0;
			
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMcdFolder(ProviderSession,JMSStringResources,String,String,boolean)", new object[]{session, jmsStrings, s, fbClass, java.lang.Boolean.valueOf(forceBytesMessage_ != 0)});
			}
			
			JMSMessage msg = null;
			// With forceBytesMessage the message is a bytes message from the start, and the Msd
			// branch below is never taken, so the folder's class is ignored.
			if (forceBytesMessage_ == 1)
			{
				msg = (JMSMessage) ((MQSession) session).createBytesMessage();
			}
			
			System.String predefType = null;
			System.String type = null;
			System.String set = null;
			System.String fmt = null;
			// Set only by an xsi:nil attribute on msgbody, and applied to the message after the
			// loop.
			int isNull = 0;
			
			// Splitting on both angle brackets makes tag text (with its attributes) and element
			// content alternate as tokens. An empty element such as "<Type></Type>" gives no
			// content token, so its closing tag follows at once.
			StringTokenizer tokenizer = new StringTokenizer(s, "<>");
			
			System.String temp_string = tokenizer.nextToken();
			// The first token must be the folder's own root tag, or the folder is rejected with
			// 1012.
			if (!temp_string.Equals("mcd"))
			{
				javax.jms.JMSException jmsExc = new JMSNullMessage(jmsStrings).newMessageFormatException(1012);
				
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMcdFolder(ProviderSession,JMSStringResources,String,String,boolean)", jmsExc, 1);
				}
				throw ikvm.runtime.Util.mapException(jmsExc);
			}
			System.String tagToken = tokenizer.nextToken();
			
			do 
			{
				// StartsWith rather than Equals is used for tag tokens, so tags that carry
				// attributes, such as msgbody with xsi:nil, still match.
				if (tagToken.StartsWith("/mcd"))
					break;
				
				bool binaryInContents = false;
				int skipNext = 0;
				// For an element with content this is the content. For an empty or self-closing
				// element it is already the closing tag or the next tag, which the skipNext
				// handling below allows for.
				System.String next = tokenizer.nextToken();
				
				if (tagToken.StartsWith("msgbody"))
				{
					binaryInContents = true;
					
					// Both single and double quoting of the nil attribute mark the body as null.
					if (tagToken.IndexOf("xsi:nil=\"true\"") != - 1)
					{
						isNull = 1;
					}
					if (tagToken.IndexOf("xsi:nil='true'") != - 1)
					{
						isNull = 1;
					}
				}
				else if (tagToken.StartsWith("Msd") && forceBytesMessage_ == 0)
				{
					// The Msd content is compared with the class constants, and the matching
					// session factory method creates the message.
					if (next.Equals(CLASS_NONE))
					{
						msg = (JMSMessage) ((MQSession) session).createMessage();
					}
					else if (next.Equals(CLASS_TEXT))
					{
						msg = (JMSMessage) ((MQSession) session).createTextMessage();
						msg.isNullMessage = false;
					}
					else if (next.Equals(CLASS_BYTES))
					{
						msg = (JMSMessage) ((MQSession) session).createBytesMessage();
					}
					else if (next.Equals(CLASS_MAP))
					{
						msg = (JMSMessage) ((MQSession) session).createMapMessage();
					}
					else if (next.Equals(CLASS_STREAM))
					{
						msg = (JMSMessage) ((MQSession) session).createStreamMessage();
					}
					else if (next.Equals(CLASS_OBJECT))
					{
						msg = (JMSMessage) ((MQSession) session).createObjectMessage();
					}
					else
					{
						// An unknown domain name is kept for the JMSType URL built after the loop,
						// while fbClass picks the class, as it does when no Msd element appears.
						predefType = next;
						if (CLASS_TEXT.Equals(fbClass))
						{
							msg = (JMSMessage) ((MQSession) session).createTextMessage();
							msg.isNullMessage = false;
						}
						else if (CLASS_BYTES.Equals(fbClass))
						{
							msg = (JMSMessage) ((MQSession) session).createBytesMessage();
						}
						else
						{
							javax.jms.JMSException ex = new JMSNullMessage(jmsStrings).newMessageFormatException(1014);
							
							if (Trace.isOn)
							{
								Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMcdFolder(ProviderSession,JMSStringResources,String,String,boolean)", ex, 2);
							}
							throw ikvm.runtime.Util.mapException(ex);
						}
					}
				}
				else if (tagToken.StartsWith("Type"))
				{
					// "/Type" right after the tag means the element is empty, so the type is ""
					// and the next token is a tag and not a closing tag.
					if (next.Equals("/Type"))
					{
						type = "";
						skipNext = 1;
					}
					else
					{
						type = next;
					}
				}
				else if (tagToken.StartsWith("Set"))
				{
					if (next.Equals("/Set"))
					{
						set = "";
						skipNext = 1;
					}
					else
					{
						set = next;
					}
				}
				else if (tagToken.StartsWith("Fmt"))
				{
					if (next.Equals("/Fmt"))
					{
						fmt = "";
						skipNext = 1;
					}
					else
					{
						fmt = next;
					}
				}
				
				// endToken is meant to be the closing tag of the current element, or the next tag
				// when the element was empty.
				System.String endToken;
				if (binaryInContents)
				{
					// A self-closing msgbody has no content or closing tag, so the token read as
					// next is already the following tag.
					if (tagToken[tagToken.Length - 1] == '/')
					{
						skipNext = 1;
						endToken = next;
					}
					else if (next.Equals("/msgbody"))
					{
						skipNext = 1;
						endToken = tokenizer.nextToken();
					}
					else
					{
						// msgbody with content: next is the body text and this reads the closing
						// tag.
						endToken = tokenizer.nextToken();
					}
				}
				else
				{
					endToken = tokenizer.nextToken();
				}
				
				// When skipNext is set, endToken holds a tag and not a closing tag, so it is used
				// as the next tagToken without being checked.
				if (skipNext != 0)
				{
					// If endToken is a Type, Set or Fmt closing tag, the token just read in next
					// is stored as that element's value, and the tag after it is read.
					if (endToken.Equals("/Type") || endToken.Equals("/Set") || endToken.Equals("/Fmt"))
					{
						if (endToken.Equals("/Type"))
						{
							type = next;
						}
						else if (endToken.Equals("/Set"))
						{
							set = next;
						}
						else if (endToken.Equals("/Fmt"))
						{
							fmt = next;
						}
						
						tagToken = tokenizer.nextToken();
					}
					else
					{
						tagToken = endToken;
					}
				}
				else
				{
					// Any other element must be followed by a closing tag, shown by a leading '/',
					// or the folder is rejected with 1012. For example "<Set>a<b>" fails here on
					// "b".
					if (endToken[0] != '/')
					{
						javax.jms.JMSException ex = new JMSNullMessage(jmsStrings).newMessageFormatException(1012);
						
						if (Trace.isOn)
						{
							Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMcdFolder(ProviderSession,JMSStringResources,String,String,boolean)", ex, 3);
						}
						throw ikvm.runtime.Util.mapException(ex);
					}
					
					tagToken = tokenizer.nextToken();
				}
			}
			while (true);
			
			// A folder with no message class element falls back to fbClass, as an unknown
			// domain does.
			if (msg == null)
			{
				if (CLASS_TEXT.Equals(fbClass))
				{
					msg = (JMSMessage) ((MQSession) session).createTextMessage();
					msg.isNullMessage = false;
				}
				else if (CLASS_BYTES.Equals(fbClass))
				{
					msg = (JMSMessage) ((MQSession) session).createBytesMessage();
				}
				else
				{
					javax.jms.JMSException ex = new JMSNullMessage(jmsStrings).newMessageFormatException(1014);
					
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMcdFolder(ProviderSession,JMSStringResources,String,String,boolean)", ex, 4);
					}
					throw ikvm.runtime.Util.mapException(ex);
				}
			}
			
			if (predefType != null)
			{
				java.lang.StringBuffer urlBuffer = new java.lang.StringBuffer();
				urlBuffer.append("mcd://");
				urlBuffer.append(predefType);
				if (set != null)
				{
					urlBuffer.append('/');
					urlBuffer.append(set);
				}
				if (type != null)
				{
					if (set == null)
					{
						urlBuffer.append('/');
					}
					urlBuffer.append('/');
					urlBuffer.append(type);
				}
				if (fmt != null)
				{
					urlBuffer.append("?format=");
					urlBuffer.append(fmt);
				}
				msg.setJMSType(urlBuffer.toString());
			}
			else if (type != null)
			{
				// With a recognised class, only Type reaches JMSType, passed through
				// deformatElement as a 'string' element, whereas the URL above uses type
				// unchanged.
				msg.setJMSType((System.String) msg.deformatElement("'string'", type));
			}
			
			// This last assignment sets the flag from the nil markers alone, replacing any value
			// given when the message was created.
			msg.isNullMessage = isNull != 0;
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseMcdFolder(ProviderSession,JMSStringResources,String,String,boolean)", msg);
			}
			return msg;
		}
		
		
		/// <summary>
		/// Decodes pairs of hex digits starting at index off. For example "XX0aFF" with off 2 gives
		/// len 4, so two bytes: '0' and 'a' give 0 + 10 = 10, and 'F' and 'F' give 240 + 15 = 255.
		/// An empty remainder gives an empty array, and an odd length fails with 1006.
		/// </summary>
		internal virtual byte[] hexToBin(System.String value, int off)
		{
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "hexToBin(String,int)", new object[]{value, java.lang.Integer.valueOf(off)});
			}
			
			int len = value.Length - off;
			
			if (len == 0)
			{
				byte[] emptyBytes = new byte[0];
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "hexToBin(String,int)", emptyBytes, 1);
				}
				return emptyBytes;
			}
			
			if (len < 0 || len % 2 != 0)
			{
				javax.jms.JMSException ex = this.newJMSException(1006, value.Substring(off));
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "hexToBin(String,int)", ex, 1);
				}
				throw ikvm.runtime.Util.mapException(ex);
			}
			
			// Length is number of hex bytes
			len /= 2;
			
			byte[] bytes = new byte[len];
			for (int i = 0; i < len; i++)
			{
				
				// find hex char code for upper nibble
				
				int n = java.lang.Character.digit(value[2 * i + off], 16) << 4;
				// find hex char code for lower nibble
				int lower = java.lang.Character.digit(value[2 * i + off + 1], 16);
				
				// Character.digit returns -1 for a non-hex character, and -1 shifted left by 4 is
				// -16, so testing n < 0 also catches a bad upper digit.
				if (n < 0 || lower < 0)
				{
					javax.jms.JMSException ex = this.newJMSException(1006, value.Substring(off));
					
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "hexToBin(String,int)", ex, 2);
					}
					throw ikvm.runtime.Util.mapException(ex);
				}
				
				// convert
				bytes[i] = (byte) (sbyte) (n + lower);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "hexToBin(String,int)", bytes, 2);
			}
			return bytes;
		}
		
		/// <summary>
		/// Fills the error text with o as its insert and attaches the native key for the same code.
		/// The exception is returned, and the caller throws it.
		/// </summary>
		internal virtual javax.jms.JMSException newJMSException(int value, System.Object o)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newJMSException(int,Object)", new object[]{java.lang.Integer.valueOf(value), o});
			}
			
			System.String msg = jmsStrings.getErrorMessage(value, o);
			
			LinkedJMSInsertException ex = new LinkedJMSInsertException(this, msg, jmsStrings.getNativeKey(value));
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newJMSException(int,Object)", ex);
			}
			return ex;
		}
		
		/// <summary>
		/// Uses fixed error code 6 and takes no insert.
		/// </summary>
		internal virtual javax.jms.JMSException newMessageFormatException()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageFormatException()");
			}
			
			int value = 6;
			System.String msg = jmsStrings.getErrorMessage(value);
			
			LinkedMessageFormatException ex = new LinkedMessageFormatException(this, msg, jmsStrings.getNativeKey(value));
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageFormatException()", ex);
			}
			return ex;
		}
		
		/// <summary>
		/// Same as newJMSException but builds a message format exception, which the coercion
		/// helpers below use with 1017 and the class of the value.
		/// </summary>
		internal virtual javax.jms.JMSException newMessageFormatException(int value, System.Object o)
		{
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageFormatException(int,Object)", new object[]{java.lang.Integer.valueOf(value), o});
			}
			
			System.String msg = jmsStrings.getErrorMessage(value, o);
			
			LinkedMessageFormatInsertException ex = new LinkedMessageFormatInsertException(this, msg, jmsStrings.getNativeKey(value));
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageFormatException(int,Object)", ex);
			}
			return ex;
		}
		
		/// <summary>
		/// Appends two hex characters per byte from the BIN2HEX table and returns the sum of the
		/// unsigned byte values. For example a byte holding 200 appends BIN2HEX[12] then
		/// BIN2HEX[8], and the bytes {1, 255} return 256. The caller's StringBuffer is extended and
		/// is never cleared here.
		/// </summary>
		internal static int binToHex(byte[] bytes, int offset, int length, java.lang.StringBuffer sb)
		{
			
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "binToHex(byte [ ],int,int,StringBuffer)", new object[]{bytes, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length), sb});
			}
			
			int sum = 0;
			for (int i = offset; i < offset + length; i++)
			{
				// The signed view is -128 to 127, and adding 256 to negatives gives 0 to 255, so
				// each index stays in 0 to 15.
				int unsigned = (sbyte) bytes[i];
				if (unsigned < 0)
				{
					unsigned += 256;
				}
				sum += unsigned;
				sb.append(BIN2HEX[unsigned / 16]);
				sb.append(BIN2HEX[unsigned % 16]);
			}
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "binToHex(byte [ ],int,int,StringBuffer)", java.lang.Integer.valueOf(sum));
			}
			return sum;
		}
		
		/// <summary>
		/// Returns null for an absent name, as Map.get does. HELD_INTERNAL is a marker compared by
		/// reference, and it means the real value is kept outside the map and comes from
		/// getInternalPropForName.
		/// </summary>
		private System.Object _getProperty(System.String name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getProperty(String)", new object[]{name});
			}
			
			System.Object obj = properties.get(name);
			if (obj == HELD_INTERNAL)
			{
				obj = getInternalPropForName(name);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getProperty(String)", obj);
			}
			
			return obj;
		}
		
		/// <summary>
		/// Null reads as false. A String is parsed by Boolean.valueOf, so only "true" in any letter
		/// case gives true and every other string gives false. Any other type fails with 1017.
		/// </summary>
		internal virtual bool toBoolean(System.Object value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toBoolean(Object)", new object[]{value});
			}
			
			if (value == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toBoolean(Object)", java.lang.Boolean.valueOf(false), 1);
				}
				return false;
			}
			if (value is java.lang.Boolean)
			{
				int result = ((java.lang.Boolean) value).booleanValue() ? 1 : 0;
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toBoolean(Object)", java.lang.Boolean.valueOf(result != 0), 2);
				}
				return result != 0;
			}
			else if (value is System.String)
			{
				int result = java.lang.Boolean.valueOf((System.String) value).booleanValue() ? 1 : 0;
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toBoolean(Object)", java.lang.Boolean.valueOf(result != 0), 3);
				}
				return result != 0;
			}
			
			javax.jms.JMSException ex = this.newMessageFormatException(1017, ikvm.runtime.Util.getClassFromObject(value));
			
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toBoolean(Object)", ex);
			}
			throw ikvm.runtime.Util.mapException(ex);
		}
		
		/// <summary>
		/// A String is parsed as a decimal number from -128 to 127, and a value out of that range
		/// makes Byte.valueOf throw NumberFormatException. The signed result is returned as an
		/// unsigned byte, so "-1" gives 255.
		/// </summary>
		internal virtual byte toByte(System.Object value)
		{
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toByte(Object)", new object[]{value});
			}
			
			// Null can't be translated to byte so an exception is thrown.
			if (value == null)
			{
				java.lang.NumberFormatException nfe = new java.lang.NumberFormatException();
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toByte(Object)", nfe, 1);
				}
				throw ikvm.runtime.Util.mapException(nfe);
			}
			
			if (value is java.lang.Byte)
			{
				var temp_byte = (sbyte) ((java.lang.Byte) value).byteValue();
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toByte(Object)", java.lang.Byte.valueOf((byte) temp_byte), 1);
				}
				return (byte) temp_byte;
			}
			else if (value is System.String)
			{
				var temp_byte = (sbyte) java.lang.Byte.valueOf((System.String) value).byteValue();
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toByte(Object)", java.lang.Byte.valueOf((byte) temp_byte), 2);
				}
				return (byte) temp_byte;
			}
			
			javax.jms.JMSException ex = this.newMessageFormatException(1017, ikvm.runtime.Util.getClassFromObject(value));
			
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toByte(Object)", ex, 2);
			}
			throw ikvm.runtime.Util.mapException(ex);
		}
		
		/// <summary>
		/// A byte array is returned as the same reference and is not copied, so changes by the
		/// caller reach the stored property. Null stays null.
		/// </summary>
		internal virtual byte[] toBytes(System.Object value)
		{
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toBytes(Object)", new object[]{value});
			}
			
			if (value == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toBytes(Object)", value, 1);
				}
				return null;
			}
			if (value is byte[])
			{
				byte[] result = (byte[])value;
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toBytes(Object)", result, 2);
				}
				return result;
			}
			
			javax.jms.JMSException ex = this.newMessageFormatException(1017, ikvm.runtime.Util.getClassFromObject(value));
			
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toBytes(Object)", ex);
			}
			throw ikvm.runtime.Util.mapException(ex);
		}
		
		/// <summary>
		/// Only Character values convert. A one-letter String is not accepted and fails with 1017,
		/// as every other type does.
		/// </summary>
		internal virtual char toChar(System.Object value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toChar(Object)", new object[]{value});
			}
			
			// A null object is not translated to a character because zero is not 
			// a valid character value.
			if (value == null)
			{
				java.lang.NullPointerException npe = new java.lang.NullPointerException();
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toChar(Object)", npe, 1);
				}
				throw ikvm.runtime.Util.mapException(npe);
			}
			
			if (value is java.lang.Character)
			{
				var temp_char = ((java.lang.Character) value).charValue();
				
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toChar(Object)", java.lang.Character.valueOf(temp_char));
				}
				return temp_char;
			}
			
			javax.jms.JMSException ex = this.newMessageFormatException(1017, ikvm.runtime.Util.getClassFromObject(value));
			
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toChar(Object)", ex, 2);
			}
			throw ikvm.runtime.Util.mapException(ex);
		}
	}
}
