/*
 * Implements an object message for the direct connection layer, whose body is a single
 * serializable object held by the base MessageImpl through setObjectBody and getObjectBody. Both
 * constructors mark the message as CLASS_OBJECT, and the parameterless one also starts it with a
 * null body. setObject refuses to write while readOnly is set and turns serialization failures
 * into JMS exceptions with code MQJMS1060, while getObject turns read failures into JMS exceptions
 * with code MQJMS1061. clearBody makes the message writable again and resets the body. The
 * byte-array accessors only call Trace.ffst, and the self-serialized accessors pass through to
 * getObject and setObject.
 */
using System;
namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	/// <summary>
	/// The class satisfies ProviderSelfSerializingObjectMessage with two pairs of accessors. One
	/// pair works on byte arrays, and the other works on the object itself.
	/// </summary>
	[global::System.Serializable]
	public class ObjectMessageImpl : MessageImpl, com.ibm.msg.client.provider.ProviderSelfSerializingObjectMessage, com.ibm.disthub2.spi.ClientExceptionConstants
	{
		private const long serialVersionUID = 329048462463920206L;
		/// <summary>
		/// Holds the shared debug helper, created once in the static constructor. In every method,
		/// the debugIt(32) check guards the call made on entry, and the debugIt(64) check guards
		/// the call made just before a normal return.
		/// </summary>
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		internal const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/ObjectMessageImpl.java";

		/// <summary>
		/// C# runs this before the first instance is created or any static member is used. This
		/// ensures that debug is not null by the time a constructor or method calls debugIt. The
		/// sccsid value is only traced, and only when tracing is on.
		/// </summary>
		static ObjectMessageImpl()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "static", "SCCS id", sccsid);
			}
			global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug = new global::com.ibm.disthub2.impl.client.DebugObject("ObjectMessageImpl");
		}

		/// <summary>
		/// The bytes are traced and then Trace.ffst is called with this method's probe id. They are
		/// never stored, so the body stays exactly as it was.
		/// </summary>
		public virtual void setSerializedObject(byte[] objectBytes)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setSerializedObject(byte [ ])", "setter", objectBytes);
			}
			global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "setSerializedObject(byte[])", "XO00F001", null, null);
		}

		/// <summary>
		/// Builds a message from an existing handle and connection through the base constructor.
		/// Unlike the parameterless constructor, it never calls setObjectBody, so whatever body the
		/// base set up is kept.
		/// </summary>
		public ObjectMessageImpl(global::com.ibm.disthub2.impl.formats.MessageHandle cursor, ConnectionImpl conn) : base(cursor, conn)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "<init>(MessageHandle,ConnectionImpl)", new global::System.Object[] { cursor, conn });
			}
			// This runs after the base constructor has finished, so this class's type marker is
			// the final value.
			this.messageClass = CLASS_OBJECT;
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debugIt(32))
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debug(-165922073994779L, "ObjectMessageImpl", cursor, conn);
			}
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debugIt(64))
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debug(-142394261359015L, "ObjectMessageImpl");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "<init>(MessageHandle,ConnectionImpl)");
			}
		}

		/// <summary>
		/// Creates an empty, writable object message whose body is explicitly set to null.
		/// </summary>
		public ObjectMessageImpl()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "<init>()");
			}
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debugIt(32))
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debug(-165922073994779L, "ObjectMessageImpl");
			}
			this.messageClass = CLASS_OBJECT;
			// An IOException from clearing the body is traced and then swallowed. Construction
			// therefore never fails for that reason, though the body may be left as the base
			// initialised it.
			try
			{
				this.setObjectBody(default(global::java.io.Serializable));
			}
			catch (global::java.io.IOException e)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "<init>()", e);
				}
			}
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debugIt(64))
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debug(-142394261359015L, "ObjectMessageImpl");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "<init>()");
			}
		}

		/// <summary>
		/// The readOnly check comes before any change. This means a read-only message keeps its old
		/// body and the caller gets MessageNotWriteableException. Only clearBody resets readOnly
		/// here.
		/// </summary>
		public virtual void setObject(global::java.io.Serializable @object)
		{
			object obj = @object.ToObject();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setObject(Serializable)", new global::System.Object[] { obj });
			}
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debugIt(32))
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debug(-165922073994779L, "setObject", obj);
			}
			if (this.readOnly)
			{
				global::javax.jms.JMSException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setObject(Serializable)", notWriteable, 1);
				}
				throw notWriteable;
			}
			// InvalidClassException and NotSerializableException are java.io subclasses of
			// IOException, so their catches must come before the general IOException catch.
			// Otherwise they would be reported as a plain JMSException instead of a
			// MessageFormatException.
			try
			{
				this.setObjectBody(@object);
			}
			catch (global::java.io.InvalidClassException ice)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setObject(Serializable)", ice, 1);
				}
				// All three failures share the code MQJMS1060 and the message looked up from it.
				// None of them attaches the original exception as a cause.
				string text = "MQJMS1060";
				string errorMessage = ConfigEnvironment.getErrorMessage(text);
				global::javax.jms.JMSException formatException = new global::javax.jms.MessageFormatException(errorMessage, text);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setObject(Serializable)", formatException, 2);
				}
				throw formatException;
			}
			catch (global::java.io.NotSerializableException ne)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setObject(Serializable)", ne, 2);
				}
				string text = "MQJMS1060";
				string errorMessage = ConfigEnvironment.getErrorMessage(text);
				global::javax.jms.JMSException formatException = new global::javax.jms.MessageFormatException(errorMessage, text);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setObject(Serializable)", formatException, 3);
				}
				throw formatException;
			}
			catch (global::java.io.IOException ioe)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setObject(Serializable)", ioe, 3);
				}
				string text = "MQJMS1060";
				string errorMessage = ConfigEnvironment.getErrorMessage(text);
				global::javax.jms.JMSException jmsException = new global::javax.jms.JMSException(errorMessage, text);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setObject(Serializable)", jmsException, 4);
				}
				throw jmsException;
			}
			// This is reached only when setObjectBody returned normally, so the new body is in
			// place.
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debugIt(64))
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debug(-142394261359015L, "setObject");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setObject(Serializable)");
			}
		}

		/// <summary>
		/// Returns the body rebuilt by getObjectBody, and any exception from the read is converted
		/// to a JMS exception. The local starts as null and is replaced only on success.
		/// </summary>
		public virtual global::java.io.Serializable getObject()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "getObject()");
			}
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debugIt(32))
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debug(-165922073994779L, "getObject");
			}
			global::java.io.Serializable obj = default(global::java.io.Serializable);
			try
			{
				// A null body, such as the one set by the parameterless constructor or clearBody,
				// is returned as null if getObjectBody yields it.
				obj = this.getObjectBody();
			}
			catch (global::java.lang.ClassNotFoundException cnfe)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "getObject()", cnfe, 1);
				}
				// A class that cannot be found during the read becomes a plain JMSException with
				// code MQJMS1061. The original exception is set as both cause and linked
				// exception, so callers can reach it through either API.
				string text = "MQJMS1061";
				string errorMessage = ConfigEnvironment.getErrorMessage(text);
				global::javax.jms.JMSException jmsException = new global::javax.jms.JMSException(errorMessage, text);
				jmsException.initCause(cnfe);
				jmsException.setLinkedException(cnfe);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "getObject()", jmsException, 1);
				}
				throw jmsException;
			}
			catch (global::java.io.InvalidClassException ice)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "getObject()", ice, 2);
				}
				// An incompatible class is reported as a MessageFormatException rather than a
				// generic JMSException. It still carries code MQJMS1061 and links the original
				// exception both ways.
				string text = "MQJMS1061";
				string errorMessage = ConfigEnvironment.getErrorMessage(text);
				global::javax.jms.JMSException formatException = new global::javax.jms.MessageFormatException(errorMessage, text);
				formatException.setLinkedException(ice);
				formatException.initCause(ice);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "getObject()", formatException, 2);
				}
				throw formatException;
			}
			catch (global::System.Exception caught)
			{
				// MapException turns the .NET exception into its Java form. If it is not a
				// java.lang.Exception, the result is null and the original is rethrown with its
				// stack intact. Any other Java exception is traced and rethrown as a
				// JMSException.
				global::java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "getObject()", e, 3);
				}
				// Any remaining Java exception gets the same MQJMS1061 treatment as a
				// class-not-found failure.
				string text = "MQJMS1061";
				string errorMessage = ConfigEnvironment.getErrorMessage(text);
				global::javax.jms.JMSException jmsException = new global::javax.jms.JMSException(errorMessage, text);
				jmsException.initCause(e);
				jmsException.setLinkedException(e);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "getObject()", jmsException, 3);
				}
				throw jmsException;
			}
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debugIt(64))
			{
				// Both the debug call and the trace exit pass the rebuilt object, so each records
				// the value returned to the caller.
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debug(-142394261359015L, "getObject", obj.ToObject());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "getObject()", obj.ToObject());
			}
			return obj;
		}

		/// <summary>
		/// Clears readOnly before writing the null body. If the order were reversed, a read-only
		/// message could not be emptied, and a later setObject would still be rejected.
		/// </summary>
		public override void clearBody()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "clearBody()");
			}
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debugIt(32))
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debug(-165922073994779L, "clearBody");
			}
			this.readOnly = false;
			try
			{
				// Only the body is reset here. The base class's clearBody is not called from this
				// override.
				this.setObjectBody(default(global::java.io.Serializable));
			}
			catch (global::java.io.IOException ioe)
			{
				// As in the parameterless constructor, a failure to write the null body is traced
				// and swallowed, so clearBody never throws for that reason.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "clearBody()", ioe);
				}
			}
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debugIt(64))
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl.debug.debug(-142394261359015L, "clearBody");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "clearBody()");
			}
		}

		/// <summary>
		/// Calls Trace.ffst before tracing, and then always returns null whatever the body holds.
		/// Callers that need the content must use getObject or getSelfSerializedObject.
		/// </summary>
		public virtual byte[] getSerializedObject()
		{
			global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getSerializedObject()", "XO00F002", null, null);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "getSerializedObject()", "getter", null);
			}
			return null;
		}

		/// <summary>
		/// Goes through getObject, so a body that cannot be rebuilt surfaces as the same MQJMS1061
		/// exceptions rather than as a raw read error.
		/// </summary>
		public virtual global::java.io.Serializable getSelfSerializedObject()
		{
			global::java.io.Serializable o = this.getObject();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "getSelfSerializedObject()", "getter", o.ToObject());
			}
			return o;
		}

		/// <summary>
		/// Despite the parameter name, this takes the object itself rather than bytes. Passing
		/// through setObject applies the readOnly check and the MQJMS1060 mapping.
		/// </summary>
		public virtual void setSelfSerializedObject(global::java.io.Serializable objectBytes)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.ObjectMessageImpl", "setSelfSerializedObject(Serializable)", "setter", objectBytes.ToObject());
			}
			this.setObject(objectBytes);
		}

		/// <summary>
		/// Lets an instance be passed wherever java.io.Serializable is expected by converting it
		/// through Serializable.Cast. The attribute keeps this operator out of the Java-facing view
		/// of the class.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator global::java.io.Serializable(global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl message)
		{
			return global::java.io.Serializable.Cast(message);
		}

		/// <summary>
		/// This is the constructor that .NET runtime serialization uses for this [Serializable]
		/// type. It adds nothing beyond the base constructor, so any restored state, including the
		/// message type marker, comes from MessageImpl.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected ObjectMessageImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
