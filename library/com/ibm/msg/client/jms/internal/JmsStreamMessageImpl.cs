/*
 * Implements a JMS stream message as a thin layer over a provider stream message. Each write
 * appends one field to providerStreamMessage after checkBodyWriteable, and each read of a new
 * field pulls it from the provider through getNextField after checkBodyReadable. The readable or
 * writable state of the body lives in the base class, and reset is the call here that switches the
 * body to read mode and rewinds the provider. The readBytes fields are the only per-read state
 * kept in this class. readBytes, getNextField and reset share them, and while a byte array element
 * is half read they lock out every other read.
 */
using System;

#pragma warning disable 109

namespace com.ibm.msg.client.jms.@internal
{
	/// <summary>
	/// Stream message whose body is an ordered list of typed fields, kept in a provider stream
	/// message. Writes append a field. Reads take the next field and convert it to the requested
	/// type; a failed conversion steps the position back so the field can be read again.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "javax.jms.StreamMessage" })]
	[global::System.Serializable]
	public class JmsStreamMessageImpl : global::com.ibm.msg.client.jms.@internal.JmsMessageImpl, global::javax.jms.StreamMessage, global::javax.jms.Message
	{
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void uf()
		{
			return;
		}

		// Identification text that the static constructor passes to Trace.data when tracing is on
		// at class load. Being a const, it needs no instance to be read.
		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsStreamMessageImpl.java";
		// Part of the Java serialization form of the class. The .NET serialization path goes
		// through the SerializationInfo constructor at the end of the class instead.
		private new const long serialVersionUID = 4101671711366200546L;
		// Backing store for every field of the body. Only the ProviderStreamMessage constructor
		// and createProviderMessage assign it. Until one of them has run it is null, which
		// hashCode maps to a hash of 0, while reads, writes and toString use it with no null
		// check.
		private global::com.ibm.msg.client.provider.ProviderStreamMessage providerStreamMessage;
		// True while readBytes has returned part of a byte array element and more calls are needed
		// for it. Outside the constructors only readBytes and reset change it.
		private bool partReadBytesElement;
		// The byte array element readBytes is working through.
		private byte[] bytesElement;
		// Index of the next byte of bytesElement to hand out; reset to 0 for each new element.
		private int bytesElementOffset;
		// Cap on the fields listed by toString, so a large body does not produce unbounded text.
		private const int MAX_ELEMENTS_IN_TO_STRING = 32;

		// Builds a stream message from a connection type and a Message, with all of that work left
		// to the base constructor. This body only clears the readBytes state and sets the message
		// type. It neither assigns providerStreamMessage nor copies any body fields itself.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 77, 234, 23, 231, 69, 231, 101, 103, 222, 139, 103, 178 })]
		public JmsStreamMessageImpl(string connectionType, global::javax.jms.Message message)
			: base(connectionType, message)
		{
			// C# runs a constructor body only after base(...) returns, so these assignments happen
			// once the base constructor has finished. bytesElementOffset is not set here and keeps
			// the int default of 0. readBytes sets it again before using it on a new element.
			partReadBytesElement = false;
			bytesElement = null;
			// Every Trace call in this class is guarded by Trace.isOn, so the boxed argument
			// arrays are built only while tracing is on. With tracing off, this constructor only
			// does the two field resets and the type assignment.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "<init>(String,Message)", new object[2] { connectionType, message });
			}
			// Every constructor except the serialization one sets messageType to
			// MESSAGETYPE_STREAM after the base constructor has run, so this replaces any value
			// the base set.
			messageType = global::com.ibm.msg.client.jms.@internal.JmsMessageImpl.MESSAGETYPE_STREAM;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "<init>(String,Message)");
			}
		}

		// Takes the next field for the named read method, after checking the body is readable. The
		// name decides whether a null field is allowed and is passed to the readable check.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.MessageEOFException", "javax.jms.MessageNotReadableException", "javax.jms.MessageFormatException", "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			164, 109, 103, 218, 135, 104, 145, 103, 178, 167,
			130, 140, 198, 159, 21, 145, 103, 178, 199, 103,
			177
		})]
		public virtual object getNextField(string callingMethodName)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "getNextField(String)", new object[1] { callingMethodName });
			}
			// This runs before the part-read check. A body that is not readable therefore reports
			// that error even in the middle of a byte array element. The caller's method name is
			// passed on unchanged.
			checkBodyReadable(callingMethodName);
			// While readBytes has handed out part of a byte array element, no other read may
			// start. readBytes continues such an element without coming through here.
			if (partReadBytesElement)
			{
				// The flag is tested before readObject, so this error consumes nothing and the
				// half-read element stays where it was. readBytes can still finish the element, or
				// reset can drop it.
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0061", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "getNextField(String)", ex, 1);
				}
				throw ex;
			}
			// This advances the provider's read position; the typed reads undo it with stepBack
			// when conversion fails.
			object result = providerStreamMessage.readObject();
			// Only readBytes, readString, readChar and readObject accept a null field; every other
			// read fails here with JMSCC0060. The field has already been taken from the stream
			// when this is raised.
			if (result == null && !"readBytes".Equals(callingMethodName) && !"readString".Equals(callingMethodName) && !"readChar".Equals(callingMethodName) && !"readObject".Equals(callingMethodName))
			{
				// No stepBack is done here, so after this error is caught the next read sees the
				// field after the null one. The typed reads call getNextField outside their try
				// blocks, so their step-back handlers never run for this error or for the readable
				// and part-read errors above.
				global::javax.jms.JMSException ex3 = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0060", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "getNextField(String)", ex3, 2);
				}
				throw ex3;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "getNextField(String)", result);
			}
			// The caller receives the raw stored object, such as a java.lang.Integer or a byte[],
			// and does its own conversion. A null only reaches this line for the four read names
			// listed above.
			return result;
		}

		// Wraps an existing provider stream message and uses it as the field store. This is the
		// only constructor that assigns providerStreamMessage directly. It also rewinds the
		// provider message, so the first read on the new wrapper returns the first stored field.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			102, 235, 159, 190, 231, 69, 231, 126, 103, 255,
			3, 70, 103, 235, 69, 253, 72, 226, 58, 97,
			103, 241, 72, 103, 176
		})]
		internal JmsStreamMessageImpl(global::com.ibm.msg.client.provider.ProviderStreamMessage providerMessage, global::com.ibm.msg.client.jms.@internal.JmsSessionImpl session, string flavour)
			: base(providerMessage, session, flavour)
		{
			partReadBytesElement = false;
			bytesElement = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "<init>(ProviderStreamMessage,JmsSessionImpl,String)", new object[3] { providerMessage, session, flavour });
			}
			// The field is assigned before the rewind so that reset acts on the message this
			// wrapper will read from. The same providerMessage object was already handed to the
			// base constructor.
			providerStreamMessage = providerMessage;
			messageType = global::com.ibm.msg.client.jms.@internal.JmsMessageImpl.MESSAGETYPE_STREAM;
			try
			{
				// Rewinding makes reads start at the first field. A JMSException from reset is
				// traced and swallowed, and construction goes on.
				providerStreamMessage.reset();
			}
			catch (global::javax.jms.JMSException ex)
			{
				// Only a JMSException is caught and traced here. Any other exception from reset
				// leaves the constructor, so no object is made.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "<init>(ProviderStreamMessage,JmsSessionImpl,String)", ex);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "<init>(ProviderStreamMessage,JmsSessionImpl,String)");
			}
		}

		// Builds a new message holding a copy of another stream message's fields: each is read
		// from the source with readObject and appended here with writeObject. Afterwards the
		// source is left at its end and is not rewound. A JMSException from writeObject, such as a
		// rejected type or a body that is not writable, lands in the same handler as the end of
		// data. Copying then stops quietly at that field.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 76, 234, 159, 152, 231, 69, 231, 160, 100,
			103, 222, 171, 230, 71, 108, 174, 97, 103, 241,
			72, 103, 176
		})]
		internal JmsStreamMessageImpl(global::com.ibm.msg.client.jms.@internal.JmsSessionImpl session, global::javax.jms.StreamMessage message)
			: base(session, message)
		{
			partReadBytesElement = false;
			bytesElement = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "<init>(JmsSessionImpl,StreamMessage)", new object[2] { session, message });
			}
			// Set before copying starts, so the message type is already correct if the loop below
			// stops early.
			messageType = global::com.ibm.msg.client.jms.@internal.JmsMessageImpl.MESSAGETYPE_STREAM;
			// Rewinding the source makes the copy start at its first field, not at wherever the
			// source was last read.
			message.reset();
			try
			{
				// The loop has no other exit. It ends when the source's readObject throws a
				// JMSException, which at the end of the body is MessageEOFException. Each value
				// goes through writeObject, so byte arrays are copied and the same type rules
				// apply.
				while (true)
				{
					// The source's readObject is used instead of the typed reads, so each field
					// keeps its stored type. When the source is also of this class, its readObject
					// already returns byte arrays as copies, and writeObject copies them again.
					writeObject(message.readObject());
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				// The exception that ends the copy is traced and not rethrown. Construction
				// completes with the fields copied before it.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "<init>(JmsSessionImpl,StreamMessage)", ex);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "<init>(JmsSessionImpl,StreamMessage)");
			}
		}

		// Builds an empty stream message for a session. Nothing in this body creates or assigns
		// the provider message. It only clears the readBytes state and sets the message type after
		// base(session).
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 56, 233, 44, 231, 69, 231, 80, 103, 218, 139, 103, 178 })]
		public JmsStreamMessageImpl(global::com.ibm.msg.client.jms.@internal.JmsSessionImpl session)
			: base(session)
		{
			partReadBytesElement = false;
			bytesElement = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "<init>(JmsSessionImpl)", new object[1] { session });
			}
			messageType = global::com.ibm.msg.client.jms.@internal.JmsMessageImpl.MESSAGETYPE_STREAM;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "<init>(JmsSessionImpl)");
			}
		}

		// Appends one field of any accepted type through the provider's generic writeObject. The
		// typed write methods below go straight to the matching provider writer instead. This
		// method is also what the copying constructor uses for every field it copies.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163, 249, 103, 218, 171, 223, 21, 102, 119, 145,
			103, 177, 167, 200, 108, 104, 107, 163, 140, 103,
			178
		})]
		public virtual void writeObject(object x)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeObject(Object)", new object[1] { x });
			}
			// The writable check comes first. On a body that is not writable, no type check
			// happens, and that is the error the caller sees.
			checkBodyWriteable("writeObject");
			// Only null, String, any java.lang.Number subtype, Boolean, Character and byte[] may
			// be written. Anything else fails with JMSCC0083, with the rejected class name as the
			// XMSC_INSERT_OBJECT insert. The check runs before writing, so a rejected value leaves
			// the body unchanged.
			if (x != null && !(x is string) && !(x is global::java.lang.Number) && !(x is global::java.lang.Boolean) && !(x is global::java.lang.Character) && !(x is byte[]))
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				// getName gives the fully qualified Java class name of the rejected value. A
				// java.util.Date, for example, is reported as java.util.Date.
				hashMap.put("XMSC_INSERT_OBJECT", global::java.lang.Object.instancehelper_getClass(x).getName());
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0083", hashMap);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeObject(Object)", ex);
				}
				throw ex;
			}
			// The array is copied at write time, so later changes to the caller's array do not
			// alter this message.
			if (x is byte[])
			{
				// The new array takes its length from the source, so an empty array gives a new
				// empty array and no storage is shared with the caller.
				byte[] array = (byte[])x;
				byte[] array2 = new byte[array.Length];
				global::java.lang.System.arraycopy(array, 0, array2, 0, array.Length);
				x = array2;
			}
			// The value or its copy goes to the provider. A null goes through as null, and
			// wrappers such as java.lang.Long are passed as the same object without conversion, so
			// a Long stays a Long field.
			providerStreamMessage.writeObject(x);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeObject(Object)");
			}
		}

		// Reads the next field as a boolean. The conversion rules belong to
		// JmsReadablePropertyContextImpl.parseBoolean. Every parse call in this class passes it
		// the same two trailing arguments, an empty string and the MessageFormatException class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 119, 103, 240, 69, 204, 255, 21, 94, 229,
			37, 98, 103, 211, 107, 103, 179, 168, 98, 103,
			211, 107, 103, 179, 200, 103, 182
		})]
		public virtual bool readBoolean()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBoolean()");
			}
			// This call sits outside the try block. Failures inside getNextField, such as the
			// readable check, the part-read check or a null field, are not caught below and are
			// never stepped back.
			object nextField = getNextField("readBoolean");
			int num;
			try
			{
				// On a JMSException or a runtime exception from the conversion, the position is
				// stepped back before rethrowing, so the same field can be read again by another
				// method.
				num = ((!global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.parseBoolean(nextField, "", global::ikvm.@internal.ClassLiteral<global::javax.jms.MessageFormatException>.Value)) ? 0 : 1);
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBoolean()", ex, 1);
				}
				// stepBack runs before the rethrow. If stepBack itself throws, that exception
				// leaves the method in place of the conversion error.
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBoolean()", ex, 1);
				}
				// throw; rethrows the same JMSException object, with its stack trace unchanged.
				throw;
			}
			catch (global::System.Exception ex3)
			{
				// MapException gives the Java RuntimeException form of the caught exception. If
				// there is none, the exception is rethrown unchanged and the position is not
				// stepped back.
				global::java.lang.RuntimeException ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(ex3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex5 == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBoolean()", ex5, 2);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBoolean()", ex5, 2);
				}
				// The mapped Java RuntimeException is thrown in place of the .NET exception that
				// this catch received.
				throw ex5;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBoolean()", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		// Reads the next field as a byte through parseByte. The step-back handling is the same as
		// readBoolean's, and errors from getNextField are again not stepped back.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 175, 103, 208, 204, 255, 22, 94, 229, 37,
			98, 103, 211, 107, 103, 179, 168, 98, 103, 211,
			107, 103, 179, 200, 103, 182
		})]
		public virtual byte readByte()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readByte()");
			}
			object nextField = getNextField("readByte");
			int num;
			// The JMSException handler must stay before the general System.Exception handler,
			// because C# rejects a catch of a derived type placed after a catch of its base type.
			try
			{
				// The parsed value is widened with its sign and narrowed to an unsigned .NET byte
				// on return, keeping the bit pattern: a stored -1 comes back as 255.
				num = (sbyte)global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.parseByte(nextField, "", global::ikvm.@internal.ClassLiteral<global::javax.jms.MessageFormatException>.Value);
			}
			catch (global::javax.jms.JMSException ex5)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readByte()", ex5, 2);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readByte()", ex5, 2);
				}
				throw;
			}
			catch (global::System.Exception ex)
			{
				// This is the same mapping as in readBoolean. An exception with no Java
				// RuntimeException form is rethrown as is, and the field stays consumed.
				global::java.lang.RuntimeException ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex3 == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readByte()", ex3, 1);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readByte()", ex3, 1);
				}
				throw ex3;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readByte()", global::java.lang.Byte.valueOf((byte)num));
			}
			// The cast keeps the low eight bits, so a parsed -128 returns as 128 and 127 returns
			// as 127.
			return (byte)num;
		}

		// Reads the next field as a 16-bit value through parseShort. It is built like readBoolean,
		// with the same catch order and the same step-back rules.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 230, 103, 240, 69, 204, 255, 21, 94, 229,
			37, 98, 103, 211, 107, 103, 179, 168, 98, 103,
			211, 107, 103, 179, 200, 103, 182
		})]
		public virtual short readShort()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readShort()");
			}
			// Any error from getNextField, including JMSCC0060 for a null field, leaves before the
			// try block, so it is not stepped back.
			object nextField = getNextField("readShort");
			int num;
			try
			{
				// Same step-back rule as readBoolean when the conversion fails.
				num = global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.parseShort(nextField, "", global::ikvm.@internal.ClassLiteral<global::javax.jms.MessageFormatException>.Value);
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readShort()", ex, 1);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readShort()", ex, 1);
				}
				throw;
			}
			catch (global::System.Exception ex3)
			{
				global::java.lang.RuntimeException ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(ex3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex5 == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readShort()", ex5, 2);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readShort()", ex5, 2);
				}
				throw ex5;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readShort()", global::java.lang.Short.valueOf((short)num));
			}
			// The cast keeps the low 16 bits of num.
			return (short)num;
		}

		// Reads the next field as a char. Unlike the other primitive reads it uses no parse
		// helper: only a stored Character is accepted, so a stored string such as "a" or a number
		// fails.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 30, 103, 176, 130, 140, 163, 145, 103, 177,
			167, 136, 140, 194, 171, 213, 103, 182
		})]
		public virtual char readChar()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readChar()");
			}
			// Holds the result as an int. It changes from 0 only when the field is a Character.
			int num = 0;
			object nextField = getNextField("readChar");
			// getNextField lets null through for readChar; it is rejected here with JMSCC0062,
			// after the field has been consumed.
			if (nextField == null)
			{
				// The cast requires createException to return a NullPointerException for
				// JMSCC0062. A null field is therefore reported as a NullPointerException rather
				// than a JMSException, and the field is not stepped back.
				global::java.lang.NullPointerException ex = (global::java.lang.NullPointerException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0062", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readChar()", ex);
				}
				throw ex;
			}
			// Only a stored Character converts to char. Any other type is stepped back before the
			// conversion error is raised.
			if (nextField is global::java.lang.Character)
			{
				num = ((global::java.lang.Character)nextField).charValue();
			}
			else
			{
				// Here stepBack happens before the error is raised, not inside a catch as in the
				// parse-based reads.
				providerStreamMessage.stepBack();
				global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.throwBadConvertException(nextField, "", "Character", global::ikvm.@internal.ClassLiteral<global::javax.jms.MessageFormatException>.Value);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readChar()", global::java.lang.Character.valueOf((char)num));
			}
			return (char)num;
		}

		// Reads the next field as a 32-bit int through parseInt. The step-back rules match
		// readBoolean's. No narrowing is needed, because num is already an int.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 79, 103, 240, 69, 204, 255, 21, 94, 229,
			37, 98, 103, 211, 107, 103, 179, 168, 98, 103,
			211, 107, 103, 179, 200, 103, 182
		})]
		public virtual int readInt()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readInt()");
			}
			// Errors from getNextField leave before the try block and are not stepped back.
			object nextField = getNextField("readInt");
			int num;
			try
			{
				// Same step-back rule as readBoolean when the conversion fails.
				num = global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.parseInt(nextField, "", global::ikvm.@internal.ClassLiteral<global::javax.jms.MessageFormatException>.Value);
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readInt()", ex, 1);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readInt()", ex, 1);
				}
				throw;
			}
			catch (global::System.Exception ex3)
			{
				global::java.lang.RuntimeException ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(ex3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex5 == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readInt()", ex5, 2);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readInt()", ex5, 2);
				}
				throw ex5;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readInt()", global::java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// Reads the next field as a 64-bit value through parseLong, with the same catch order and
		// step-back rules as readBoolean.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 135, 103, 240, 69, 204, 255, 21, 94, 229,
			37, 98, 103, 211, 107, 103, 179, 168, 98, 103,
			211, 107, 103, 179, 200, 103, 182
		})]
		public virtual long readLong()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readLong()");
			}
			object nextField = getNextField("readLong");
			// num is declared as long, so the parsed value is returned without the narrowing cast
			// that readByte and readShort use.
			long num;
			try
			{
				// Same step-back rule as readBoolean when the conversion fails.
				num = global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.parseLong(nextField, "", global::ikvm.@internal.ClassLiteral<global::javax.jms.MessageFormatException>.Value);
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readLong()", ex, 1);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readLong()", ex, 1);
				}
				throw;
			}
			catch (global::System.Exception ex3)
			{
				global::java.lang.RuntimeException ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(ex3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex5 == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readLong()", ex5, 2);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readLong()", ex5, 2);
				}
				throw ex5;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readLong()", global::java.lang.Long.valueOf(num));
			}
			return num;
		}

		// Reads the next field as a float through parseFloat, with the same catch order and
		// step-back rules as readBoolean.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 191, 103, 240, 69, 204, 255, 21, 94, 229,
			37, 98, 103, 211, 107, 103, 179, 168, 98, 103,
			211, 107, 103, 179, 200, 103, 182
		})]
		public virtual float readFloat()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readFloat()");
			}
			object nextField = getNextField("readFloat");
			// num holds the parsed float unchanged until it is returned.
			float num;
			try
			{
				// Same step-back rule as readBoolean when the conversion fails.
				num = global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.parseFloat(nextField, "", global::ikvm.@internal.ClassLiteral<global::javax.jms.MessageFormatException>.Value);
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readFloat()", ex, 1);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readFloat()", ex, 1);
				}
				throw;
			}
			catch (global::System.Exception ex3)
			{
				global::java.lang.RuntimeException ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(ex3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex5 == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readFloat()", ex5, 2);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readFloat()", ex5, 2);
				}
				throw ex5;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readFloat()", global::java.lang.Float.valueOf(num));
			}
			return num;
		}

		// Reads the next field as a double through parseDouble, with the same catch order and
		// step-back rules as readBoolean.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 247, 103, 240, 69, 204, 255, 22, 94, 229,
			37, 98, 103, 211, 107, 103, 179, 168, 98, 103,
			211, 107, 103, 179, 200, 103, 182
		})]
		public virtual double readDouble()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readDouble()");
			}
			object nextField = getNextField("readDouble");
			// num holds the parsed double unchanged until it is returned.
			double num;
			try
			{
				// Same step-back rule as readBoolean when the conversion fails.
				num = global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.parseDouble(nextField, "", global::ikvm.@internal.ClassLiteral<global::javax.jms.MessageFormatException>.Value);
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readDouble()", ex, 1);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readDouble()", ex, 1);
				}
				throw;
			}
			catch (global::System.Exception ex3)
			{
				global::java.lang.RuntimeException ex5 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(ex3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex5 == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readDouble()", ex5, 2);
				}
				providerStreamMessage.stepBack();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readDouble()", ex5, 2);
				}
				throw ex5;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readDouble()", global::java.lang.Double.valueOf(num));
			}
			return num;
		}

		// Reads the next field as text. It uses no parse helper. Instead it branches on the stored
		// type, so a stored char, number or boolean reads as text, but a byte array does not.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 47, 103, 176, 140, 130, 107, 135, 98, 168,
			139, 149, 162, 167, 103, 177
		})]
		public virtual string readString()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readString()");
			}
			object nextField = getNextField("readString");
			// Only the string, null and other-type branches replace this value. The byte array
			// branch raises an error instead.
			string text = null;
			// A null field reads as null rather than failing.
			if (nextField is string || nextField == null)
			{
				// C# allows casting null to string, so a null field returns null here. This is why
				// getNextField lets null through for readString.
				text = (string)nextField;
			}
			else if (nextField is byte[])
			{
				// Byte arrays are the one type refused as a string; the field is stepped back
				// first so it can be read with readBytes or readObject.
				providerStreamMessage.stepBack();
				global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.throwBadConvertException(nextField, "", "String", global::ikvm.@internal.ClassLiteral<global::javax.jms.MessageFormatException>.Value);
			}
			else
			{
				// Other types give their Java string form: a stored Integer 42 reads as "42",
				// Boolean true as "true".
				text = global::java.lang.Object.instancehelper_toString(nextField);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readString()", text);
			}
			return text;
		}

		// Hands a byte array element to the caller in buffer-sized pieces. Each call returns the
		// number of bytes copied, or -1 once the element is used up. bytesElement,
		// bytesElementOffset and partReadBytesElement carry the element from one call to the next,
		// and reset clears them.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 86, 103, 250, 70, 171, 171, 140, 163, 98,
			103, 183, 194, 104, 113, 167, 105, 103, 183, 226,
			71, 139, 245, 69, 227, 72, 145, 103, 177, 199,
			111, 133, 100, 162, 227, 69, 134, 103, 130, 167,
			228, 69, 98, 103, 183, 162, 149, 111, 103, 184
		})]
		public virtual int readBytes(byte[] value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBytes(byte [ ])", new object[1] { value });
			}
			// Checked here as well because a call that continues a part-read element skips
			// getNextField and its check.
			checkBodyReadable("readBytes");
			// The first call for an element takes a new field from the stream. Later calls carry
			// on from bytesElementOffset in the array kept from that field.
			if (!partReadBytesElement)
			{
				// getNextField repeats the readable check and the part-read check. The flag is
				// known to be false on this path, so this call takes a fresh field from the
				// provider.
				object nextField = getNextField("readBytes");
				int num;
				if (nextField == null)
				{
					// A null field is consumed and reported as -1, the same value that ends an
					// element.
					num = -1;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBytes(byte [ ])", global::java.lang.Integer.valueOf(num), 1);
					}
					return num;
				}
				if (nextField is byte[])
				{
					// The field object is kept without a copy; bytes are only copied out of it,
					// below, into the caller's buffer. The offset starts over at 0 for each new
					// element.
					bytesElement = (byte[])nextField;
					bytesElementOffset = 0;
					// An empty array returns 0 rather than -1 and leaves no element open, so the
					// next call reads the following field.
					if (bytesElement.Length == 0)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBytes(byte [ ])", global::java.lang.Integer.valueOf(0), 2);
						}
						// The flag is still false on this path, so the empty element is finished
						// at once and the buffer is never checked.
						return 0;
					}
				}
				else
				{
					// Stepping back before the conversion error leaves the field in place, so the
					// caller can read it again with a method that fits its type.
					providerStreamMessage.stepBack();
					global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.throwBadConvertException(nextField, "", "byte[]", global::ikvm.@internal.ClassLiteral<global::javax.jms.MessageFormatException>.Value);
				}
			}
			// A null buffer is rejected whether the element is new or part read.
			if (value == null)
			{
				// This check comes after a new field has been taken. On the first call for an
				// element, a null buffer therefore leaves that element consumed and bytesElement
				// set, with the flag still false, and the next call reads the following field. A
				// null field or an empty array returns -1 or 0 before this check, so a null buffer
				// is not rejected for them.
				global::java.lang.NullPointerException ex = (global::java.lang.NullPointerException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0059", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBytes(byte [ ])", ex);
				}
				throw ex;
			}
			// Bytes still unread in the current element; the copy is the smaller of this and the
			// caller's buffer. With a 10-byte element and a 4-byte buffer, the calls return 4, 4,
			// then 2, and the next call moves to the following field. With an 8-byte element they
			// return 4, 4, then -1, because the third call finds nothing left.
			int num2 = bytesElement.Length - bytesElementOffset;
			// num3 is the number of bytes copied this call, the smaller of the bytes remaining and
			// the buffer length. With 6 bytes left and a 16-byte buffer, it is 6.
			int num3;
			if (num2 > value.Length)
			{
				num3 = value.Length;
			}
			else
			{
				num3 = num2;
			}
			// A full buffer means more bytes may remain, so the element stays open and
			// getNextField refuses every other read until a call copies fewer bytes than the
			// buffer holds. This is why an element whose length is an exact multiple of the buffer
			// needs one extra call, returning -1, to close it.
			if (num3 == value.Length)
			{
				partReadBytesElement = true;
			}
			else
			{
				partReadBytesElement = false;
			}
			// Nothing left to copy marks the end of the element. The flag was cleared just above,
			// so the next read takes a new field.
			if (num3 == 0)
			{
				// A result of -1 marks the end of an element. The only way a 0 is returned is for
				// an empty element, so a caller can tell the two apart.
				int num4 = -1;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBytes(byte [ ])", global::java.lang.Integer.valueOf(num4), 3);
				}
				return num4;
			}
			// Bytes are always copied to the start of the caller's buffer. Bytes beyond num3 in
			// the buffer are left as they were.
			global::java.lang.System.arraycopy(bytesElement, bytesElementOffset, value, 0, num3);
			// The offset only advances by what was copied, so it stays between 0 and
			// bytesElement.Length.
			bytesElementOffset += num3;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readBytes(byte [ ])", global::java.lang.Integer.valueOf(num3), 4);
			}
			// On this path the return value lies between 1 and value.Length.
			return num3;
		}

		// Returns the next field in its stored form and accepts a null field. Like every other
		// read, it is refused while a byte array element is half read.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 206, 103, 240, 70, 236, 70, 104, 109, 103,
			111, 130, 162, 103, 177
		})]
		public virtual object readObject()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readObject()");
			}
			object nextField = getNextField("readObject");
			object result;
			// Byte arrays are returned as a fresh copy, so changes by the caller do not reach the
			// stored element. Other values are returned as stored.
			if (nextField is byte[])
			{
				byte[] array = (byte[])nextField;
				// num is the stored length, so an empty stored array comes back as a new empty
				// array.
				int num = array.Length;
				byte[] array2 = new byte[num];
				result = array2;
				global::java.lang.System.arraycopy(nextField, 0, array2, 0, num);
			}
			else
			{
				// Values other than byte arrays, null included, go back as the stored reference
				// with no conversion.
				result = nextField;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "readObject()", result);
			}
			return result;
		}

		// Appends a boolean field through the provider's boolean writer, after the writable check.
		// Unlike writeObject, the typed writers do no type test and no copy.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 158, 181, 66, 103, 223, 0, 139, 140, 103, 178 })]
		public virtual void writeBoolean(bool x)
		{
			// The value is held as 0 or 1 and turned back into a bool for both the trace and the
			// write, so the field written always equals x.
			int num = x ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeBoolean(boolean)", new object[1] { global::java.lang.Boolean.valueOf(num != 0) });
			}
			checkBodyWriteable("writeBoolean");
			providerStreamMessage.writeBoolean(num != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeBoolean(boolean)");
			}
		}

		// Appends a byte field. The parameter is an unsigned .NET byte, and it goes to the
		// provider unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 158, 176, 163, 103, 223, 0, 139, 140, 103, 146 })]
		public virtual void writeByte(byte x)
		{
			// Widening a byte to int gives 0 to 255, and the cast back restores the same byte, so
			// 200 is written as 200.
			int num = x;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeByte(byte)", new object[1] { global::java.lang.Byte.valueOf((byte)num) });
			}
			checkBodyWriteable("writeByte");
			providerStreamMessage.writeByte((byte)num);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeByte(byte)");
			}
		}

		// Appends a 16-bit field through the provider's short writer, after the writable check.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 158, 170, 98, 103, 223, 0, 139, 140, 103, 178 })]
		public virtual void writeShort(short x)
		{
			// A short widens to an int and narrows back to the same value, so -5 is written as -5.
			int num = x;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeShort(short)", new object[1] { global::java.lang.Short.valueOf((short)num) });
			}
			checkBodyWriteable("writeShort");
			providerStreamMessage.writeShort((short)num);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeShort(short)");
			}
		}

		// Appends a single char field through the provider's char writer, after the writable
		// check.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 158, 164, 66, 103, 223, 0, 139, 140, 103, 146 })]
		public virtual void writeChar(char x)
		{
			// Widening to int and narrowing back keeps every 16-bit char value, so 'A' (65) is
			// written as 'A'.
			int num = x;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeChar(char)", new object[1] { global::java.lang.Character.valueOf((char)num) });
			}
			checkBodyWriteable("writeChar");
			providerStreamMessage.writeChar((char)num);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeChar(char)");
			}
		}

		// Appends a 32-bit field through the provider's int writer. The value needs no widening or
		// narrowing.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 163, 76, 103, 223, 0, 139, 140, 103, 146 })]
		public virtual void writeInt(int x)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeInt(int)", new object[1] { global::java.lang.Integer.valueOf(x) });
			}
			checkBodyWriteable("writeInt");
			providerStreamMessage.writeInt(x);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeInt(int)");
			}
		}

		// Appends a 64-bit field through the provider's long writer, after the writable check.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 163, 98, 103, 223, 0, 139, 140, 103, 146 })]
		public virtual void writeLong(long x)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeLong(long)", new object[1] { global::java.lang.Long.valueOf(x) });
			}
			checkBodyWriteable("writeLong");
			providerStreamMessage.writeLong(x);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeLong(long)");
			}
		}

		// Appends a float field through the provider's float writer, after the writable check.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 163, 120, 103, 223, 1, 139, 141, 103, 178 })]
		public virtual void writeFloat(float x)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeFloat(float)", new object[1] { global::java.lang.Float.valueOf(x) });
			}
			checkBodyWriteable("writeFloat");
			providerStreamMessage.writeFloat(x);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeFloat(float)");
			}
		}

		// Appends a double field through the provider's double writer, after the writable check.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 163, 143, 103, 223, 1, 139, 141, 103, 178 })]
		public virtual void writeDouble(double x)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeDouble(double)", new object[1] { global::java.lang.Double.valueOf(x) });
			}
			checkBodyWriteable("writeDouble");
			providerStreamMessage.writeDouble(x);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeDouble(double)");
			}
		}

		// Appends a text field through the provider's string writer, after the writable check.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 163, 166, 103, 218, 139, 140, 103, 178 })]
		public virtual void writeString(string x)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeString(String)", new object[1] { x });
			}
			checkBodyWriteable("writeString");
			// There is no null check here, so a null string is handed to the provider as is.
			providerStreamMessage.writeString(x);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeString(String)");
			}
		}

		// Appends a whole byte array as one element. The array is copied first, so later changes
		// to the caller's array do not reach the stored field.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163, 189, 103, 218, 235, 69, 99, 104, 107, 163,
			140, 103, 178
		})]
		public virtual void writeBytes(byte[] x)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeBytes(byte [ ])", new object[1] { x });
			}
			checkBodyWriteable("writeBytes");
			// Null is passed to the provider as is; only a non-null array is copied.
			if (x != null)
			{
				byte[] array = x;
				byte[] array2 = new byte[array.Length];
				global::java.lang.System.arraycopy(array, 0, array2, 0, array.Length);
				x = array2;
			}
			// The copy, not x, reaches the provider, so the caller may reuse or change its array
			// after this returns.
			providerStreamMessage.writeBytes(x);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeBytes(byte [ ])");
			}
		}

		// Appends part of an array as a single element. The slice always goes into a new array of
		// exactly len bytes, so it never shares storage with x.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 163, 221, 103, 255, 13, 69, 171, 103, 138, 140, 103, 178 })]
		public virtual void writeBytes(byte[] x, int offset, int len)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The offset and length are boxed into Integer objects only for the trace record.
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeBytes(byte [ ],int,int)", new object[3]
				{
					x,
					global::java.lang.Integer.valueOf(offset),
					global::java.lang.Integer.valueOf(len)
				});
			}
			checkBodyWriteable("writeBytes");
			// Writes bytes offset to offset+len-1 as one element. With a 10-byte x, offset 2 and
			// len 3, the element holds x[2], x[3] and x[4]. A negative len, a bad range or a null
			// x fails here, before anything reaches the provider.
			byte[] array = new byte[len];
			// java.lang.System.arraycopy checks the range against x. With a non-null x, a len of 0
			// writes an empty element.
			global::java.lang.System.arraycopy(x, offset, array, 0, len);
			providerStreamMessage.writeBytes(array);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "writeBytes(byte [ ],int,int)");
			}
		}

		// Switches the body to read mode, rewinds it, and then drops any half-read byte array
		// state, so the next readBytes call starts on a fresh field.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 164, 44, 103, 208, 166, 139, 103, 146 })]
		public virtual void reset()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "reset()");
			}
			// The body is marked read-only first, then the provider is rewound, so reads start
			// again at the first field.
			setBodyReadOnly();
			providerStreamMessage.reset();
			// The readBytes state is cleared only after the provider reset. If setBodyReadOnly or
			// the provider reset throws, the state is left as it was.
			partReadBytesElement = false;
			bytesElement = null;
			bytesElementOffset = 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "reset()");
			}
		}

		// Overrides the base hook that makes a new provider message. It asks
		// providerMessageFactory for a stream message and keeps the result in
		// providerStreamMessage as the field store.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			164, 63, 103, 218, 99, 151, 130, 178, 103, 182
		})]
		protected internal override global::com.ibm.msg.client.provider.ProviderMessage createProviderMessage(global::com.ibm.msg.client.jms.@internal.JmsSessionImpl session)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "createProviderMessage(JmsSessionImpl)", new object[1] { session });
			}
			// Without a session the factory gets null for the provider session. The result is also
			// kept in providerStreamMessage, which every read and write goes through.
			if (session != null)
			{
				// The factory receives the session's provider-side session object, from
				// getProviderSession.
				providerStreamMessage = this.providerMessageFactory.createStreamMessage(session.getProviderSession());
			}
			else
			{
				providerStreamMessage = this.providerMessageFactory.createStreamMessage(null);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "createProviderMessage(JmsSessionImpl)", providerStreamMessage);
			}
			return providerStreamMessage;
		}

		// The hash depends only on the current provider message, so it changes if
		// createProviderMessage later replaces that message.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 164, 86, 104, 162, 108 })]
		public override int hashCode()
		{
			// Before a provider message exists the hash is 0. After that it is the provider
			// message's hash, so two wrappers of one provider message hash alike.
			if (providerStreamMessage == null)
			{
				return 0;
			}
			return global::java.lang.Object.instancehelper_hashCode(providerStreamMessage);
		}

		// Adds the stored fields to the base description, taken from the list getStreamData
		// returns rather than through the read methods. The readBytes state is not touched.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			164, 161, 167, 139, 108, 102, 103, 108, 105, 138,
			100, 135, 105, 236, 57, 232, 74, 101, 247, 71,
			226, 61, 225, 69, 156
		})]
		public override string toString()
		{
			string text = base.toString();
			// The buffer starts with a newline, so the field list begins on its own line after the
			// base text.
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer("\n");
			try
			{
				global::java.util.ArrayList streamData = providerStreamMessage.getStreamData();
				// A null list adds nothing beyond the leading newline.
				if (streamData != null)
				{
					int num = streamData.size();
					// At most MAX_ELEMENTS_IN_TO_STRING fields are listed, one per line, with null
					// shown as "<null>". With 40 fields, the first 32 print, followed by a "..."
					// line.
					int num2 = ((num > MAX_ELEMENTS_IN_TO_STRING) ? MAX_ELEMENTS_IN_TO_STRING : num);
					for (int i = 0; i < num2; i++)
					{
						// Each field is appended in its own string form, so a byte array prints as
						// the array object's text, not as its contents.
						object @object = streamData.get(i);
						if (@object == null)
						{
							@object = "<null>";
						}
						stringBuffer.append(@object);
						stringBuffer.append("\n");
					}
					if (num > MAX_ELEMENTS_IN_TO_STRING)
					{
						stringBuffer.append("...\n");
					}
				}
			}
			catch (global::javax.jms.JMSException)
			{
			}
			// When getStreamData throws a JMSException, the buffer holds only the leading newline,
			// so the base text comes back with just that added.
			text = new global::java.lang.StringBuilder().append(text).append(stringBuffer.toString()).toString();
			return text;
		}

		// Runs once, before the class is first used.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 129, 101, 103, 187 })]
		static JmsStreamMessageImpl()
		{
			global::com.ibm.msg.client.jms.@internal.JmsMessageImpl.tm();
			// When tracing is on at class load, the SCCS id is recorded once.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsStreamMessageImpl", "static", "SCCS id", sccsid);
			}
		}

		// Deserialization constructor. It passes the data to the base constructor and sets none of
		// this class's fields, so messageType is not assigned here and the readBytes fields keep
		// their defaults: false, null and 0.
		[global::IKVM.Attributes.HideFromJava]
		protected JmsStreamMessageImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
