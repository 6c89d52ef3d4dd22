/*
 * Wraps a JMS object message: getObject and setObject pass through to the delegate message held by
 * the base class, and each value is traced when tracing is on. Java serialization is customized.
 * writeObject serializes the carried object into a byte array stored under the single persistent
 * field "messageBytes". readObject builds a new delegate implementation and passes those bytes
 * back through setObjectAsBytes. The static constructor sets the assertion flag checked by the
 * default constructor and declares the persistent field list.
 */
using System;
using IKVM.Attributes;
namespace com.ibm.jms
{
	[Implements(new string[] { "javax.jms.ObjectMessage" })]
	[Serializable]
	public class JMSObjectMessage : JMSMessage, javax.jms.ObjectMessage, javax.jms.Message
	{
		// The body is empty, so a call does nothing beyond running the static constructor first if
		// it has not run yet.
		public static void dr()
		{
		}
		// All real setup happens in the base constructor, which receives the delegate; this body
		// only traces entry and exit.
		protected internal JMSObjectMessage(javax.jms.Message delegateMsg)
			: base(delegateMsg)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSObjectMessage", "<init>(Message)", new object[] { delegateMsg });
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSObjectMessage", "<init>(Message)");
			}
		}
		// The bytes are forwarded only when the delegate is the concrete JmsObjectMessageImpl. For
		// any other delegate type nothing is stored, and only the delegate's class name is traced.
		private void setObjectAsBytes(byte[] a)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSObjectMessage", "setObjectAsBytes(byte [ ])", "setter", a);
			}
			if (delegateMsg is com.ibm.msg.client.jms.@internal.JmsObjectMessageImpl)
			{
				((com.ibm.msg.client.jms.@internal.JmsObjectMessageImpl)delegateMsg).setObjectAsBytes(a);
			}
			else
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSObjectMessage", "setObjectAsBytes(byte[])", "Could not set Object as delegateMessage is not correct type", java.lang.Object.instancehelper_getClass(delegateMsg).getName());
				}
			}
		}
		public virtual java.io.Serializable getObject()
		{
			object b;
			// The cast throws InvalidCastException if the delegate is not an ObjectMessage, so
			// this wrapper depends on being built around one.
			java.io.Serializable a = ((javax.jms.ObjectMessage)delegateMsg).getObject();
			b = a.ToObject();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSObjectMessage", "getObject()", "getter", b);
			}
			return java.io.Serializable.Cast(b);
		}
		[System.Obsolete]
		[java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public JMSObjectMessage()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSObjectMessage", "<init>()");
			}
			// assertionsDisabled is true unless assertions are enabled for this class, so the
			// throw happens only with assertions on; otherwise construction just traces and
			// returns.
			if (!assertionsDisabled)
			{
				string s0;
				s0 = "Do not call a message's default constructor, use javax.jms.Session methods instead";
				throw new java.lang.AssertionError(s0);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSObjectMessage", "<init>()");
			}
		}
		public virtual void setObject(java.io.Serializable @object)
		{
			object a;
			java.io.Serializable serializable = @object;
			a = serializable.ToObject();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSObjectMessage", "setObject(Serializable)", "setter", a);
			}
			// As in getObject, this requires the delegate to implement ObjectMessage.
			javax.jms.ObjectMessage objectMessage = (javax.jms.ObjectMessage)delegateMsg;
			objectMessage.setObject(java.io.Serializable.Cast(a));
		}
		private void readObject(java.io.ObjectInputStream a)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSObjectMessage", "readObject(java.io.ObjectInputStream)", new object[] { a });
			}
			try
			{
				string s0;
				javax.jms.Message v1;
				// The delegate is replaced by a new implementation built from this provider string
				// and the current delegate, or null if there is none. If that constructor throws
				// JMSException, the error is traced and the previous delegate stays in place.
				s0 = "com.ibm.msg.client.wmq";
				v1 = null;
				if (delegateMsg != null)
				{
					v1 = delegateMsg;
				}
				delegateMsg = new com.ibm.msg.client.jms.@internal.JmsObjectMessageImpl(s0, v1);
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSObjectMessage", "readObject(java.io.ObjectInputStream)", e, 1);
				}
			}
			java.io.ObjectInputStream.GetField getfield;
			byte[] objBytes;
			// Reads the fields declared in serialPersistentFields. The bytes are applied only when
			// "messageBytes" was present in the stream and is not null, so an older or empty
			// stream leaves the object unset.
			getfield = a.readFields();
			try
			{
				if (!getfield.defaulted("messageBytes"))
				{
					objBytes = (byte[])getfield.get("messageBytes", null);
					if (objBytes != null)
					{
						setObjectAsBytes(objBytes);
					}
				}
			}
			catch (javax.jms.JMSException jmse1)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSObjectMessage", "readObject(java.io.ObjectInputStream)", jmse1, 2);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSObjectMessage", "readObject(java.io.ObjectInputStream)");
			}
		}
		private void writeObject(java.io.ObjectOutputStream a)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSObjectMessage", "writeObject(java.io.ObjectOutputStream)", new object[] { a });
			}
			java.io.ObjectOutputStream.PutField putfield;
			// putFields must come before put, and writeFields after it, so that the stream layout
			// matches serialPersistentFields.
			putfield = a.putFields();
			try
			{
				java.io.ByteArrayOutputStream baos;
				java.io.ObjectOutputStream oos;
				java.io.Serializable sobj;
				// The carried object is serialized through a separate ObjectOutputStream into an
				// in-memory buffer, and that buffer becomes the "messageBytes" field. If getObject
				// throws JMSException, the field is never put and goes out with its default value.
				baos = new java.io.ByteArrayOutputStream();
				oos = new java.io.ObjectOutputStream(baos);
				sobj = getObject();
				oos.writeObject(sobj.ToObject());
				putfield.put("messageBytes", baos.toByteArray());
			}
			catch (javax.jms.JMSException jmse)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.jms.JMSObjectMessage", "writeObject(java.io.ObjectOutputStream)", jmse);
				}
			}
			// Runs even when the put above failed, so the stream still gets its field block.
			a.writeFields();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSObjectMessage", "writeObject(java.io.ObjectOutputStream)");
			}
		}
		static JMSObjectMessage()
		{
			JMSMessage.dn();
			// Records the inverse of the class's desired assertion status: true means assertions
			// are off.
			assertionsDisabled = ikvm.@internal.ClassLiteral<JMSObjectMessage>.Value.desiredAssertionStatus() ? false : true;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.jms.JMSObjectMessage", "static", "SCCS id", sccsid);
			}
			// Declares "messageBytes" (byte[]) as the only serialized field. The names used in
			// readObject and writeObject must match it exactly.
			serialPersistentFields = new java.io.ObjectStreamField[] { new java.io.ObjectStreamField("messageBytes", ikvm.@internal.ClassLiteral<byte[]>.Value) };
		}
		// Serialization constructor for .NET that only forwards to the base class.
		[HideFromJava]
		protected JMSObjectMessage(System.Runtime.Serialization.SerializationInfo a, System.Runtime.Serialization.StreamingContext b)
			: base(a, b)
		{
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.io.ObjectStreamField[] serialPersistentFields;
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/jms/JMSObjectMessage.java";
		
		// Fixed Java serialization version identifier. Changing it makes previously written
		// streams fail to deserialize into this class.
		internal const long serialVersionUID = -9160649637541619341L;
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		internal static bool assertionsDisabled;
	}
}
