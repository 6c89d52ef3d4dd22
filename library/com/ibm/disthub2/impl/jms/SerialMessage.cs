/*
 * Captures a message's state in serializable fields and, on deserialization, rebuilds an
 * equivalent message in place of this holder. The constructor copies header values, read-only
 * flags and a body chosen by a type code taken from the MessageImpl. After the runtime's
 * serialization helper refills the fields, GetRealObject calls readResolve, which builds a new
 * message through MessageImpl.construct and writes the saved state back. streamOffset lets a
 * partly read or written body resume at the same position.
 */
namespace com.ibm.disthub2.impl.jms
{
	using global::System;
	
	[global::System.Serializable]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "java.io.Serializable"})]
	public sealed class SerialMessage : global::java.lang.Object, java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable, global::System.Runtime.Serialization.IObjectReference
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		// Type code that picks the body branch in both the constructor and readResolve; a code
		// outside 2 to 6 leaves body null and restores no body.
		private int msgType;
		private java.io.Serializable body;
		private global::java.util.Dictionary properties;
		private string correlationID;
		private string messageID;
		private int priority;
		private long timestamp;
		private string typeField;
		private string replyTopic;
		private string topic;
		private bool readOnly;
		private bool propertiesReadOnly;
		private long expiration;
		private bool redelivered;
		private bool persistent;
		// For bytes messages, the count of bytes written (writable) or already read (read-only);
		// for stream messages, the saved lastField value.
		private int streamOffset;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SerialMessage(com.ibm.disthub2.impl.jms.MessageImpl mi)
		{
			// A BytesMessageImpl is stored as code 3 whatever getMessageType reports, so that
			// readResolve's cast to BytesMessageImpl matches.
			if (mi is com.ibm.disthub2.impl.jms.BytesMessageImpl)
			{
				msgType = 3;
			}
			else
			{
				msgType = mi.getMessageType();
			}
			// The flags are copied before the switch because saveBytesMessageState branches on
			// readOnly.
			readOnly = mi.readOnly;
			propertiesReadOnly = mi.propertiesReadOnly;
			switch (msgType)
			{
				case 3:
				{
					saveBytesMessageState((com.ibm.disthub2.impl.jms.BytesMessageImpl)mi);
					break;
				}
				case 4:
				{
					object obj = mi.getTextBody();
					body = java.io.Serializable.Cast(obj);
					break;
				}

				case 2:
				{
					object obj3 = mi.getObjectRaw();
					body = java.io.Serializable.Cast(obj3);
					break;
				}

				case 5:
				{
					object obj4 = mi.getFields();
					body = java.io.Serializable.Cast(obj4);
					streamOffset = ((com.ibm.disthub2.impl.jms.StreamMessageImpl)mi).lastField;
					break;
				}

				case 6:
				{
					object namedFields = mi.getNamedFields();
					body = java.io.Serializable.Cast(namedFields);
					break;
				}
			}
			properties = mi.getProperties();
			correlationID = mi.getCorrelationID();
			messageID = mi.messageId;
			// With no stored id, the value of getMessageID is prefixed, so "abc" becomes "ID:abc".
			if (messageID == null)
			{
				messageID = new global::java.lang.StringBuffer().append("ID:").append(mi.getMessageID()).toString();
			}
			priority = mi.getPriority();
			timestamp = mi.getTimestamp();
			typeField = mi.getJMSTypeField();
			replyTopic = mi.getReplyString();
			topic = mi.getTopicString();
			expiration = mi.expiration;
			redelivered = mi.redelivered;
			persistent = mi.getPersistent();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void saveBytesMessageState(com.ibm.disthub2.impl.jms.BytesMessageImpl bmi)
		{
			if (!readOnly)
			{
				// A writable message keeps everything written so far, and the offset equals its
				// length, e.g. 10 bytes written gives 10.
				byte[] bytes = bmi.baos.toByteArray();
				body = java.io.Serializable.Cast(bytes);
				streamOffset = bytes.Length;
			}
			else if (bmi.bais == null)
			{
				// Read-only with no input stream means reading has not started, so the whole body
				// is saved at offset 0.
				object bytesBody = bmi.getBytesBody();
				body = java.io.Serializable.Cast(bytesBody);
				streamOffset = 0;
			}
			else
			{
				object current = bmi.body;
				body = java.io.Serializable.Cast(current);
				// Bytes already consumed: a 20-byte body with 8 still available gives 12.
				streamOffset = bmi.body.Length - bmi.bais.available();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		private void restoreBytesMessageState(com.ibm.disthub2.impl.jms.BytesMessageImpl bmi)
		{
			// A writable message gets a fresh output stream refilled with the first streamOffset
			// bytes, so later writes append after them.
			byte[] bytes = (byte[])body.ToObject();
			if (!readOnly)
			{
				bmi.baos = new java.io.ByteArrayOutputStream();
				bmi.dos = new java.io.DataOutputStream(bmi.baos);
				bmi.dos.write(bytes, 0, streamOffset);
			}
			else
			{
				bmi.setBytesBody(bytes);
				// At offset 0 only the body is set; otherwise a new input stream skips the
				// consumed bytes, e.g. 12, so the next read starts at byte 12.
				if (streamOffset > 0)
				{
					bmi.body = bytes;
					bmi.bais = new java.io.ByteArrayInputStream(bytes);
					bmi.dis = new java.io.DataInputStream(bmi.bais);
					bmi.dis.skipBytes(streamOffset);
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.ObjectStreamException" })]
		public object readResolve()
		{
			// Each case below casts this result to a subclass, so construct must return the
			// matching type for the code; the flags are set before the body is restored.
			com.ibm.disthub2.impl.jms.MessageImpl mi = com.ibm.disthub2.impl.jms.MessageImpl.construct(msgType);
			mi.readOnly = readOnly;
			mi.propertiesReadOnly = propertiesReadOnly;
			switch (msgType)
			{
				case 3:
				{
					try
					{
						restoreBytesMessageState((com.ibm.disthub2.impl.jms.BytesMessageImpl)mi);
					}
					catch (java.io.IOException e)
					{
						// The IOException is rethrown as NotSerializableException, since
						// readResolve declares only ObjectStreamException.
						throw new java.io.NotSerializableException(e.getMessage());
					}
					break;
				}
				case 4:
				{
					mi.setTextBody((string)body.ToObject());
					break;
				}

				case 2:
				{
					mi.setObjectRaw((byte[])body.ToObject());
					break;
				}

				case 5:
				{
					mi.setFields((global::java.util.Vector)body.ToObject());
					com.ibm.disthub2.impl.jms.StreamMessageImpl smi = (com.ibm.disthub2.impl.jms.StreamMessageImpl)mi;
					smi.fields = (global::java.util.Vector)body.ToObject();
					// Restores the stream message's saved position.
					smi.lastField = streamOffset;
					break;
				}

				case 6:
				{
					mi.setNamedFields((global::java.util.Dictionary)body.ToObject());
					com.ibm.disthub2.impl.jms.MapMessageImpl mmi = (com.ibm.disthub2.impl.jms.MapMessageImpl)mi;
					mmi.fields = (global::java.util.Dictionary)body.ToObject();
					break;
				}
			}
			// The properties go through the setter and are also assigned to props directly.
			mi.setProperties(properties);
			mi.props = properties;
			mi.setCorrelationID(correlationID);
			mi.messageId = messageID;
			mi.setPriority(priority);
			mi.setTimestamp(timestamp);
			mi.setJMSTypeField(typeField);
			mi.setReplyString(replyTopic);
			// The topic is set only when non-null, while the reply topic is passed on even when
			// null.
			if (topic != null)
			{
				mi.setTopicString(topic);
			}
			mi.expiration = expiration;
			mi.redelivered = redelivered;
			mi.setPersistent(persistent);
			return mi;
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator java.io.Serializable(SerialMessage message)
		{
			return java.io.Serializable.Cast(message);
		}
		
		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Writes the fields through the runtime's Java-style serialization helper; the
			// protected constructor below reads them back.
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}
		
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			this.GetObjectData(info, context);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected SerialMessage(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
		
		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJavaAttribute]
		object global::System.Runtime.Serialization.IObjectReference.GetRealObject(global::System.Runtime.Serialization.StreamingContext context)
		{
			// Hands the deserializer the rebuilt MessageImpl instead of this holder.
			return readResolve();
		}
	}
}
