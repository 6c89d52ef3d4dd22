/*
 * Keeps a stream message as an ordered list of values with a read cursor. The write methods append
 * boxed values, readObject returns them one at a time from position, and reset, stepBack and
 * _setBodyReadOnly move the cursor. _exportBody turns the list into stream markup in a given
 * character set. _importBody parses that markup back, replacing the list and rewinding the cursor.
 * clearBody empties both, and getStreamData hands out the live list, so changes made through it
 * affect reading and export.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// A JMS stream message (class jms_stream): the values are kept in the order written and
	/// travel as &lt;stream&gt;&lt;elt dt='i4'&gt;5&lt;/elt&gt;...&lt;/stream&gt;, each element
	/// in the form JMSMessage.formatElement writes and deformatElement reads.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.msg.client.provider.ProviderStreamMessage" })]
	[global::System.Serializable]
	public class JMSStreamMessage : global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage, global::com.ibm.msg.client.provider.ProviderStreamMessage, global::java.util.Map
	{
		// Holds whatever writeObject or deformatElement supplied, in order, including null
		// elements.
		private global::java.util.ArrayList streamData;

		// Index of the element readObject returns next.
		private int position;

		public JMSStreamMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSStringResources jmsStrings) :
			base()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSStreamMessage", "<init>(JMSStringResources)", new object[] { jmsStrings });
			}
			this.messageClass = com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.CLASS_STREAM;
			this.jmsStrings = jmsStrings;
			this.streamData = new global::java.util.ArrayList();
			this.position = 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSStreamMessage", "<init>(JMSStringResources)");
			}
		}

		// Rewinds so the next readObject returns the first element again; the list itself is
		// untouched.
		public virtual void reset()
		{
			this.position = 0;
		}

		public virtual void stepBack()
		{
			// Never moves below zero, so stepping back at the start does nothing.
			if (this.position > 0)
			{
				this.position--;
			}
		}

		// The end of the body is MessageEOFException.
		public virtual object readObject()
		{
			if (this.position >= this.streamData.size())
			{
				global::javax.jms.JMSException ex = this.newMessageEOFException();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSStreamMessage", "readObject()", ex);
				}
				throw ex;
			}
			// Returns the current element and then advances. With three elements, calls at
			// positions 0, 1 and 2 succeed and the fourth call throws.
			return this.streamData.get(this.position++);
		}

		public virtual global::java.util.ArrayList getStreamData()
		{
			// Returns the live list, not a copy.
			return this.streamData;
		}

		public virtual void writeObject(object obj)
		{
			// Appends at the end regardless of the cursor and with no type check, so a null
			// becomes a null element.
			this.streamData.add(obj);
		}

		public virtual void writeBoolean(bool b)
		{
			this.writeObject(global::java.lang.Boolean.valueOf(b));
		}

		public virtual void writeByte(byte b)
		{
			this.writeObject(global::java.lang.Byte.valueOf(b));
		}

		public virtual void writeShort(short s)
		{
			this.writeObject(global::java.lang.Short.valueOf(s));
		}

		public virtual void writeChar(char ch)
		{
			this.writeObject(global::java.lang.Character.valueOf(ch));
		}

		public virtual void writeInt(int i)
		{
			this.writeObject(global::java.lang.Integer.valueOf(i));
		}

		public virtual void writeLong(long l)
		{
			this.writeObject(global::java.lang.Long.valueOf(l));
		}

		public virtual void writeFloat(float f)
		{
			this.writeObject(global::java.lang.Float.valueOf(f));
		}

		public virtual void writeDouble(double d)
		{
			this.writeObject(global::java.lang.Double.valueOf(d));
		}

		public virtual void writeString(string str)
		{
			this.writeObject(str);
		}

		// The element keeps its own copy, so later changes to the caller's array do not show.
		public virtual void writeBytes(byte[] barr)
		{
			this.writeBytes(barr, 0, barr.Length);
		}

		public virtual void writeBytes(byte[] barr, int offset, int length)
		{
			// Example: offset 2 and length 3 on a 10-byte array copies bytes 2 to 4. Out-of-range
			// arguments make Array.Copy throw before anything is added.
			byte[] copy = new byte[length];
			global::System.Array.Copy(barr, offset, copy, 0, length);
			this.writeObject(copy);
		}

		public override void clearBody()
		{
			// Resets the cursor too, so reading after new writes starts at the first element.
			this.streamData.clear();
			this.position = 0;
		}

		internal override void _setBodyReadOnly()
		{
			// Rewinds the cursor so reading starts at the first element; the list is left as it
			// is.
			this.position = 0;
		}

		public override byte[] _exportBody(int encoding, string characterSet)
		{
			// Builds the whole markup in one buffer, and 100 is only its starting capacity.
			global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer(100);
			buffer.append("<stream>");
			for (int i = 0; i < this.streamData.size(); i++)
			{
				// The shared base formatter writes each element with the elt tag, in list order.
				this.formatElement("elt", this.streamData.get(i), buffer);
			}
			buffer.append("</stream>");
			try
			{
				// The character set decides the bytes, and the encoding argument is not used.
				return global::java.lang.String.instancehelper_getBytes(buffer.toString(), characterSet);
			}
			catch (global::java.io.UnsupportedEncodingException ex)
			{
				// An unknown character set becomes JMSException 1008 naming that set, with the
				// cause linked.
				global::javax.jms.JMSException jmse = this.newJMSException(1008, characterSet);
				jmse.setLinkedException(ex);
				throw jmse;
			}
		}

		// Reads the form _exportBody writes: "stream", then per element its tag ("elt dt='i4'",
		// "elt" for a string, "elt xsi:nil='true'" for null, or a self-closing "elt/"), its value
		// and "/elt", and last "/stream". Format errors are MessageFormatException 1009.
		public override void _importBody(byte[] wireformat, int dataStart, int encoding, string charSet)
		{
			// Clears first so an import replaces the body rather than appending to it. If parsing
			// fails, the elements read so far stay in the list.
			this.streamData.clear();
			this.position = 0;
			try
			{
				string body = global::java.lang.String.newhelper(wireformat, dataStart, wireformat.Length - dataStart, charSet);
				global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMapMessage.Tokenizer tokens = new global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMapMessage.Tokenizer(body, null);
				// The first token must be exactly stream; anything else rejects the body.
				if (!"stream".Equals(global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMapMessage.Tokenizer.nextTokenOf(tokens)))
				{
					throw this.newMessageFormatException(1009);
				}
				string tag = global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMapMessage.Tokenizer.nextTokenOf(tokens);
				while (!"/stream".Equals(tag))
				{
					// A tag ending in a slash has no value and no closing tag, so the slash is
					// stripped and no further token is read for it.
					bool selfClosing = tag.EndsWith("/");
					if (selfClosing)
					{
						tag = tag.Substring(0, tag.Length - 1);
					}
					// A nil tag adds a null element, and its closing tag is consumed only when the
					// tag is not self-closing.
					if (tag.IndexOf(" xsi:nil") != -1)
					{
						this.streamData.add(null);
						if (!selfClosing)
						{
							string close = global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMapMessage.Tokenizer.nextTokenOf(tokens);
							if (close[0] != '/')
							{
								throw this.newMessageFormatException(1009);
							}
						}
					}
					else
					{
						int typeStart = tag.IndexOf(" dt=");
						// For elt dt='i4' the index is 3 and the type is 'i4' with its quotes. A
						// tag with no dt gets 'string' in the same quoted form.
						string type = (typeStart != -1) ? tag.Substring(typeStart + 4) : "'string'";
						if (selfClosing)
						{
							this.streamData.add(this.deformatElement(type, ""));
						}
						else
						{
							string value = global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMapMessage.Tokenizer.nextTokenOf(tokens);
							// When nothing lies between the tags, the next token is already /elt,
							// which closes the element. An empty value is stored and no closing
							// token is read.
							if ("/elt".Equals(value))
							{
								this.streamData.add(this.deformatElement(type, ""));
							}
							else
							{
								this.streamData.add(this.deformatElement(type, value));
								string close = global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMapMessage.Tokenizer.nextTokenOf(tokens);
								// Only the first character is checked, so any closing tag is
								// accepted here.
								if (close[0] != '/')
								{
									throw this.newMessageFormatException(1009);
								}
							}
						}
					}
					// Loops until /stream, and tokens after it are not read.
					tag = global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMapMessage.Tokenizer.nextTokenOf(tokens);
				}
			}
			catch (global::java.io.UnsupportedEncodingException ex)
			{
				global::javax.jms.JMSException jmse = this.newJMSException(1008, charSet);
				jmse.setLinkedException(ex);
				throw jmse;
			}
			catch (global::javax.jms.JMSException)
			{
				// JMS exceptions raised above, such as 1009, pass through unchanged instead of
				// being wrapped again.
				throw;
			}
			catch (global::java.lang.Exception ex)
			{
				// Any other failure while parsing becomes 1009 with the cause linked.
				global::javax.jms.JMSException jmse = this.newMessageFormatException(1009);
				jmse.setLinkedException(ex);
				throw jmse;
			}
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Map.equals(object obj)
		{
			// Equality and hashing through Map use object identity, not the list contents.
			return global::java.lang.Object.instancehelper_equals(this, obj);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::java.util.Map.hashCode()
		{
			return global::java.lang.Object.instancehelper_hashCode(this);
		}

		// Only the base serialization constructor runs, and this body sets no fields.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected JMSStreamMessage(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
			base(info, context)
		{
		}
	}
}
