/*
 * Holds an object message body as the bytes of Java object serialization. setObject serializes
 * into messageBytes and getObject builds a fresh object from them, while setSerializedObject,
 * _importBody and clearBody replace the bytes directly. _exportBody hands that same array to the
 * wire. isNullMessage follows messageBytes and is true whenever the body is null. readOnly is
 * raised by _setBodyReadOnly and dropped by clearBody, and setObject is the only method here that
 * checks it.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	// Object message of the v6 provider: the body is the Java-serialized form of the object,
	// kept as bytes (set by setObject/setSerializedObject or read from the wire by _importBody).
	[global::System.Serializable]
	public class JMSObjectMessage : global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage, global::com.ibm.msg.client.provider.ProviderObjectMessage
	{
		/// <summary>
		/// Null stands for an empty body, and each method that sets it keeps isNullMessage in step.
		/// </summary>
		internal byte[] messageBytes;

		/// <summary>
		/// While set, setObject throws the exception from newMessageNotWriteableException instead
		/// of replacing the body.
		/// </summary>
		internal bool readOnly;

		public JMSObjectMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSStringResources jmsStrings) :
			base()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSObjectMessage", "<init>(JMSStringResources)", new object[]{jmsStrings});
			}
			this.messageClass = com.ibm.msg.client.wmq.v6.jms.@internal.JMSMessage.CLASS_OBJECT;
			this.jmsStrings = jmsStrings;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSObjectMessage", "<init>(JMSStringResources)");
			}
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public JMSObjectMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSStringResources jmsStrings, global::java.io.Serializable @object) :
			this(jmsStrings)
		{
			// Serializes at once, so a serialization failure surfaces from this constructor as a
			// JMSException.
			this.setObject(@object);
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setObject(global::java.io.Serializable @object)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSObjectMessage", "setObject(Serializable)", new object[]{@object.ToObject()});
			}
			if (this.readOnly)
			{
				global::javax.jms.JMSException e = this.newMessageNotWriteableException();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSObjectMessage", "setObject(Serializable)", e);
				}
				throw e;
			}
			// A wrapper whose object is null clears the body instead of serializing a null
			// reference.
			if (@object.ToObject() == null)
			{
				this.messageBytes = null;
				this.isNullMessage = true;
			}
			else
			{
				try
				{
					// Serializes into memory; the flush before toByteArray pushes out any bytes
					// ObjectOutputStream still buffers, which the array would otherwise lack.
					global::java.io.ByteArrayOutputStream bytes = new global::java.io.ByteArrayOutputStream();
					global::java.io.ObjectOutputStream objectOut = new global::java.io.ObjectOutputStream(bytes);
					objectOut.writeObject(@object.ToObject());
					objectOut.flush();
					this.messageBytes = bytes.toByteArray();
					this.isNullMessage = false;
				}
				catch (global::java.io.IOException e)
				{
					// The IOException is thrown as a JMSException with the cause linked, and
					// messageBytes keeps its earlier value because it is assigned only after the
					// write succeeds.
					throw linked(e, "setObject(Serializable)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSObjectMessage", "setObject(Serializable)");
			}
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual global::java.io.Serializable getObject()
		{
			object result = null;
			// With no body the result stays null and no stream is opened.
			if (this.messageBytes != null)
			{
				try
				{
					// Each call builds a new object from the bytes, so changes to a returned
					// object do not reach the message.
					global::java.io.ObjectInputStream ois = new global::com.ibm.msg.client.jms.@internal.JmsObjectInputStream(new global::java.io.ByteArrayInputStream(this.messageBytes));
					result = ois.readObject();
				}
				catch (global::java.lang.Exception e)
				{
					// Any failure, including a class that cannot be found during readObject,
					// becomes a JMSException linked to its cause.
					throw linked(e, "getObject()");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSObjectMessage", "getObject()", "getter", result);
			}
			return global::java.io.Serializable.Cast(result);
		}

		public virtual void setSerializedObject(byte[] barr)
		{
			// Keeps the caller's array itself, not a copy, and does not check readOnly.
			this.messageBytes = barr;
			this.isNullMessage = barr == null;
		}

		public virtual byte[] getSerializedObject()
		{
			return this.messageBytes;
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public override byte[] _exportBody(int encoding, string characterSet)
		{
			// Returns the stored array itself, or null for an empty body; encoding and
			// characterSet play no part because the body is binary.
			return this.messageBytes;
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public override void _importBody(byte[] wireformat, int dataStart, int encoding, string charSet)
		{
			// The body starts dataStart bytes into the wire buffer.
			byte[] body = new byte[wireformat.Length - dataStart];
			// Example: a 150-byte buffer with dataStart 110 gives a 40-byte body.
			global::System.Array.Copy(wireformat, dataStart, body, 0, body.Length);
			this.messageBytes = body;
			this.isNullMessage = body.Length == 0;
			// An empty body is stored as null, so getObject returns null and _exportBody returns
			// null.
			if (this.isNullMessage)
			{
				this.messageBytes = null;
			}
		}

		internal override void _setBodyReadOnly()
		{
			this.readOnly = true;
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public override void clearBody()
		{
			// Clearing also makes the body writable again.
			this.readOnly = false;
			this.messageBytes = null;
			this.isNullMessage = true;
		}

		private global::javax.jms.JMSException linked(global::java.lang.Exception e, string method)
		{
			// Builds the exception but does not throw it. The message is the cause's toString, the
			// cause is linked and traced, and the caller throws the result.
			global::javax.jms.JMSException je = new global::javax.jms.JMSException(global::java.lang.Throwable.instancehelper_toString(e));
			je.setLinkedException(e);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSObjectMessage", method, je);
			}
			return je;
		}

		// .NET serialization constructor. Field state is restored entirely by the base.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected JMSObjectMessage(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
			base(info, context)
		{
		}
	}
}
