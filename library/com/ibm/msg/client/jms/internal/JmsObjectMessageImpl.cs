/*
 * Wraps a provider-level object message so a JMS client can store and read back one serializable
 * object as the message body. Every constructor points providerObjectMessage at the provider
 * message and marks the message type as object. setObject and getObjectInternal branch the same
 * way: a provider message that serializes objects itself gets the object directly, and any other
 * provider message stores a byte array made by Java object streams. getObject and toString both
 * read through getObjectInternal; getObject wraps failures in JMSException, and toString keeps a
 * short cached description that setObject clears.
 */
using System;

namespace com.ibm.msg.client.jms.@internal
{
	/**************Reactor Comment**********
	//
	// Module Name : JmsObjectMessageImpl.java
	// Source File Name : JmsObjectMessageImpl.java
	//
	 * ***********End of Comment***********/

	using ByteArrayInputStream = java.io.ByteArrayInputStream;
	using ByteArrayOutputStream = java.io.ByteArrayOutputStream;
	using IOException = java.io.IOException;
	using ObjectOutputStream = java.io.ObjectOutputStream;
	using Serializable = java.io.Serializable;
	using ObjectMessage = javax.jms.ObjectMessage;
	using MessageFormatException = javax.jms.MessageFormatException;
	using MessageNotWriteableException = javax.jms.MessageNotWriteableException;
	using JMSException = javax.jms.JMSException;
	using Message = javax.jms.Message;
	using HashMap = java.util.HashMap;
	using ProviderMessage = com.ibm.msg.client.provider.ProviderMessage;
	using ProviderObjectMessage = com.ibm.msg.client.provider.ProviderObjectMessage;
	using ProviderSelfSerializingObjectMessage = com.ibm.msg.client.provider.ProviderSelfSerializingObjectMessage;
	using IKVM.Attributes;

	/// <summary>
	/// JMS object message built on a provider message; the body lives in providerObjectMessage, not
	/// in this class.
	/// </summary>
	[Serializable]
	public class JmsObjectMessageImpl : JmsMessageImpl, ObjectMessage
	{
		/// <summary>
		/// Fixed Java serialization version identifier; changing it makes instances serialized
		/// under the old value unreadable.
		/// </summary>
		private static readonly long serialVersionUID = 718892436974350599L;
		internal readonly static System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsObjectMessageImpl.java";

		/**************Reactor Comment**********
		//
		// MEMBER DATA
		//
		 * ***********End of Comment***********/

		internal com.ibm.msg.client.provider.ProviderObjectMessage providerObjectMessage;
		/// <summary>
		/// Description of the body used by toString; null means not yet built. It is excluded from
		/// .NET serialization, so a deserialized copy starts with null and rebuilds it on the next
		/// toString.
		/// </summary>
		[NonSerialized]
		private System.String cachedObjectToString = default(System.String);

		/**************Reactor Comment**********
		//
		// METHODS
		//
		 * ***********End of Comment***********/

		virtual public void setObjectAsBytes(byte[] bytes)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "setObjectAsBytes(byte [ ])", "setter", bytes);

			// The bytes go to the provider unchanged; when the provider is not self-serializing,
			// getObjectInternal later reads them as a Java object stream.
			providerObjectMessage.setSerializedObject(bytes);
		}

		/* Constructors */
		public JmsObjectMessageImpl(System.String connectionType, Message message) : base(connectionType, message)
		{
			// Null cache, so the first toString call builds the body description.
			cachedObjectToString = null;

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "<init>(String,Message)", new System.Object[] { connectionType, message });

			// The base class already holds the provider message; the cast fails if that message is
			// not a ProviderObjectMessage.
			providerObjectMessage = (ProviderObjectMessage)getProviderMessage();
			// Set up the message type in the JMS layer
			messageType = MESSAGETYPE_OBJECT;

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "<init>(String,Message)");
		}
		public JmsObjectMessageImpl(ProviderObjectMessage newMsg, JmsSessionImpl newSess, System.String connectionTypeName) : base(newMsg, newSess, connectionTypeName)
		{
			cachedObjectToString = null;

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "<init>(ProviderObjectMessage,JmsSessionImpl,String)", new System.Object[] { newMsg, newSess, connectionTypeName });

			providerObjectMessage = newMsg;
			// Set up the message type in the JMS layer
			messageType = MESSAGETYPE_OBJECT;

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "<init>(ProviderObjectMessage,JmsSessionImpl,String)");
		}
		/// <summary>
		/// Copies another object message: the base handles the common message parts, and the body
		/// is copied by reading the source object and passing it to setObject.
		/// </summary>
		internal JmsObjectMessageImpl(JmsSessionImpl sess, ObjectMessage sourceMsg) : base(sess, sourceMsg) // d172456
		{
			cachedObjectToString = null;

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "<init>(JmsSessionImpl,ObjectMessage)", new System.Object[] { sess, sourceMsg });
			providerObjectMessage = (ProviderObjectMessage)getProviderMessage(); // Since all Provider messages must subclass providerMessageBase, and that instance
																				 // is guaranteed to be initialized by the superclass, it is safe to extract it here. d172456
			messageType = MESSAGETYPE_OBJECT;
			// Must follow the providerObjectMessage assignment, because setObject writes through
			// that field; the object is stored again in this message's own provider form.
			setObject(sourceMsg.getObject());

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "<init>(JmsSessionImpl,ObjectMessage)");
		}
		// Bug 312544 START
		public JmsObjectMessageImpl(JmsSessionImpl session) : base(session)
		{// d172456 implement Method.
			cachedObjectToString = null;

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "<init>(JmsSessionImpl)", new System.Object[] { session });
			// The base constructor has created the provider message, so the cast only picks up the
			// object-message view of it.
			providerObjectMessage = (ProviderObjectMessage)getProviderMessage(); // Since all Provider messages must subclass providerMessageBase, and that instance is
																				 // guaranteed to be initialized by the superclass, it is safe to extract it here. d172456
			messageType = MESSAGETYPE_OBJECT;

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "<init>(JmsSessionImpl)");
		}
		// Bug 312544 END

		/* (non-Javadoc)
		 * @see javax.jms.ObjectMessage#setObject(java.io.Serializable)
		 */
		virtual public void setObject(Serializable obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "setObject(Serializable)", new System.Object[] { obj });

			try
			{

				// Runs before anything is stored, so a body that cannot be written is rejected
				// with the previous object left in place.
				checkBodyWriteable("setObject");

				// A self-serializing provider stores the object as given, with no byte array built
				// here.
				if (providerObjectMessage is ProviderSelfSerializingObjectMessage)
				{
					ProviderSelfSerializingObjectMessage selfSerializedMsg = (ProviderSelfSerializingObjectMessage)providerObjectMessage;
					selfSerializedMsg.setSelfSerializedObject(obj);
				}
				else
				{
					// Java object serialization into an in-memory buffer; writeObject throws an
					// IOException subclass for an object that cannot be serialized, which the
					// catch below turns into a JMSException. A null object is written as a null
					// marker and reads back as null.
					ByteArrayOutputStream bytes = new ByteArrayOutputStream();
					ObjectOutputStream objectOut = new ObjectOutputStream(bytes);

					objectOut.writeObject(obj);

					// Set the internal byte array to the serialized contents
					providerObjectMessage.setSerializedObject(bytes.toByteArray());
				}

				// Cleared only after a successful store, so toString describes the new body; if
				// serialization fails, the old description stays.
				cachedObjectToString = null;


			}
			catch (java.io.IOException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "setObject(Serializable)", e);

				// Error JMSCC0052 takes the IOException as its insert, and setLinkedException also
				// attaches it, so callers can reach the original cause.
				HashMap inserts = new HashMap();
				inserts.put("XMSC_INSERT_EXCEPTION", e);
				JMSException exceptionMFE = (JMSException)JmsErrorUtils.createException("JMSCC0052", inserts);
				exceptionMFE.setLinkedException(e);

				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "setObject(Serializable)", exceptionMFE);
				throw exceptionMFE;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "setObject(Serializable)");
		}

		/// <summary>
		/// Reads the body without wrapping exceptions: ClassNotFoundException and IOException from
		/// deserialization reach the caller unchanged, and getObject and toString each handle them
		/// differently.
		/// </summary>
		private java.io.Serializable getObjectInternal()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "getObjectInternal()"); // sec.fix 20101104

			System.Object result = null;
			// Mirrors the branch in setObject, so the body is read back in the same form it was
			// stored.
			if (providerObjectMessage is ProviderSelfSerializingObjectMessage)
			{
				result = ((ProviderSelfSerializingObjectMessage)providerObjectMessage).getSelfSerializedObject();
			}
			else
			{
				// Get the serialised object
				byte[] serializedObj = providerObjectMessage.getSerializedObject();

				// If the object came back with no error
				if (serializedObj != null)
				{
					// Wrap in an input stream
					ByteArrayInputStream bais = new ByteArrayInputStream(serializedObj);
					// A null byte array skips this step and the result stays null; otherwise the
					// bytes are deserialized through JmsObjectInputStream.
					JmsObjectInputStream ois = new JmsObjectInputStream(bais);
					//readobject returns an object throws java.lang.ClassNotFoundException, java.io.IOException;
					result = (java.io.Serializable)ois.readObject();

				}
			}

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "getObjectInternal()",result); // sec.fix 20101104

			return (java.io.Serializable)result;
		}

		/// <summary>
		/// this(session) has already created the provider message and set the message type; this
		/// constructor only adds the initial body through setObject.
		/// </summary>
		public JmsObjectMessageImpl(JmsSessionImpl session, java.io.Serializable serializedObj) : this(session)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "<init>(JmsSessionImpl,Serializable)", new System.Object[] { session, serializedObj });

			// Set up the message type in the JMS layer
			messageType = MESSAGETYPE_OBJECT;

			// Stores the object through the same path as a client call, including the writeable
			// check and the cache reset.
			this.setObject(serializedObj);

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "<init>(JmsSessionImpl,Serializable)");
			return;
		}

		/* (non-Javadoc)
		 * @see java.lang.Object#toString()
		 */
		public override System.String toString()
		{
			System.String retValStr;
			// Built fresh on every call; only the body description comes from the cache.
			System.String parentStr = base.toString();
			// Example: a body holding a java.lang.String gives the parent string, a newline, then
			// "class java.lang.String"; an empty body gives "<null>".
			if (cachedObjectToString == null)
			{
				System.String objClassStr = null;
				System.Object retVal = null;
				// Any exception is caught here, not only the checked ones, so toString never
				// throws because of the body.
				try
				{
					// Call getObject
					retVal = getObjectInternal(); // 408938

				}
				catch (System.Exception e)
				{
					/* Although the JMS Specification defines ClassNotFoundException as a
					 * possible exception to the getObject method, it is in fact not
					 * neccessecary for an implementation throw this exception. As such we
					 * should always be prepared to catch unchecked exceptions as well.
					 */
					System.String str = JmsErrorUtils.getMessage("JMSCC0053", java.lang.Object.instancehelper_getClass(e).getName());
					// The error text names the exception class; this text is cached too, so an
					// unreadable body is not deserialized again until setObject clears the cache.
					objClassStr = str;
				}
				if (objClassStr == null)
				{
					// If useful string for object not available, build it ourselves
					if (retVal == null)
					{
						objClassStr = "<null>";
					}
					else
					{
						objClassStr = java.lang.Object.instancehelper_getClass(retVal).toString();
					}
				}
				// Put generated string back into the cache, so we don't have to
				// call this nasty method again
				cachedObjectToString = objClassStr;
			}
			// The cached description is always appended after the base class string, separated by
			// a newline.
			retValStr = parentStr + "\n" + cachedObjectToString;
			return retValStr;
		}
		/// <summary>
		/// Public JMS read of the body; every failure from getObjectInternal comes back as a
		/// JMSException with code JMSCC0053 and the original exception linked.
		/// </summary>
		public virtual java.io.Serializable getObject()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "getObject()");

			java.io.Serializable retVal = default(java.io.Serializable);
			try
			{
				// Call getObject
				retVal = getObjectInternal();
			}
			catch (java.lang.ClassNotFoundException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "getObject()", e, 1);

				HashMap inserts = new HashMap();
				inserts.put("XMSC_INSERT_EXCEPTION", e);
				JMSException exception = (JMSException)JmsErrorUtils.createException("JMSCC0053", inserts);
				exception.setLinkedException(e);

				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "getObject()", exception, 1);
				throw exception;
			}
			catch (java.lang.Exception e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "getObject()", e, 2);

				HashMap inserts = new HashMap();
				inserts.put("XMSC_INSERT_EXCEPTION", e);
				JMSException exception = (JMSException)JmsErrorUtils.createException("JMSCC0053", inserts);
				exception.setLinkedException(e);

				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "getObject()", exception, 2);
				throw exception;
			}

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "getObject()", retVal);
			return retVal;
		}

		/// <summary>
		/// Creates a new provider object message through the inherited providerMessageFactory,
		/// stores it in providerObjectMessage and returns it.
		/// </summary>
		protected internal override ProviderMessage createProviderMessage(JmsSessionImpl session)
		{ // 240465
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "createProviderMessage(JmsSessionImpl)", new System.Object[] { session });

			// createObjectMessage method has a new parameter
			// session so that provider can look at session
			// if required.
			// We just have to pass the session in.
			if (session != null)
			{
				providerObjectMessage = providerMessageFactory.createObjectMessage(session.getProviderSession());
			}
			else
			{
				providerObjectMessage = providerMessageFactory.createObjectMessage(null);
			}

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "createProviderMessage(JmsSessionImpl)", providerObjectMessage);
			return providerObjectMessage;
		}

		/// <summary>
		/// Runs once when the class is initialized, and writes the sccsid value to trace only if
		/// tracing is already on at that point.
		/// </summary>
		static JmsObjectMessageImpl()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsObjectMessageImpl", "static", "SCCS id", sccsid);
		}

		/// <summary>
		/// .NET serialization constructor; it only calls the base, so cachedObjectToString keeps
		/// its default null and toString builds it again when needed.
		/// </summary>
		[HideFromJava]
		protected JmsObjectMessageImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
