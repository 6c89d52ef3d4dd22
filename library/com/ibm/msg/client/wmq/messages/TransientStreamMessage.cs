/*
 * Holds a stream-style message body in memory as an ordered list of values, with a read cursor
 * into it. The write methods append one element each to the end of the list and leave the cursor
 * where it is, so values written after some reads can still be read later. readObject returns the
 * element at the cursor and advances it, reset and stepBack move it back, and clearBody empties
 * the list and rewinds the cursor. The three convert methods each create a message of another
 * kind, copy the JMS and property values through inherited helpers, then replay every stored
 * element in order through that message's writeObject.
 */
namespace com.ibm.msg.client.wmq.messages
{
	using System;
	using System.Diagnostics;
	
	using com.ibm.msg.client.commonservices.nls;
	using com.ibm.msg.client.commonservices.trace;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using com.ibm.msg.client.jms;
	using com.ibm.msg.client.provider;
	using com.ibm.msg.client.wmq.common.@internal.messages;
	using com.ibm.msg.client.wmq.v6.jms.@internal;
	using com.ibm.msg.client.wmq.v6.direct.@internal;
	
	using IKVM.Attributes;
	
	
	[Serializable]
	[ImplementsAttribute(new string[]{"com.ibm.msg.client.provider.ProviderStreamMessage"})]
	public class TransientStreamMessage:TransientMessage, ProviderStreamMessage
	{
		private new const long serialVersionUID = - 9203783229043607847L;
		public new const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/messages/TransientStreamMessage.java";
		
		// The body contents in write order, one element per write call: Java wrapper objects for
		// primitives, byte arrays, strings, or whatever writeObject was given, including null.
		private java.util.ArrayList stream;
		// Index of the element the next readObject returns. It starts at 0 and stays within 0 to
		// the list size, because readObject only advances it when it is below the size and
		// stepBack only lowers it when it is above 0.
		private int streamPos;
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public TransientStreamMessage():base()
		{
			this.stream = new java.util.ArrayList();
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "<init>()");
			}
			// Records in the inherited messageClass field that this body is a stream.
			this.messageClass = "jms_stream";
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "<init>()");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual System.Object readObject()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "readObject()");
			}
			// The end of the data is reached when the cursor equals the size. On an empty body,
			// size 0 and cursor 0 give an immediate exception built from key JMSWMQ0017, and the
			// cursor is left unchanged.
			if (this.streamPos >= this.stream.size())
			{
				javax.jms.JMSException je = (javax.jms.JMSException) (object) NLSServices.createException("JMSWMQ0017", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "readObject()", je);
				}
				throw je;
			}
			else
			{
				System.Object ret = null;
				// The stored reference itself is returned, so a byte array read here is the same
				// instance held in the list. Example: after writeInt(5) and writeString("a"),
				// reads give Integer 5, then "a", and a third read throws.
				ret = this.stream.get(this.streamPos);
				this.streamPos++;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "readObject()", ret);
				}
				return ret;
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  reset()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "reset()");
			}
			// Only the cursor is rewound; the contents stay, so the next readObject starts again
			// at the first element.
			this.streamPos = 0;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "reset()");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  stepBack()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "stepBack()");
			}
			// At position 0 this does nothing and raises no error. Example: after one read the
			// cursor goes from 1 to 0, and a second stepBack leaves it at 0.
			if (this.streamPos > 0)
			{
				this.streamPos--;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "stepBack()");
			}
		}
		
		// clearBody runs under the instance lock; the read and write methods in this class do not
		// take it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public override void  clearBody()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "clearBody()");
			}
			// Both the cursor and the list go back to their empty state together, so a later
			// readObject throws until something new is written.
			this.streamPos = 0;
			this.stream.clear();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "clearBody()");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeBoolean(bool value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeBoolean(boolean)", new object[]{java.lang.Boolean.valueOf(value)});
			}
			this.stream.add(java.lang.Boolean.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeBoolean(boolean)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeByte(byte value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeByte(byte)", new object[]{java.lang.Byte.valueOf(value)});
			}
			this.stream.add(java.lang.Byte.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeByte(byte)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeBytes(byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeBytes(byte [ ])", new object[]{value});
			}
			// The caller's array reference is stored, not a copy, so later changes to that array
			// show in reads and in any later conversion.
			this.stream.add(value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeBytes(byte [ ])");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeBytes(byte[] value, int offset, int length)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeBytes(byte [ ],int,int)", new object[]{value, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length)});
			}
			// Only the slice is kept, in a new array. Example: a 10-byte value with offset 2 and
			// length 3 stores a fresh 3-byte array holding value[2], value[3] and value[4]. An
			// out-of-range offset or length fails here, before anything is appended.
			byte[] tmpValue = new byte[length];
			java.lang.System.arraycopy(value, offset, tmpValue, 0, length);
			this.stream.add(tmpValue);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeBytes(byte [ ],int,int)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeChar(char value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeChar(char)", new object[]{java.lang.Character.valueOf(value)});
			}
			this.stream.add(java.lang.Character.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeChar(char)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeDouble(double value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeDouble(double)", new object[]{java.lang.Double.valueOf(value)});
			}
			// The value is boxed as a Java wrapper, like the other primitives, so the convert
			// methods hand the target writeObject the same wrapper types.
			this.stream.add(new java.lang.Double(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeDouble(double)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeFloat(float value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeFloat(float)", new object[]{java.lang.Float.valueOf(value)});
			}
			this.stream.add(new java.lang.Float(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeFloat(float)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeInt(int value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeInt(int)", new object[]{java.lang.Integer.valueOf(value)});
			}
			this.stream.add(java.lang.Integer.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeInt(int)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeLong(long value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeLong(long)", new object[]{java.lang.Long.valueOf(value)});
			}
			this.stream.add(java.lang.Long.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeLong(long)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeObject(System.Object value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeObject(Object)", new object[]{value});
			}
			// Nothing is checked here; the value is stored as given and only reaches another
			// writeObject when the message is converted.
			this.stream.add(value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeObject(Object)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeShort(short value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeShort(short)", new object[]{java.lang.Short.valueOf(value)});
			}
			this.stream.add(java.lang.Short.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeShort(short)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual void  writeString(System.String value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeString(String)", new object[]{value});
			}
			// A null string is stored as a null element, which readObject later returns as null.
			this.stream.add(value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "writeString(String)");
			}
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public virtual java.util.ArrayList getStreamData()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "getStreamData()", "getter", this.stream);
			}
			// Returns the live list, not a copy: adding to or clearing it changes this body
			// directly, and streamPos is not adjusted to match.
			return this.stream;
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public override ProviderMessage convertIntoWMQMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "convertIntoWMQMessage(ProviderSession)", new object[]{session});
			}
			// Built directly, without using the session argument; the session is only traced.
			ProviderMessage message = new WMQStreamMessage();
			// Header and property values are copied onto the new message before the body elements
			// are written.
			this.setJMSPropsOnProviderMessage(message);
			this.setPCPropertiesOnProviderMessage(message);
			// Every element from index 0 is replayed whatever streamPos is, so values already read
			// are included, and this message's cursor is not moved.
			for (int i = 0; i < this.stream.size(); i++)
			{
				((WMQStreamMessage) message).writeObject(this.stream.get(i));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "convertIntoWMQMessage(ProviderSession)", message);
			}
			return message;
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public override ProviderMessage convertIntoMQMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "convertIntoMQMessage(ProviderSession)", new object[]{session});
			}
			// The session must be an MQSession, or the cast fails before any message is created.
			ProviderStreamMessage message = ((MQSession) session).createStreamMessage();
			this.setJMSPropsOnProviderMessage(message);
			this.setPCPropertiesOnProviderMessage(message);
			// The body is copied element by element in stored order through the JMSStreamMessage
			// writeObject.
			for (int i = 0; i < this.stream.size(); i++)
			{
				((JMSStreamMessage) message).writeObject(this.stream.get(i));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "convertIntoMQMessage(ProviderSession)", message);
			}
			return message;
		}
		
		[ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		public override ProviderMessage convertIntoRTTMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "convertIntoRTTMessage(ProviderSession)", new object[]{session});
			}
			// The session must be a SessionImpl; the new message comes from its
			// createStreamMessage.
			ProviderStreamMessage message = ((SessionImpl) session).createStreamMessage();
			this.setJMSPropsOnProviderMessage(message);
			this.setPCPropertiesOnProviderMessage(message);
			// Each stored element is written through StreamMessageImpl.writeObject, in the same
			// order as the other two conversions.
			for (int i = 0; i < this.stream.size(); i++)
			{
				((StreamMessageImpl) message).writeObject(this.stream.get(i));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientStreamMessage", "convertIntoRTTMessage(ProviderSession)", message);
			}
			return message;
		}
		// Runs once when the type is first used and traces the sccsid string only if tracing is on
		// at that moment.
		static TransientStreamMessage()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.messages.TransientStreamMessage", "static", "SCCS id", sccsid);
			}
		}
	}
}
