/*
 * Represents a publish/subscribe message layered over a base message that holds an encoded message
 * handle and its connection. It exposes JMS header getters and setters, typed properties, and a
 * java.util.Map view of the same properties. Two static construct factories pick a body-specific
 * subclass from a type code: one reads the code from a received handle, and the other takes it
 * directly for messages the application creates. Typed property setters check the read-only flag
 * and the name, write into the local props table, and then push the whole table to the base with
 * setProperties. Getters fill props lazily from getProperties on first read. Map-style methods
 * such as put, putAll, get and clear work on getProperties directly and skip those checks, and
 * session and consumer references are attached after construction for acknowledge, dispatch and
 * isFor.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using com.ibm.disthub2.client;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.spi;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.jms.@internal;
using java.io;
using java.lang;
using java.util;


namespace com.ibm.msg.client.wmq.v6.direct.@internal {
	
	
	/// <summary>
	/// The interfaces listed here, together with the ones in the class declaration, let the message
	/// be passed wherever a provider message, a property context or a java.util.Map is expected.
	/// The Map methods further down are all backed by the table that getProperties returns, not by
	/// the cached props field.
	/// </summary>
	[Implements(new string[] {"com.ibm.msg.client.provider.ProviderMessage", "java.io.Serializable", "com.ibm.disthub2.spi.ClientLogConstants", "com.ibm.disthub2.spi.ClientExceptionConstants"})]
	[Serializable]
	public class MessageImpl : global::com.ibm.disthub2.impl.client.MessageImpl, global::com.ibm.msg.client.provider.ProviderMessage, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, global::com.ibm.disthub2.spi.ClientLogConstants, global::com.ibm.disthub2.spi.LogConstants, global::com.ibm.disthub2.spi.BuildConstants, global::com.ibm.disthub2.spi.ClientExceptionConstants, global::com.ibm.disthub2.spi.ExceptionConstants, global::System.Runtime.Serialization.ISerializable {
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ajl()
		{
		}

		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// This identifier is written to the trace once, from the static constructor, and only when
		// tracing is already on at the time the class is loaded.
		private const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/MessageImpl.java";
		
		// This debug sink is created in the static constructor, and the debugIt checks in almost
		// every method read it. The first check in each method uses mask 32 and the last uses 64,
		// and only when the bit is enabled is anything written.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;
		
		public const global::System.String CLASS_NONE = "jms_none";
		
		public const global::System.String CLASS_TEXT = "jms_text";
		
		public const global::System.String CLASS_OBJECT = "jms_object";
		
		public const global::System.String CLASS_MAP = "jms_map";
		
		public const global::System.String CLASS_STREAM = "jms_stream";
		
		public const global::System.String CLASS_BYTES = "jms_bytes";
		
		internal global::System.String messageClass;
		
		// setSession fills this in. acknowledge checks the transacted flag and the acknowledge
		// mode only when it is non-null.
		private global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl session;
		
		// setConsumer fills this in. dispatch forwards the message to it, and isFor compares an
		// argument against it by reference, so both depend on the tag being set first.
		private global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl consumer;
		
		// Set for received messages. clearBody resets it.
		protected internal bool readOnly;
		
		// Guards all typed property setters. Only clearProperties resets it.
		protected internal bool propertiesReadOnly;

        // This is the Java serialisation version identifier. Changing it makes streams written
        // with the current value unreadable as this class.
        private const long serialVersionUID = (-4266952183484564154L);
		
		// Local copy of the expiration. The getter reads the header field instead.
		internal long expiration;
		
		// The flag lives only in this object, not in the base header. Both constructors start it
		// at false, and in this class only setJMSRedelivered changes it. A message built from a
		// handle therefore reports false until that setter runs.
		internal bool redelivered;
		
		// This holds the property cache. It is null on received messages until first read, and it
		// is pushed to the base message after each typed set.
		internal global::java.util.Dictionary props;
		
		// Cached "ID:" string, built lazily by getJMSMessageID or set directly.
		internal global::System.String messageId;
		
		// Both constructors start this at true, and it changes only through setDisposable.
		// getDisposable reports it back, and this class does not act on it.
		internal bool isDisposable;
		
		// This is a plain local store written by setJMSEncoding. It is neither put into the
		// property table nor passed to the base message here, and it is 0 until set.
		private int encoding;
		
		// Like encoding, this is held only locally and is null until setJMSCharset is called.
		private global::System.String charset;
		
		// isSettablePropertyName needs this table for any name starting with "JMS" that is not one
		// of the four names it accepts directly. Both public-facing constructors create it, but
		// the serialisation constructor does not assign it.
		[NonSerialized]
		internal global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSStringResources jmsStrings;
		
		// This is the sentinel stored for null property values, because Hashtable rejects null.
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static global::java.lang.StringBuffer NULL;
		
		// construct(MessageHandle, ConnectionImpl) uses this constructor for any body-type code
		// outside 2 to 6. The base constructor receives the handle and connection first, before
		// any field here is set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MessageImpl(global::com.ibm.disthub2.impl.formats.MessageHandle cursor, global::com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl conn)
			: base(cursor, conn)
		{
			// These defaults are set before tracing. The trace entry can call back into this
			// object, and it needs valid fields to work with.
			this.messageClass = CLASS_NONE;
			// The local expiration copy starts at zero. It is separate from the header value that
			// getJMSExpiration returns, so for a received message the two need not agree.
			this.expiration = 0L;
			this.redelivered = false;
			this.isDisposable = true;
			// Each message gets its own resource object. Without it, setting any property whose
			// name starts with "JMS" would fail in the name check.
			this.jmsStrings = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSStringResources();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "<init>(MessageHandle,ConnectionImpl)", new object[] {cursor, conn});
			}
			// The debug calls only write when their mask bit is enabled, so they do not change
			// state. The cursor is passed so the debug output can show the handle this message
			// wraps.
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "MessageImpl", cursor);
			}
			// A message built over an incoming handle is read-only in both body and properties.
			// The props field stays null here and is filled lazily from getProperties on first
			// read.
			this.readOnly = true;
			this.propertiesReadOnly = true;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "MessageImpl");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "<init>(MessageHandle,ConnectionImpl)");
			}
		}
		
		// This builds a message with no received handle, for the application to fill. The base
		// class's no-argument constructor runs implicitly before this body, and construct(int)
		// uses this constructor for unknown type codes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MessageImpl()
		{
			this.messageClass = CLASS_NONE;
			this.expiration = 0L;
			this.redelivered = false;
			this.isDisposable = true;
			this.jmsStrings = new global::com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSStringResources();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "<init>()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "MessageImpl");
			}
			// A locally created message starts writable with an empty property table. The setters
			// rely on props being non-null, so the table must exist before any of them run.
			this.readOnly = false;
			this.propertiesReadOnly = false;
			// This must be a Hashtable rather than another Dictionary, because propertyExists
			// casts props to Hashtable. Any other Dictionary subclass here would make that cast
			// throw.
			this.props = new global::java.util.Hashtable();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "MessageImpl");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "<init>()");
			}
		}
		
		// This factory is used for handles arriving from the connection and by duplicate. It reads
		// one choice from the handle and passes that same handle object and connection on to the
		// chosen subclass constructor. Nothing in this method copies or re-parses the handle.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl construct(global::com.ibm.disthub2.impl.formats.MessageHandle cursor, global::com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl conn)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "construct(MessageHandle,ConnectionImpl)", new object[] {cursor, conn});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "construct", cursor, conn);
			}
			// Each branch of the switch, the default included, assigns this variable, so the
			// method never returns the null it starts with.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl message = null;
			// The body-type choice read from the handle picks the subclass: 2 object, 3 bytes, 4
			// text, 5 stream and 6 map. Any other value falls back to a plain message with no
			// body.
			switch (cursor.getChoice(157))
			{
				case 2:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl(cursor, conn);
					break;
				}
				
				case 3:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.BytesMessageImpl(cursor, conn);
					break;
				}
				
				case 4:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.TextMessageImpl(cursor, conn);
					break;
				}
				
				case 5:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.StreamMessageImpl(cursor, conn);
					break;
				}
				
				case 6:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.MapMessageImpl(cursor, conn);
					break;
				}
				
				default:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl(cursor, conn);
					break;
				}
				
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "construct", message);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "construct(MessageHandle,ConnectionImpl)", message);
			}
			return message;
		}
		
		// The correlation ID comes straight from the base message with no conversion here. A value
		// stored through setJMSCorrelationID with an "ID:" prefix is not decoded on the way out,
		// and getJMSCorrelationIDAsBytes builds on this method.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::System.String getJMSCorrelationID()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSCorrelationID");
			}
			global::System.String correlationId = this.getCorrelationID();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSCorrelationID", correlationId);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSCorrelationID()", "getter", correlationId);
			}
			return correlationId;
		}
		
		// setJMSDeliveryMode calls this before touching persistence. It is static, so any other
		// caller can run the same check without an instance.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		internal static void validateDeliveryMode(int mode)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "validateDeliveryMode(int)", new object[] {global::java.lang.Integer.valueOf(mode)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "validateDeliveryMode", global::java.lang.Integer.valueOf(mode));
			}
			// Only 1 and 2 get past this first check. Any other mode, such as 0 or 3, fails with
			// MQJMS1042.
			if (mode != 1 && mode != 2)
			{
				// The MQJMS1042 text is only used as the exception message. Unlike the MQJMS6401
				// branch below, the key itself is not passed to the exception as its error code.
				global::System.String key = "MQJMS1042";
				global::System.String message = ConfigEnvironment.getErrorMessage(key);
				global::javax.jms.JMSException exception = new global::javax.jms.JMSException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "validateDeliveryMode(int)", exception, 1);
				}
				throw exception;
			}
			// Mode 2 is also rejected here with its own key, so 1 is the only mode this validation
			// ever accepts.
			if (mode == 2)
			{
				global::System.String key2 = "MQJMS6401";
				global::System.String message2 = ConfigEnvironment.getErrorMessage(key2);
				global::javax.jms.JMSException exception2 = new global::javax.jms.JMSException(message2, key2);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "validateDeliveryMode(int)", exception2, 2);
				}
				throw exception2;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "validateDeliveryMode");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "validateDeliveryMode(int)");
			}
		}
		
		// This is the general property setter. It checks, in this order, the read-only flag, a
		// blank name and then the name rules, which is the same order the typed setters use, and
		// only after that does it inspect the value's runtime type. setBatchProperties routes each
		// of its entries through this method.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setObjectProperty(global::System.String name, global::System.Object value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setObjectProperty(String,Object)", new object[] {name, value});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setObjectProperty", name, value);
			}
			// Messages built from a received handle start with their properties read-only. Writes
			// fail here until clearProperties resets the flag.
			if (this.propertiesReadOnly)
			{
				// The read-only test comes first. A message with read-only properties therefore
				// reports MessageNotWriteableException even when the name is also blank or
				// malformed.
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setObjectProperty(String,Object)", notWriteable, 1);
				}
				throw notWriteable;
			}
			// A null or all-blank name is a caller error. It raises IllegalArgumentException here,
			// whereas a malformed but non-blank name raises MessageFormatException below.
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setObjectProperty(String,Object)", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			// The name must pass the identifier and reserved-prefix rules. It is checked before
			// anything is written, so a rejected name leaves the map unchanged.
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setObjectProperty(String,Object)", invalidName, 3);
				}
				throw invalidName;
			}
			if (value == null)
			{
				// A null value is stored as the shared NULL marker, because Hashtable cannot hold
				// null values. The getters that check for NULL turn it back into null.
				this.props.put(name, NULL);
			}
			else
			{
				if (value is byte[])
				{
					// A byte array is stored as given, so a later getBytesProperty on this
					// name returns the same bytes.
					this.props.put(name, value);
				}
				else
				{
					// Only strings, boxed numbers and booleans get through. Any other object, such
					// as a Character or a collection, raises MQJMS0006 and leaves the property map
					// unchanged.
					if (!(value is global::System.String) && !(value is global::java.lang.Number) && !(value is global::java.lang.Boolean))
					{
						global::System.String formatKey = "MQJMS0006";
						global::System.String formatMessage = ConfigEnvironment.getErrorMessage(formatKey);
						global::javax.jms.MessageFormatException formatException = new global::javax.jms.MessageFormatException(formatMessage, formatKey);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setObjectProperty(String,Object)", formatException, 4);
						}
						throw formatException;
					}
					this.props.put(name, value);
				}
			}
			// The whole property table is handed back to the base message after each change, so
			// the encoded message stays in step with props. Skipping this would leave the change
			// visible only through this object's cache.
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setObjectProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setObjectProperty(String,Object)");
			}
		}
		
		// The check first applies identifier syntax to every character and then the
		// reserved-prefix rule. For example, "JMSXGroupSeq" passes the character loop, starts with
		// "JMS" and matches the group pair, so it is accepted. "JMSXUserID" falls through to the
		// table lookup and is accepted only if the table lists it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isSettablePropertyName(global::System.String name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isSettablePropertyName(String)", new object[] {name});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "Checking property name for validity", name);
			}
			// A null name returns false here, before charAt is reached. That keeps the method
			// usable on its own, even though the setters reject null earlier.
			if (name == null)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isSettablePropertyName(String)", global::java.lang.Boolean.valueOf(false), 1);
				}
				return false;
			}
			// The first character must be a legal Java identifier start. For example "1abc" and
			// "-x" are refused, while "_x" and "$x" are accepted. Callers have already rejected
			// empty names, so charAt(0) is in range.
			if (!global::java.lang.Character.isJavaIdentifierStart(global::java.lang.String.instancehelper_charAt(name, 0)))
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isSettablePropertyName(String)", global::java.lang.Boolean.valueOf(false), 2);
				}
				return false;
			}
			// Every later character must be a Java identifier part. A name such as "a.b" or "a b"
			// therefore fails.
			for (int index = 1; index < global::java.lang.String.instancehelper_length(name); index++)
			{
				if (!global::java.lang.Character.isJavaIdentifierPart(global::java.lang.String.instancehelper_charAt(name, index)))
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isSettablePropertyName(String)", global::java.lang.Boolean.valueOf(false), 3);
					}
					return false;
				}
			}
			// Names starting with "JMS" are reserved. Only the two IBM encoding and character-set
			// names, the JMSX group pair, and keys in the JMS_IBM_names table may be set. Other
			// names with this prefix, such as "JMSFoo", are refused.
			if (global::java.lang.String.instancehelper_startsWith(name, "JMS"))
			{
				if (global::java.lang.String.instancehelper_equals(name, "JMS_IBM_Encoding") || global::java.lang.String.instancehelper_equals(name, "JMS_IBM_Character_Set"))
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isSettablePropertyName(String)", global::java.lang.Boolean.valueOf(true), 4);
					}
					return true;
				}
				if (global::java.lang.String.instancehelper_equals(name, "JMSXGroupID") || global::java.lang.String.instancehelper_equals(name, "JMSXGroupSeq"))
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isSettablePropertyName(String)", global::java.lang.Boolean.valueOf(true), 5);
					}
					return true;
				}
				else
				{
					// Any remaining "JMS" name is allowed only when the string-resource table
					// lists it as a key.
					bool known = this.jmsStrings.getJMS_IBM_names().containsKey(name);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isSettablePropertyName(String)", global::java.lang.Boolean.valueOf(known), 6);
					}
					return known;
				}
			}
			// Names that pass the character rules and do not begin with the exact text "JMS" are
			// accepted. The prefix test is case-sensitive, so "orderId" and "jmsLocal" are both
			// allowed.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isSettablePropertyName(String)", global::java.lang.Boolean.valueOf(true), 7);
			}
			return true;
		}
		
		// This converts the text after offset into bytes, two hex characters per byte.
		// Character.digit with radix 16 accepts both upper and lower case digits, so "0a" and "0A"
		// give the same byte. setJMSCorrelationID uses it only to check "ID:" values.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		internal virtual byte[] hexToBin(global::System.String str, int offset)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "hexToBin(String,int)", new object[] {str, global::java.lang.Integer.valueOf(offset)});
			}
			// The offset counts characters to skip, such as 3 for the "ID:" prefix. When nothing
			// remains after the offset, an empty array is returned rather than an error.
			int length = global::java.lang.String.instancehelper_length(str) - offset;
			if (length == 0)
			{
				byte[] empty = new byte[0];
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "hexToBin(String,int)", empty, 1);
				}
				return empty;
			}
			// A negative remainder means the offset lies past the end of the string. An odd
			// remainder cannot form whole bytes. Both throw the same JMSException carrying the
			// whole input string.
			if (length < 0 || length % 2 != 0)
			{
				global::javax.jms.JMSException oddLength = new global::javax.jms.JMSException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-297750435, new object[] {str}));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "hexToBin(String,int)", oddLength, 1);
				}
				throw oddLength;
			}
			// After halving, length counts output bytes rather than characters. For example,
			// "ID:0A1B" with offset 3 leaves 4 characters, which gives 2 bytes.
			length /= 2;
			byte[] val = new byte[length];
			// Byte i is built from the characters at offset+2i and offset+2i+1. With offset 3 and
			// "ID:0A1B", byte 0 reads "0A" to give 0x0A, and byte 1 reads "1B" to give 0x1B.
			for (int index = 0; index < length; index++)
			{
				// Character.digit returns -1 for a non-hex character, and shifting it keeps the
				// value negative, so the check below catches a bad digit in either half.
				int high = (global::java.lang.Character.digit(global::java.lang.String.instancehelper_charAt(str, 2 * index + offset), 16) << 4);
				int low = global::java.lang.Character.digit(global::java.lang.String.instancehelper_charAt(str, 2 * index + offset + 1), 16);
				if (high < 0 || low < 0)
				{
					global::javax.jms.JMSException badDigit = new global::javax.jms.JMSException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-297750435, new object[] {str}));
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "hexToBin(String,int)", badDigit, 2);
					}
					throw badDigit;
				}
				// The high nibble is already shifted left by 4, so adding the two halves gives the
				// byte. For example "7F" gives 0x70 + 0x0F = 127, and "FF" gives 255, which wraps
				// to -1 when held as a Java byte.
				val[index] = (byte)(high + low);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "hexToBin(String,int)", val, 2);
			}
			return val;
		}
		
		// The result does not depend on anything stored in the message. It is always 1, whatever
		// the handle or any earlier setter holds.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::java.lang.Integer getJMSDeliveryMode()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSDeliveryMode()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSDeliveryMode");
			}
			// The mode is fixed at 1 and does not read the persistence flag. This matches
			// setJMSDeliveryMode, which accepts nothing but 1.
			int val = 1;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSDeliveryMode", global::java.lang.Integer.valueOf(val));
			}
			global::java.lang.Integer mode = global::java.lang.Integer.valueOf(val);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSDeliveryMode()", mode);
			}
			return mode;
		}
		
		// The debug line at mask 64 reports the local expiration field, while the value returned
		// comes from getJMSExpirationField. On a received message the debug output can therefore
		// show 0 even when the returned header value differs.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::java.lang.Long getJMSExpiration()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSExpiration");
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSExpiration", global::java.lang.Long.valueOf(this.expiration));
			}
			global::java.lang.Long expirationValue = global::java.lang.Long.valueOf(this.getJMSExpirationField());
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSExpiration()", "getter", expirationValue);
			}
			return expirationValue;
		}
		
		// The priority is boxed from the base header, and no range check is applied on read.
		// validatePriority is the only place in this class that enforces 0 to 9.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::java.lang.Integer getJMSPriority()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSPriority()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSPriority");
			}
			int priority = this.getPriority();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSPriority", global::java.lang.Integer.valueOf(priority));
			}
			global::java.lang.Integer priorityValue = global::java.lang.Integer.valueOf(priority);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSPriority()", priorityValue);
			}
			return priorityValue;
		}
		
		// The header ID is turned into a fixed-width "ID:" string on first call and then cached in
		// messageId. toString calls this method, so printing a message can fill the cache as a
		// side effect.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::System.String getJMSMessageID()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSMessageID()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSMessageID");
			}
			// The ID string is built once from the numeric message ID and cached. A later
			// setJMSMessageID replaces the cached string, and the numeric ID is not consulted
			// again.
			if (this.messageId == null)
			{
				// Long.toHexString gives lower-case digits with no leading zeros, and it treats
				// the long as unsigned. A numeric ID of -1, for example, becomes sixteen "f"
				// characters before the zero padding is added.
				global::System.String hex = global::java.lang.Long.toHexString(this.getMessageID());
				int hexLength = global::java.lang.String.instancehelper_length(hex);
				// This left-pads the hex digits with zeros to 48 characters. For example, a
				// numeric ID of 0x1F gives "ID:" followed by 46 zeros and "1f". Long.toHexString
				// never yields more than 16 digits, so padding always happens.
				for (int index = hexLength; index < 48; index++)
				{
					hex = ("0" + hex);
				}
				this.messageId = ("ID:" + hex);
			}
			// An all-zero ID is reported as null, and the cache is cleared. Because of that, the
			// next call rebuilds the string from getMessageID.
			if (global::java.lang.String.instancehelper_equals(this.messageId, "ID:000000000000000000000000000000000000000000000000"))
			{
				this.messageId = null;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSMessageID", messageId);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSMessageID()", messageId);
			}
			// The result is null, a 51-character "ID:" string built here, or any other text stored
			// by setJMSMessageID, which is returned unchanged unless it equals the all-zero form.
			return this.messageId;
		}
		
		// The base timestamp is boxed with no conversion or default applied at this layer. After
		// resetJMSTimestamp it reads back whatever the base returns for the 0 that was stored.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::java.lang.Long getJMSTimestamp()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSTimestamp()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSTimestamp");
			}
			long timestamp = this.getTimestamp();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSTimestamp", global::java.lang.Long.valueOf(timestamp));
			}
			global::java.lang.Long timestampValue = global::java.lang.Long.valueOf(timestamp);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSTimestamp()", timestampValue);
			}
			return timestampValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::System.String getJMSDestinationAsString()
		{
			global::System.String destination = this.getTopicString();
			if (destination != null)
			{
				destination = ("topic://" + this.getTopicString());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSDestinationAsString()", "getter", destination);
			}
			return destination;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::System.String getJMSReplyToAsString()
		{
			global::System.String replyTo = this.getReplyString();
			if (replyTo != null)
			{
				replyTo = ("topic://" + this.getReplyString());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSReplyToAsString()", "getter", replyTo);
			}
			return replyTo;
		}
		
		// Only the local flag is read. It is false from construction and changes only through
		// setJMSRedelivered, and duplicate does not carry it over to the copy.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::java.lang.Boolean getJMSRedelivered()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSRedelivered");
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSRedelivered", global::java.lang.Boolean.valueOf(this.redelivered));
			}
			global::java.lang.Boolean redeliveredValue = global::java.lang.Boolean.valueOf(this.redelivered);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSRedelivered()", "getter", redeliveredValue);
			}
			return redeliveredValue;
		}
		
		// Like every typed getter, this fills props from getProperties on first use and then
		// enumerates that table's keys. toString walks this enumeration to list the properties.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::java.util.Enumeration getPropertyNames()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getPropertyNames()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getPropertyNames");
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::java.util.Enumeration names = this.props.keys();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getPropertyNames", names);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getPropertyNames()", names);
			}
			return names;
		}
		
		// Unlike the typed getters, which pass a null name straight to the table lookup, this
		// method refuses a null name with MQJMS1029 before any lookup. getStringProperty applies
		// the same guard.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::System.Object getObjectProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getObjectProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getObjectProperty", name1);
			}
			if (name1 == null)
			{
				global::javax.jms.JMSException nullName = new global::javax.jms.JMSException("MQJMS1029", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getObjectProperty(String)", nullName);
				}
				throw nullName;
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			// A missing name and the NULL marker both end up as null here, so a caller cannot tell
			// an absent property from one set to null. propertyExists and containsKey make that
			// distinction.
			global::System.Object stored = this.props.get(name1);
			global::System.Object result;
			// The NULL marker stands for a property set to null. Comparing by reference means a
			// real "<null>" string value is still returned as is.
			if (stored != null && stored != NULL)
			{
				result = stored;
			}
			else
			{
				result = null;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getObjectProperty", result);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getObjectProperty(String)", result);
			}
			return result;
		}
		
		// The elements come from getProperties rather than the cached props. A property set to
		// null therefore contributes the NULL marker object itself, which appears in the returned
		// set as a StringBuffer.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Set entrySet()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "entrySet()");
			}
			global::java.util.HashSet entries = new global::java.util.HashSet();
			// The set is built from the property values, not from key and value pairs, and a
			// HashSet collapses equal values. For example, two properties that are both 5 yield a
			// single element.
			global::java.util.Enumeration enumeration = this.getProperties().elements();
			while (enumeration.hasMoreElements())
			{
				entries.add(enumeration.nextElement());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "entrySet()", entries);
			}
			return entries;
		}
		
		// The call returns the value the table held before, or null when the key was new. Because
		// the value is not translated, a null passed here is not turned into the NULL marker.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::System.Object put(global::System.String arg0, global::System.Object arg1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "put(String,Object)", new object[] {arg0, arg1});
			}
			// Same bypass as putAll: no read-only or name validation is done, and the previous
			// value is returned as Map.put would return it.
			global::System.Object previous = this.getProperties().put(arg0, arg1);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "put(String,Object)", previous);
			}
			return previous;
		}
		
		// This is the factory for messages the application creates. The result has no handle from
		// the caller, so its header values come from whatever the chosen class's no-argument
		// constructor sets up.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl construct(int type)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "construct(int)", new object[] {global::java.lang.Integer.valueOf(type)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "construct", global::java.lang.Integer.valueOf(type));
			}
			global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl message = null;
			// The type codes here are the same ones the handle-based construct uses. Unknown codes
			// give a plain message. The new instance is writable, since the no-argument
			// constructors clear both read-only flags.
			switch (type)
			{
				case 2:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl();
					break;
				}
				
				case 3:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.BytesMessageImpl();
					break;
				}
				
				case 4:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.TextMessageImpl();
					break;
				}
				
				case 5:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.StreamMessageImpl();
					break;
				}
				
				case 6:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.MapMessageImpl();
					break;
				}
				
				default:
				{
					message = new global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl();
					break;
				}
				
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "construct", message);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "construct(int)", message);
			}
			return message;
		}
		
		// This produces an independent message of the same body type by round-tripping the handle
		// through a byte frame. That way the copy does not share the original's handle object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl duplicate()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "duplicate()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "duplicate");
			}
			// The message is re-serialised into a fresh frame and parsed back, so the copy owns
			// its own handle. The copy has the same concrete subclass, because it goes through
			// construct again.
			byte[] frame = global::com.ibm.disthub2.impl.formats.Framing.preFrame(this.cursor, global::com.ibm.disthub2.impl.formats.Framing.overhead(1, null, false), null);
			// The frame is stamped with this handle's interpreter id, its encoding schema id and
			// the full frame length before it is parsed back, so the copy is read with the same
			// schema as the original.
			global::com.ibm.disthub2.impl.formats.Framing.frameMessage(frame, this.cursor.getInterpreterId(), cursor.getEncodingSchema().getId(), frame.Length);
			global::com.ibm.disthub2.impl.formats.MessageHandle handle = global::com.ibm.disthub2.impl.formats.SchemaRegistry.getMessageHandle(frame, null);
			// This casts the base connection to ConnectionImpl, so it must be one when duplicate
			// is called.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl copy = global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl.construct(handle, (global::com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl)(global::System.Object) this.conn);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "duplicate", copy);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "duplicate()", copy);
			}
			// Only what is in the handle carries over. The copy gets fresh local state from its
			// constructor: no session or consumer, redelivered false, encoding 0, charset null,
			// and an empty messageId cache, with read-only flags as that constructor sets them.
			return copy;
		}
		
		// This records the session the message belongs to. acknowledge reads it, and passing null
		// makes acknowledge skip its mode check entirely.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setSession(global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl session)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setSession(SessionImpl)", "setter", session);
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setSession", session);
			}
			this.session = session;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setSession");
			}
		}
		
		// This only records the flag and has no other effect in this class.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setDisposable(bool disposable)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setDisposable(boolean)", "setter", global::java.lang.Boolean.valueOf(disposable));
			}
			this.isDisposable = disposable;
		}
		
		// This reports the flag last given to setDisposable, which is true for a new message.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool getDisposable()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getDisposable()", "getter", global::java.lang.Boolean.valueOf(this.isDisposable));
			}
			return this.isDisposable;
		}
		
		// This tags the message with the consumer that should receive it. dispatch calls into this
		// consumer, and isFor tests against it, so the tag must be in place before either runs.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setConsumer(global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl consumer)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setConsumer(MessageConsumerImpl)", "setter", consumer);
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setConsumer", consumer);
			}
			this.consumer = consumer;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setConsumer");
			}
		}
		
		// This copies a destination's name into the topic string. Unlike setJMSDestination, it
		// does not check that the destination is a topic, so any WMQDestination's name is
		// accepted.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTopic(global::com.ibm.msg.client.wmq.common.@internal.WMQDestination value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setTopic(WMQDestination)", new object[] {value});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setTopic", value);
			}
			// This falls back to the current topic. If reading the destination name fails, the
			// catch below only traces the error, and the existing topic string is written back
			// unchanged.
			global::System.String name = this.getTopicString();
			try
			{
				// The name is read through the destination's "XMSC_DESTINATION_NAME" string
				// property. A null destination is not covered, because the catch handles only
				// JMSException.
				name = value.getStringProperty("XMSC_DESTINATION_NAME");
			}
			catch (global::javax.jms.JMSException exception)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setTopic(WMQDestination)", exception);
				}
			}
			// If the property read succeeds but yields null, null is written as the topic string.
			// getJMSDestinationAsString then returns null.
			this.setTopicString(name);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setTopic");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setTopic(WMQDestination)");
			}
		}
		
		// This returns the tag from setConsumer, or null if no consumer was ever set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl getConsumer()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getConsumer");
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getConsumer", consumer);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getConsumer()", "getter", consumer);
			}
			return this.consumer;
		}
		
		// This is forwarding only. Whatever delivery work is done happens inside the consumer's
		// dispatch, with this message as its argument.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void dispatch()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "dispatch()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "dispatch");
			}
			// setConsumer must have been called first, because a null consumer makes this call
			// throw.
			this.consumer.dispatch(this);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "dispatch");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "dispatch()");
			}
		}
		
		// A message with no consumer tag, where the field is null, matches only a null argument,
		// and any other consumer gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool isFor(global::com.ibm.msg.client.provider.ProviderMessageConsumer consumer)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isFor(ProviderMessageConsumer)", new object[] {consumer});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "isFor", consumer);
			}
			// This is a reference comparison, so a message belongs only to the exact consumer
			// instance it was tagged with.
			bool isForConsumer = this.consumer == consumer;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "isFor", global::java.lang.Boolean.valueOf(isForConsumer));
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isFor(ProviderMessageConsumer)", global::java.lang.Boolean.valueOf(isForConsumer));
			}
			return isForConsumer;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual global::System.Object put(global::System.Object x0, global::System.Object x1)
		{
			// This is a bridge for the untyped Map.put. It casts the key to String, so a
			// non-string key throws InvalidCastException.
			return this.put((global::System.String) x0, x1);
		}
		
		// This is kept apart from setJMSPriority, which stores any int. A caller that wants 0 to 9
		// enforced must call this before setting the priority.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		internal static void validatePriority(int priority)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "validatePriority(int)", new object[] {global::java.lang.Integer.valueOf(priority)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "validatePriority", global::java.lang.Integer.valueOf(priority));
			}
			// Priorities run from 0 to 9 inclusive. For example, -1 and 10 both throw, with the
			// bad value in the reason string.
			if (priority < 0 || priority > 9)
			{
				global::javax.jms.JMSException outOfRange = new global::javax.jms.JMSException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-522107999, new object[] {global::java.lang.Integer.valueOf(priority)}));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "validatePriority(int)", outOfRange);
				}
				throw outOfRange;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "validatePriority");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "validatePriority(int)");
			}
		}
		
		// The value is neither checked nor written to the base handle, so it lives only in this
		// object and duplicate does not carry it over. Setting null makes the next getJMSMessageID
		// rebuild the string from the numeric ID, and an all-zero "ID:" value set here is still
		// reported as null.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSMessageID(global::System.String id)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSMessageID(String)", new object[] {id});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSMessageID", id);
			}
			// This replaces the cached ID string that getJMSMessageID would otherwise build from
			// the numeric message ID.
			this.messageId = id;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSMessageID");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSMessageID(String)");
			}
		}
		
		// The timestamp goes straight to the base header with no validation, so zero and negative
		// values are passed through as given.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSTimestamp(long timestamp)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSTimestamp(long)", "setter", global::java.lang.Long.valueOf(timestamp));
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSTimestamp", global::java.lang.Long.valueOf(timestamp));
			}
			this.setTimestamp(timestamp);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSTimestamp");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void resetJMSTimestamp()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "resetJMSTimestamp()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "resetJMSTimestamp");
			}
			// Zero is written as the timestamp rather than clearing the field.
			this.setTimestamp(0L);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "resetJMSTimestamp");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "resetJMSTimestamp()");
			}
		}
		
		// getJMSCorrelationID is called twice, once for the null test and once to encode, and both
		// calls read the same base value. A correlation ID of "abc" gives the three bytes of that
		// text in the default charset.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual byte[] getJMSCorrelationIDAsBytes()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSCorrelationIDAsBytes()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSCorrelationIDAsBytes");
			}
			byte[] correlationBytes = null;
			if (this.getJMSCorrelationID() != null)
			{
				// The string is encoded with the platform default charset, and a null correlation
				// ID gives null bytes.
				correlationBytes = global::java.lang.String.instancehelper_getBytes(this.getJMSCorrelationID());
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSCorrelationIDAsBytes");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSCorrelationIDAsBytes()", correlationBytes);
			}
			return correlationBytes;
		}
		
		// Unlike setJMSCorrelationID, no "ID:" hex validation is applied to the decoded string.
		// The result is stored even when it starts with "ID:" followed by text that is not hex.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSCorrelationIDAsBytes(byte[] correlationID)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSCorrelationIDAsBytes(byte [ ])", "setter", correlationID);
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSCorrelationIDAsBytes", correlationID);
			}
			// The bytes are decoded with the platform default charset. Values that are not valid
			// text in that charset may not come back identical from getJMSCorrelationIDAsBytes. A
			// null array throws here.
			this.setCorrelationID(global::java.lang.String.newhelper(correlationID));
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSCorrelationIDAsBytes");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException",
        "javax.jms.InvalidDestinationException"
    })]
		public virtual void setJMSReplyTo(global::com.ibm.msg.client.provider.ProviderDestination replyTo)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSReplyTo(ProviderDestination)", new object[] {replyTo});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSReplyTo", replyTo);
			}
			if (replyTo == null)
			{
				// Clearing goes through setReplyString(null), so getJMSReplyToAsString returns
				// null afterwards.
				this.setReplyString(null);
			}
			else
			{
				// Only topic destinations are accepted for reply-to, stored by plain name. A queue raises
				// InvalidDestinationException MQJMS0003, and null clears the reply string.
				if (replyTo.isTopic())
				{
					this.setReplyString(replyTo.getName());
				}
				else
				{
					global::System.String key = "MQJMS0003";
					global::System.String message = ConfigEnvironment.getErrorMessage(key);
					global::javax.jms.InvalidDestinationException invalidDestination = new global::javax.jms.InvalidDestinationException(message, key);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSReplyTo(ProviderDestination)", invalidDestination);
					}
					throw invalidDestination;
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSReplyTo");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSReplyTo(ProviderDestination)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual global::System.String getJMSDestinationString()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSDestinationString");
			}
			global::System.String destination = this.getTopicString();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSDestinationString", destination);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSDestinationString()", "getter", destination);
			}
			return destination;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.InvalidDestinationException"
    })]
		public virtual void setJMSDestination(global::com.ibm.msg.client.provider.ProviderDestination destination)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSDestination(ProviderDestination)", new object[] {destination});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSDestination", destination);
			}
			// The destination must not be null, and it must be a topic. Its plain name is stored,
			// not a URI. A queue raises MQJMS0003.
			if (destination.isTopic())
			{
				this.setTopicString(destination.getName());
			}
			else
			{
				global::System.String key = "MQJMS0003";
				global::System.String message = ConfigEnvironment.getErrorMessage(key);
				global::javax.jms.InvalidDestinationException invalidDestination = new global::javax.jms.InvalidDestinationException(message, key);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSDestination(ProviderDestination)", invalidDestination);
				}
				throw invalidDestination;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSDestination");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSDestination(ProviderDestination)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSDeliveryMode(int deliveryMode)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSDeliveryMode(int)", "setter", global::java.lang.Integer.valueOf(deliveryMode));
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSDeliveryMode", global::java.lang.Integer.valueOf(deliveryMode));
			}
			// Validation runs first, so a mode it rejects throws before setPersistent is reached
			// and leaves the persistence flag as it was.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl.validateDeliveryMode(deliveryMode);
			// Since validateDeliveryMode lets only 1 through, this always sets persistence to
			// false whenever it is reached.
			this.setPersistent(deliveryMode == 2);
		}
		
		// Only the local flag is written. The base handle is not changed, so duplicate and
		// anything else built from the handle do not see this value.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSRedelivered(bool redelivered)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSRedelivered(boolean)", new object[] {global::java.lang.Boolean.valueOf(redelivered)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSRedelivered", global::java.lang.Boolean.valueOf(redelivered));
			}
			this.redelivered = redelivered;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSRedelivered");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSRedelivered(boolean)");
			}
		}
		
		// No check is made on the value, so 0 and negative numbers are stored as given in both
		// places.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSExpiration(long expiration)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSExpiration(long)", new object[] {global::java.lang.Long.valueOf(expiration)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSExpiration", global::java.lang.Long.valueOf(expiration));
			}
			// The value is kept in both the local field and the base header, but getJMSExpiration
			// reads only the header copy.
			this.expiration = expiration;
			this.setJMSExpirationField(expiration);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSExpiration");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSExpiration(long)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSPriority(int priority)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSPriority(int)", new object[] {global::java.lang.Integer.valueOf(priority)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSPriority", global::java.lang.Integer.valueOf(priority));
			}
			// No range check is made here. validatePriority, which enforces 0 to 9, is a separate
			// call.
			this.setPriority(priority);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSPriority");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSPriority(int)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSType(global::System.String type)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSType(String)", new object[] {type});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSType", type);
			}
			if (type != null && global::java.lang.String.instancehelper_startsWith(type, "mcd://") && !global::java.lang.String.instancehelper_equals(CLASS_TEXT, messageClass) && !global::java.lang.String.instancehelper_equals(CLASS_BYTES, messageClass))
			{
				global::javax.jms.JMSException invalidType = new global::javax.jms.JMSException(ConfigEnvironment.getErrorMessage("MQJMS1006", "JMSType", type));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSType(String)", invalidType);
				}
				throw invalidType;
			}
			this.setJMSTypeField(type);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSType");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSType(String)");
			}
		}
		
		// This returns the stored type field exactly as setJMSType wrote it, with no check.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::System.String getJMSType()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSType");
			}
			global::System.String type = this.getJMSTypeField();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSType");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSType()", "getter", type);
			}
			return type;
		}
		
		// Only the local field changes, and no range or value check is made.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setJMSEncoding(int enc)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSEncoding(int)", "setter", global::java.lang.Integer.valueOf(enc));
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSEncoding", global::java.lang.Integer.valueOf(enc));
			}
			this.encoding = enc;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSEncoding");
			}
		}
		
		// This returns the local encoding field, which is 0 until setJMSEncoding runs.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJMSEncoding()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSEncoding");
			}
			int enc = this.encoding;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSEncoding");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSEncoding()", "getter", global::java.lang.Integer.valueOf(enc));
			}
			return enc;
		}
		
		// Any string, null included, is stored locally without validation.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setJMSCharset(global::System.String charset)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSCharset(String)", "setter", charset);
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSCharset", charset);
			}
			this.charset = charset;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSCharset");
			}
		}
		
		// This returns the field setJMSCharset last stored, or null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::System.String getJMSCharset()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getJMSCharset");
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getJMSCharset");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getJMSCharset()", "getter", charset);
			}
			return this.charset;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void clearProperties()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "clearProperties()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "clearProperties");
			}
			// The base properties are cleared first. A fresh local table then replaces props, and
			// writes are allowed again even on a received message.
			base.clearProperties();
			// props is replaced rather than cleared in place. An enumeration obtained earlier from
			// getPropertyNames keeps pointing at the old table, and the new empty table is not
			// pushed with setProperties here.
			this.props = new global::java.util.Hashtable();
			this.propertiesReadOnly = false;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "clearProperties");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "clearProperties()");
			}
		}
		
		// The table is filled on first read, and the name goes to the lookup unchecked. A property
		// set to null is stored as the NULL marker, which is a StringBuffer rather than a String
		// or Boolean, so reading it here raises MQJMS0006.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual bool getBooleanProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getBooleanProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getBooleanProperty", name1);
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::System.Object stored = this.props.get(name1);
			global::java.lang.Boolean booleanValue;
			if (stored == null)
			{
				// With no stored value, Boolean.valueOf(null) yields false, so a missing property
				// reads as false rather than failing.
				booleanValue = global::java.lang.Boolean.valueOf(null);
			}
			else
			{
				if (stored is global::System.String)
				{
					// String values are parsed. Only "true", ignoring case, gives true, and any
					// other text, including "yes", gives false.
					booleanValue = global::java.lang.Boolean.valueOf((global::System.String) stored);
				}
				else
				{
					// A stored Boolean is returned as is. Any other stored type, numbers included,
					// raises MQJMS0006.
					if (stored is global::java.lang.Boolean)
					{
						booleanValue = (global::java.lang.Boolean) stored;
					}
					else
					{
						global::System.String key = "MQJMS0006";
						global::System.String message = ConfigEnvironment.getErrorMessage(key);
						global::javax.jms.MessageFormatException formatException = new global::javax.jms.MessageFormatException(message, key);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getBooleanProperty(String)", formatException);
						}
						throw formatException;
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getBooleanProperty", booleanValue);
			}
			bool result = booleanValue.booleanValue();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getBooleanProperty(String)", global::java.lang.Boolean.valueOf(result));
			}
			return result;
		}
		
		// Only a stored Byte or a decimal string converts. A stored Short or Integer raises
		// MQJMS0006 even when its value would fit, such as an Integer 5, and so does the NULL
		// marker.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual byte getByteProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getByteProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getByteProperty", name1);
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::System.Object stored = this.props.get(name1);
			global::java.lang.Byte byteValue;
			if (stored == null)
			{
				// A missing property is parsed as a null string, which makes Byte.valueOf throw
				// NumberFormatException rather than return a default.
				byteValue = global::java.lang.Byte.valueOf(null);
			}
			else
			{
				if (stored is global::System.String)
				{
					// Strings are parsed as decimal. For example "12" gives 12, and "200" throws,
					// because it is outside the signed byte range.
					byteValue = global::java.lang.Byte.valueOf((global::System.String) stored);
				}
				else
				{
					if (stored is global::java.lang.Byte)
					{
						byteValue = (global::java.lang.Byte) stored;
					}
					else
					{
						global::System.String key = "MQJMS0006";
						global::System.String message = ConfigEnvironment.getErrorMessage(key);
						global::javax.jms.MessageFormatException formatException = new global::javax.jms.MessageFormatException(message, key);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getByteProperty(String)", formatException);
						}
						throw formatException;
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getByteProperty", byteValue);
			}
			// The Java byte is signed, so the cast goes through sbyte and then back to an unsigned
			// .NET byte. For example, a stored -1 returns as 255.
			int result = (sbyte)byteValue.byteValue();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getByteProperty(String)", global::java.lang.Byte.valueOf((byte)result));
			}
			return unchecked((byte)result);
		}
		
		// A stored Short, a stored Byte or a decimal string all convert. A string like "40000"
		// throws NumberFormatException, because it exceeds 32767.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual short getShortProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getShortProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getShortProperty", name1);
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::System.Object stored = this.props.get(name1);
			int result;
			if (stored == null)
			{
				// As with the other numeric getters, a missing name makes the parse throw
				// NumberFormatException.
				result = global::java.lang.Short.valueOf(null).shortValue();
			}
			else
			{
				if (stored is global::System.String)
				{
					result = global::java.lang.Short.valueOf((global::System.String) stored).shortValue();
				}
				else
				{
					if (stored is global::java.lang.Short)
					{
						result = ((global::java.lang.Short) stored).shortValue();
					}
					else
					{
						// A stored byte widens to a short with its sign kept. For example, -1
						// stays -1. Wider stored types such as Integer are refused with MQJMS0006.
						if (stored is global::java.lang.Byte)
						{
							result = (sbyte)((global::java.lang.Byte) stored).byteValue();
						}
						else
						{
							global::System.String key = "MQJMS0006";
							global::System.String message = ConfigEnvironment.getErrorMessage(key);
							global::javax.jms.MessageFormatException formatException = new global::javax.jms.MessageFormatException(message, key);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getShortProperty(String)", formatException);
							}
							throw formatException;
						}
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getShortProperty", global::java.lang.Short.valueOf((short)result));
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getShortProperty(String)", global::java.lang.Short.valueOf((short)result));
			}
			return (unchecked((short)result));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual int getIntProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getIntProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getIntProperty", name1);
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::System.Object stored = this.props.get(name1);
			int result;
			if (stored == null)
			{
				result = global::java.lang.Integer.valueOf(null).intValue();
			}
			else
			{
				if (stored is global::System.String)
				{
					// Parsing is decimal only. "-5" gives -5, while "0x10" and " 5" with a leading
					// space throw NumberFormatException.
					result = global::java.lang.Integer.valueOf((global::System.String) stored).intValue();
				}
				else
				{
					if (stored is global::java.lang.Integer)
					{
						result = ((global::java.lang.Integer) stored).intValue();
					}
					else
					{
						// Only the narrower types, short and byte, widen to int. A stored Long
						// raises MQJMS0006 even when its value would fit.
						if (stored is global::java.lang.Short)
						{
							result = ((global::java.lang.Short) stored).shortValue();
						}
						else
						{
							if (stored is global::java.lang.Byte)
							{
								result = (sbyte)((global::java.lang.Byte) stored).byteValue();
							}
							else
							{
								global::System.String key = "MQJMS0006";
								global::System.String message = ConfigEnvironment.getErrorMessage(key);
								global::javax.jms.MessageFormatException formatException = new global::javax.jms.MessageFormatException(message, key);
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getIntProperty(String)", formatException);
								}
								throw formatException;
							}
						}
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getIntProperty", global::java.lang.Integer.valueOf(result));
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getIntProperty(String)", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual long getLongProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getLongProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getLongProperty", name1);
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::System.Object stored = this.props.get(name1);
			long result;
			if (stored == null)
			{
				result = global::java.lang.Long.valueOf(null).longValue();
			}
			else
			{
				if (stored is global::System.String)
				{
					// Long.valueOf accepts digits with an optional sign, so "12" gives 12 and
					// "12L" throws NumberFormatException.
					result = global::java.lang.Long.valueOf((global::System.String) stored).longValue();
				}
				else
				{
					if (stored is global::java.lang.Long)
					{
						result = ((global::java.lang.Long) stored).longValue();
					}
					else
					{
						// Integer, short and byte all widen to long. Floating values and booleans
						// are refused.
						if (stored is global::java.lang.Integer)
						{
							result = ((global::java.lang.Integer) stored).intValue();
						}
						else
						{
							if (stored is global::java.lang.Short)
							{
								// Widening keeps the sign, so a stored Short -3 returns -3.
								result = ((global::java.lang.Short) stored).shortValue();
							}
							else
							{
								if (stored is global::java.lang.Byte)
								{
									result = (sbyte)((global::java.lang.Byte) stored).byteValue();
								}
								else
								{
									global::System.String key = "MQJMS0006";
									global::System.String message = ConfigEnvironment.getErrorMessage(key);
									global::javax.jms.MessageFormatException formatException = new global::javax.jms.MessageFormatException(message, key);
									if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getLongProperty(String)", formatException);
									}
									throw formatException;
								}
							}
						}
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getLongProperty", global::java.lang.Long.valueOf(result));
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getLongProperty(String)", global::java.lang.Long.valueOf(result));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual float getFloatProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getFloatProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getFloatProperty", name1);
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::System.Object stored = this.props.get(name1);
			global::java.lang.Float floatValue;
			if (stored == null)
			{
				// A missing name makes Float.valueOf(null) throw NullPointerException, not
				// NumberFormatException as with the integer types.
				floatValue = global::java.lang.Float.valueOf(null);
			}
			else
			{
				if (stored is global::System.String)
				{
					// Float.valueOf trims surrounding whitespace and accepts forms such as "1.5",
					// "1e3" and "NaN". Text it cannot parse throws NumberFormatException.
					floatValue = global::java.lang.Float.valueOf((global::System.String) stored);
				}
				else
				{
					// Only a stored Float or a string converts. A stored Double raises MQJMS0006,
					// because narrowing to float is not allowed.
					if (stored is global::java.lang.Float)
					{
						floatValue = (global::java.lang.Float) stored;
					}
					else
					{
						// A stored Integer or Long is refused here as well, so an int property set
						// to 2 cannot be read as a float.
						global::System.String key = "MQJMS0006";
						global::System.String message = ConfigEnvironment.getErrorMessage(key);
						global::javax.jms.MessageFormatException formatException = new global::javax.jms.MessageFormatException(message, key);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getFloatProperty(String)", formatException);
						}
						throw formatException;
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getFloatProperty", floatValue);
			}
			float result = floatValue.floatValue();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getFloatProperty(String)", global::java.lang.Float.valueOf(result));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual double getDoubleProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getDoubleProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getDoubleProperty", name1);
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::System.Object stored = this.props.get(name1);
			global::java.lang.Double doubleValue;
			if (stored == null)
			{
				// As in getFloatProperty, a missing name makes Double.valueOf(null) throw
				// NullPointerException rather than return 0.
				doubleValue = global::java.lang.Double.valueOf(null);
			}
			else
			{
				if (stored is global::System.String)
				{
					doubleValue = global::java.lang.Double.valueOf((global::System.String) stored);
				}
				else
				{
					if (stored is global::java.lang.Double)
					{
						doubleValue = (global::java.lang.Double) stored;
					}
					else
					{
						// A stored Float widens to double. Integer types are refused even though
						// they would convert exactly.
						if (stored is global::java.lang.Float)
						{
							// Widening goes through doubleValue. A float 0.1f, for example,
							// becomes 0.10000000149011612 rather than exactly 0.1.
							doubleValue = new global::java.lang.Double(((global::java.lang.Float) stored).doubleValue());
						}
						else
						{
							global::System.String key = "MQJMS0006";
							global::System.String message = ConfigEnvironment.getErrorMessage(key);
							global::javax.jms.MessageFormatException formatException = new global::javax.jms.MessageFormatException(message, key);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getDoubleProperty(String)", formatException);
							}
							throw formatException;
						}
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getDoubleProperty", doubleValue);
			}
			double result = doubleValue.doubleValue();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getDoubleProperty(String)", global::java.lang.Double.valueOf(result));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual global::System.String getStringProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getStringProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getStringProperty", name1);
			}
			if (name1 == null)
			{
				global::javax.jms.JMSException nullName = new global::javax.jms.JMSException("MQJMS1029", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getStringProperty(String)", nullName);
				}
				throw nullName;
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::System.Object stored = this.props.get(name1);
			global::System.String result = null;
			// Any stored type is turned into text with toString. The NULL marker and a missing
			// name both read as null rather than the text "<null>".
			if (stored != null && stored != NULL)
			{
				// Numbers and booleans use their Java text form, so Integer 7 gives "7" and
				// Boolean true gives "true". A stored byte array gives its identity text, not its
				// contents.
				result = global::java.lang.Object.instancehelper_toString(stored);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getStringProperty", result);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getStringProperty(String)", result);
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setBatchProperties(global::java.util.Map properties)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBatchProperties(Map)", new object[] {properties});
			}
			global::java.util.Iterator iterator = properties.entrySet().iterator();
			while (iterator.hasNext())
			{
				// Entries go through setObjectProperty one by one. The first bad name or value
				// throws, and any entries already applied stay set.
				global::java.util.Map.Entry entry = (global::java.util.Map.Entry) iterator.next();
				// Each key is cast to String, so a non-string key throws InvalidCastException at
				// that entry. Because every setObjectProperty call pushes the table, the base
				// message is updated once per entry rather than once per batch.
				this.setObjectProperty((global::System.String) entry.getKey(), entry.getValue());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBatchProperties(Map)");
			}
		}
		
		// This uses the same three checks as setObjectProperty. The Boolean stored here comes back
		// directly from getBooleanProperty and as "true" or "false" from getStringProperty, but
		// any numeric getter raises MQJMS0006 for it.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setBooleanProperty(global::System.String name, bool value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBooleanProperty(String,boolean)", new object[] {name, global::java.lang.Boolean.valueOf(value)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setBooleanProperty", name, global::java.lang.Boolean.valueOf(value));
			}
			if (this.propertiesReadOnly)
			{
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBooleanProperty(String,boolean)", notWriteable, 1);
				}
				throw notWriteable;
			}
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBooleanProperty(String,boolean)", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBooleanProperty(String,boolean)", invalidName, 3);
				}
				throw invalidName;
			}
			this.props.put(name, global::java.lang.Boolean.valueOf(value));
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setBooleanProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBooleanProperty(String,boolean)");
			}
		}
		
		// The argument is boxed as a Java Byte, and the numeric getters read that value as signed.
		// For example, 200 set here reads back as -56 from getShortProperty and as 200 from
		// getByteProperty.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setByteProperty(global::System.String name, byte value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setByteProperty(String,byte)", new object[] {name, global::java.lang.Byte.valueOf(value)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setByteProperty", name, global::java.lang.Byte.valueOf(value));
			}
			if (this.propertiesReadOnly)
			{
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setByteProperty(String,byte)", notWriteable, 1);
				}
				throw notWriteable;
			}
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setByteProperty(String,byte)", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setByteProperty(String,byte)", invalidName, 3);
				}
				throw invalidName;
			}
			this.props.put(name, global::java.lang.Byte.valueOf(value));
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setByteProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setByteProperty(String,byte)");
			}
		}
		
		// The value is stored as a Short. getIntProperty and getLongProperty widen it, while
		// getByteProperty and the floating-point getters refuse it.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setShortProperty(global::System.String name, short value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setShortProperty(String,short)", new object[] {name, global::java.lang.Short.valueOf(value)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setShortProperty", name, global::java.lang.Short.valueOf(value));
			}
			if (this.propertiesReadOnly)
			{
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setShortProperty(String,short)", notWriteable, 1);
				}
				throw notWriteable;
			}
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setShortProperty(String,short)", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setShortProperty(String,short)", invalidName, 3);
				}
				throw invalidName;
			}
			this.props.put(name, global::java.lang.Short.valueOf(value));
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setShortProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setShortProperty(String,short)");
			}
		}
		
		// The value is stored as an Integer. getIntProperty, getLongProperty and getStringProperty
		// can read it, but getShortProperty, getFloatProperty and getDoubleProperty raise
		// MQJMS0006.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setIntProperty(global::System.String name, int value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setIntProperty(String,int)", new object[] {name, global::java.lang.Integer.valueOf(value)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setIntProperty", name, global::java.lang.Integer.valueOf(value));
			}
			if (this.propertiesReadOnly)
			{
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setIntProperty(String,int)", notWriteable, 1);
				}
				throw notWriteable;
			}
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setIntProperty(String,int)", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setIntProperty(String,int)", invalidName, 3);
				}
				throw invalidName;
			}
			this.props.put(name, global::java.lang.Integer.valueOf(value));
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setIntProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setIntProperty(String,int)");
			}
		}
		
		// The value is stored as a Long. Among the typed getters only getLongProperty and
		// getStringProperty accept it, and getObjectProperty returns it boxed.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setLongProperty(global::System.String name, long value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setLongProperty(String,long)", new object[] {name, global::java.lang.Long.valueOf(value)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setLongProperty", name, global::java.lang.Long.valueOf(value));
			}
			if (this.propertiesReadOnly)
			{
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setLongProperty(String,long)", notWriteable, 1);
				}
				throw notWriteable;
			}
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setLongProperty(String,long)", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setLongProperty(String,long)", invalidName, 3);
				}
				throw invalidName;
			}
			this.props.put(name, global::java.lang.Long.valueOf(value));
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setLongProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setLongProperty(String,long)");
			}
		}
		
		// The value is stored as a new Float, and the cast to float leaves it unchanged.
		// getDoubleProperty widens it, while the integer getters refuse it.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setFloatProperty(global::System.String name, float value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setFloatProperty(String,float)", new object[] {name, global::java.lang.Float.valueOf(value)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setFloatProperty", name, new global::java.lang.Float((float)value));
			}
			if (this.propertiesReadOnly)
			{
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setFloatProperty(String,float)", notWriteable, 1);
				}
				throw notWriteable;
			}
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setFloatProperty(String,float)", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setFloatProperty(String,float)", invalidName, 3);
				}
				throw invalidName;
			}
			this.props.put(name, new global::java.lang.Float((float)value));
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setFloatProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setFloatProperty(String,float)");
			}
		}
		
		// The value is stored as a Double. getFloatProperty refuses it rather than narrowing, and
		// getDoubleProperty returns it directly.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setDoubleProperty(global::System.String name, double value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setDoubleProperty(String,double)", new object[] {name, global::java.lang.Double.valueOf(value)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setDoubleProperty", name, new global::java.lang.Double((double)value));
			}
			if (this.propertiesReadOnly)
			{
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setDoubleProperty(String,double)", notWriteable, 1);
				}
				throw notWriteable;
			}
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setDoubleProperty(String,double)", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setDoubleProperty(String,double)", invalidName, 3);
				}
				throw invalidName;
			}
			this.props.put(name, new global::java.lang.Double((double)value));
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setDoubleProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setDoubleProperty(String,double)");
			}
		}
		
		// A null value becomes the NULL marker, the same as in setObjectProperty. Other strings
		// are stored as given and parsed only when read, so "12" set here reads back as int 12
		// from getIntProperty.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setStringProperty(global::System.String name, global::System.String value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setStringProperty(String,String)", new object[] {name, value});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setStringProperty", name, value);
			}
			if (this.propertiesReadOnly)
			{
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setStringProperty(String,String)", notWriteable, 1);
				}
				throw notWriteable;
			}
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setStringProperty(String,String)", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setStringProperty(String,String)", invalidName, 3);
				}
				throw invalidName;
			}
			if (value == null)
			{
				this.props.put(name, NULL);
			}
			else
			{
				this.props.put(name, value);
			}
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setStringProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setStringProperty(String,String)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void acknowledge()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "acknowledge()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "acknowledge");
			}
			// The check runs only after setSession has attached a session. For example, a
			// transacted session in mode 2 passes, while a non-transacted session in mode 2
			// throws.
			if (this.session != null)
			{
				// A session that is not transacted must be in acknowledge mode 1 or 3, or this
				// call fails with MQJMS6404. With no session set, or a mode that passes, this
				// method takes no action beyond tracing.
				if (!this.session.getTransacted() && (this.session.getAcknowledgeMode() != 1 && this.session.getAcknowledgeMode() != 3))
				{
					global::System.String key = "MQJMS6404";
					global::System.String message = ConfigEnvironment.getErrorMessage(key);
					global::javax.jms.JMSException exception = new global::javax.jms.JMSException(message, key);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "acknowledge()", exception);
					}
					throw exception;
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "acknowledge");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "acknowledge()");
			}
		}
		
		// Only the flag changes in this class. No handle data or property entries are altered by
		// this method.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void clearBody()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "clearBody()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "clearBody");
			}
			// Only the body flag is reset. The property read-only flag is untouched, so properties
			// need clearProperties to become writable.
			this.readOnly = false;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "clearBudy");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "clearBody()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSCorrelationID(global::System.String s)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSCorrelationID(String)", new object[] {s});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setJMSCorrelationID", s);
			}
			if (s != null)
			{
				if (global::java.lang.String.instancehelper_startsWith(s, "ID:"))
				{
					bool validated = false;
					try
					{
						// The decoded bytes are not kept. The call only checks that the characters
						// after "ID:" are an even count of hex digits, and it throws a
						// JMSException otherwise. For example "ID:0A1B" passes, while "ID:0A1" and
						// "ID:0G" throw before the correlation ID is touched.
						this.hexToBin(s, 3);
						validated = true;
					}
					finally
					{
						// This only traces the failure path. The exception from hexToBin still
						// propagates, so setCorrelationID below is never reached for a bad "ID:"
						// value.
						if (!validated)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSCorrelationID(String)");
							}
						}
					}
					// On success the finally block skips its trace and this call runs instead. On
					// failure the finally block traces and the exception propagates, so exactly
					// one finallyBlock trace is written on each path.
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSCorrelationID(String)");
					}
				}
				// Strings without the "ID:" prefix go through unchecked. A null argument leaves
				// the existing correlation ID unchanged, because this whole block is skipped.
				this.setCorrelationID(s);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setJMSCorrelationID");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSCorrelationID(String)");
			}
		}
		
		// This reads the cached props table, whereas containsKey reads getProperties. A name set
		// to null is held as the NULL marker, so it counts as existing here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool propertyExists(global::System.String s)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "propertyExists(String)", new object[] {s});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "propertyExists", s);
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			// This casts props to Hashtable. That holds for tables created here, but one obtained
			// from getProperties must also be a Hashtable, or this cast throws.
			bool exists = ((global::java.util.Hashtable)(global::System.Object)this.props).containsKey(s);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "propertyExists", global::java.lang.Boolean.valueOf(exists));
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "propertyExists(String)", global::java.lang.Boolean.valueOf(exists));
			}
			return exists;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int length()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "length()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "length");
			}
			// The length is the encoded size of the message handle, measured without encryption.
			// It is not the body length.
			int encodedLength = this.cursor.getEncodedLength(null);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "length", global::java.lang.Integer.valueOf(encodedLength));
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "length()", global::java.lang.Integer.valueOf(encodedLength));
			}
			return encodedLength;
		}
		
		// What a serialised message carries is decided by the SerialMessage that is built from
		// this instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::System.Object writeReplace()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "writeReplace()");
			}
			// Java serialisation writes a SerialMessage in place of this object, so the handle and
			// connection state are not serialised directly.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.SerialMessage serialMessage = new global::com.ibm.msg.client.wmq.v6.direct.@internal.SerialMessage(this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "writeReplace()", serialMessage);
			}
			return serialMessage;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::System.String toString()
		{
			// Any JMSException from a getter stops the listing early. The text built so far is
			// still returned, so toString itself never throws a JMSException.
			global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
			global::System.String result;
			try
			{
				// The header fields are listed in a fixed order. After them comes one "name:value"
				// line per property, in whatever order the table enumerates its keys.
				buffer.append("\nJMS ProviderMessage class: " + global::java.lang.String.valueOf(messageClass));
				buffer.append("\n  JMSDeliveryMode: " + global::java.lang.String.valueOf(this.getJMSDeliveryMode()));
				buffer.append("\n  JMSExpiration:   " + global::java.lang.String.valueOf(this.getJMSExpiration()));
				buffer.append("\n  JMSPriority:     " + global::java.lang.String.valueOf(this.getJMSPriority()));
				// getJMSMessageID can build and cache the ID string, so printing a message can
				// fill messageId as a side effect.
				buffer.append("\n  JMSMessageID:    " + global::java.lang.String.valueOf(this.getJMSMessageID()));
				buffer.append("\n  JMSTimestamp:    " + global::java.lang.String.valueOf(this.getJMSTimestamp()));
				buffer.append("\n  JMSCorrelationID:" + global::java.lang.String.valueOf(this.getJMSCorrelationID()));
				buffer.append("\n  JMSDestination:  " + global::java.lang.String.valueOf(this.getJMSDestinationAsString()));
				buffer.append("\n  JMSReplyTo:      " + global::java.lang.String.valueOf(this.getJMSReplyToAsString()));
				buffer.append("\n  JMSRedelivered:  " + global::java.lang.String.valueOf(this.getJMSRedelivered()));
				global::java.util.Enumeration enumeration = this.getPropertyNames();
				while (enumeration.hasMoreElements())
				{
					global::System.String propertyName = (global::System.String) enumeration.nextElement();
					// Null-valued properties appear as "null" here, because getObjectProperty maps
					// the NULL marker back to null.
					buffer.append("\n  " + global::java.lang.String.valueOf(propertyName) + ":" + global::java.lang.String.valueOf(this.getObjectProperty(propertyName)));
				}
			}
			catch (global::javax.jms.JMSException)
			{
			}
			result = buffer.toString();
			return result;
		}
		
		// A stored byte array or a string converts. Every other stored type, the NULL marker
		// included, raises MQJMS0006.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual byte[] getBytesProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getBytesProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getBytesProperty", name1);
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::System.Object stored = this.props.get(name1);
			byte[] result;
			// A missing name gives null. String values are encoded with the platform default
			// charset, so the bytes depend on where the code runs.
			if (stored == null)
			{
				result = null;
			}
			else
			{
				if (stored is global::System.String)
				{
					result = global::java.lang.String.instancehelper_getBytes((global::System.String) stored);
				}
				else
				{
					if (stored is byte[])
					{
						// The stored array itself is returned, not a copy, so changing it changes
						// the value held in props.
						result = (byte[]) stored;
					}
					else
					{
						global::System.String key = "MQJMS0006";
						global::System.String message = ConfigEnvironment.getErrorMessage(key);
						global::javax.jms.MessageFormatException formatException = new global::javax.jms.MessageFormatException(message, key);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getBytesProperty(String)", formatException);
						}
						throw formatException;
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getBytesProperty", result);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getBytesProperty(String)", result);
			}
			return result;
		}
		
		// A null array is passed to put as it is, rather than replaced by the NULL marker as
		// setObjectProperty does. The array is stored by reference, so later changes by the caller
		// show through getBytesProperty.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setBytesProperty(global::System.String name, byte[] value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBytesProperty(String,byte [ ])", new object[] {name, value});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setBytesProperty", name, value);
			}
			if (this.propertiesReadOnly)
			{
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBytesProperty(String,byte [ ])", notWriteable, 1);
				}
				throw notWriteable;
			}
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBytesProperty(String,byte [ ])", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBytesProperty(String,byte [ ])", invalidName, 3);
				}
				throw invalidName;
			}
			this.props.put(name, value);
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setBytesProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setBytesProperty(String,byte [ ])");
			}
		}
		
		// No string parsing is attempted here. A stored "A" raises MQJMS0006 instead of giving the
		// character A.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual char getCharProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getCharProperty(String)", new object[] {name1});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getCharProperty", name1);
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			global::System.Object stored = this.props.get(name1);
			int result;
			// A missing name reads as character 0. Only a stored Character converts, and a
			// one-character string raises MQJMS0006.
			if (stored == null)
			{
				result = 0;
			}
			else
			{
				if (stored is global::java.lang.Character)
				{
					result = ((global::java.lang.Character) stored).charValue();
				}
				else
				{
					global::System.String key = "MQJMS0006";
					global::System.String message = ConfigEnvironment.getErrorMessage(key);
					global::javax.jms.MessageFormatException formatException = new global::javax.jms.MessageFormatException(message, key);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getCharProperty(String)", formatException);
					}
					throw formatException;
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getCharProperty", global::java.lang.Character.valueOf((char)result));
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "getCharProperty(String)", global::java.lang.Character.valueOf((char)result));
			}
			return (unchecked((char)result));
		}
		
		// The value is stored as a Character. setObjectProperty refuses Character values, so this
		// is the only typed setter that can create one, and getCharProperty, getObjectProperty and
		// getStringProperty read it back.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setCharProperty(global::System.String name, char value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setCharProperty(String,char)", new object[] {name, global::java.lang.Character.valueOf(value)});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setCharProperty", name, global::java.lang.Character.valueOf(value));
			}
			if (this.propertiesReadOnly)
			{
				global::javax.jms.MessageNotWriteableException notWriteable = new global::javax.jms.MessageNotWriteableException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setCharProperty(String,char)", notWriteable, 1);
				}
				throw notWriteable;
			}
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				global::System.String key = "MQJMS1058";
				global::System.String message = ConfigEnvironment.getErrorMessage(key, name);
				global::java.lang.IllegalArgumentException illegalArgument = new global::java.lang.IllegalArgumentException(message);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setCharProperty(String,char)", illegalArgument, 2);
				}
				throw illegalArgument;
			}
			if (!this.isSettablePropertyName(name))
			{
				global::javax.jms.MessageFormatException invalidName = new global::javax.jms.MessageFormatException("MQJMS1058", name);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setCharProperty(String,char)", invalidName, 3);
				}
				throw invalidName;
			}
			this.props.put(name, global::java.lang.Character.valueOf(value));
			this.setProperties(this.props);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setCharProperty");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setCharProperty(String,char)");
			}
		}
		
		// No read-only check or name validation is made, so properties can be removed from a
		// received message whose setters would all refuse.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void removeProperty(global::System.String name1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "removeProperty(String)", new object[] {name1});
			}
			if (this.props == null)
			{
				this.props = this.getProperties();
			}
			// The table is written back to the base message so that removing the entry takes
			// effect there too. Removing a name that is not present is harmless.
			this.props.remove(name1);
			this.setProperties(this.props);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "removeProperty(String)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSDestinationAsString(global::System.String destination)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSDestinationAsString(String)", "setter", destination);
			}
			global::System.String topic;
			if (global::java.lang.String.instancehelper_startsWith(destination, "topic://"))
			{
				topic = global::java.lang.String.instancehelper_substring(destination, 8);
			}
			else
			{
				topic = destination;
			}
			this.setTopicString(topic);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
        "javax.jms.JMSException"
    })]
		public virtual void setJMSReplyToAsString(global::System.String replyTo)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "setJMSReplyToAsString(String)", "setter", replyTo);
			}
			// As in setJMSDestinationAsString, a leading "topic://" is stripped, because the
			// reply string holds the plain topic name and getJMSReplyToAsString adds the scheme.
			if (replyTo != null && global::java.lang.String.instancehelper_startsWith(replyTo, "topic://"))
			{
				replyTo = global::java.lang.String.instancehelper_substring(replyTo, 8);
			}
			this.setReplyString(replyTo);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clear()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "clear()");
			}
			// This removes entries from the live base table and does not write back through
			// setProperties, unlike removeProperty. The cached props field is also left as it was.
			global::java.util.Enumeration enumeration = this.getProperties().keys();
			while (enumeration.hasMoreElements())
			{
				// Each pass calls getProperties again and removes one key from the same table
				// whose keys are being enumerated.
				this.getProperties().remove(enumeration.nextElement());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "clear()");
			}
		}
		
		// The lookup goes through getProperties rather than the cached props, so it reflects the
		// base table.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool containsKey(global::System.Object key)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "containsKey(Object)", new object[] {key});
			}
			// A key counts as present only when its value is non-null. Properties stored as the
			// NULL marker still count as present.
			if (this.getProperties().get(key) != null)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "containsKey(Object)", global::java.lang.Boolean.valueOf(true), 1);
				}
				return true;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "containsKey(Object)", global::java.lang.Boolean.valueOf(false), 2);
			}
			return false;
		}
		
		// Each stored value is compared with equals. Arrays compare by reference, so a byte array
		// with the same contents as a stored one does not match, and a null-valued property is
		// held as the NULL marker rather than null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool containsValue(global::System.Object value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "containsValue(Object)", new object[] {value});
			}
			for (global::java.util.Enumeration enumeration = this.getProperties().elements(); enumeration.hasMoreElements(); )
			{
				if (global::java.lang.Object.instancehelper_equals(enumeration.nextElement(), value))
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "containsValue(Object)", global::java.lang.Boolean.valueOf(true), 1);
					}
					return true;
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "containsValue(Object)", global::java.lang.Boolean.valueOf(false), 2);
			}
			return false;
		}
		
		// The raw stored value is returned. A property set to null therefore comes back as the
		// NULL marker object, not null as from getObjectProperty.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::System.Object get(global::System.Object key)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "get(Object)", new object[] {key});
			}
			global::System.Object value = this.getProperties().get(key);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "get(Object)", value);
			}
			return value;
		}
		
		// Entries holding the NULL marker count as present, so a message whose only property was
		// set to null is not empty.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isEmpty()
		{
			bool empty = this.getProperties().isEmpty();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "isEmpty()", "getter", global::java.lang.Boolean.valueOf(empty));
			}
			return empty;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), SignatureAttribute("()Ljava/util/Set<Ljava/lang/String;>;")]
		public virtual global::java.util.Set keySet()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "keySet()");
			}
			// This is a snapshot copy of the keys. Changing the returned set does not change the
			// message properties.
			global::java.util.HashSet keys = new global::java.util.HashSet();
			global::java.util.Enumeration enumeration = this.getProperties().keys();
			while (enumeration.hasMoreElements())
			{
				keys.add(enumeration.nextElement());
			}
			global::java.util.HashSet result = keys;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "keySet()", result);
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/util/Map<+Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		public virtual void putAll(global::java.util.Map arg0)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "putAll(Map<? extends String , ? extends Object>)", new object[] {arg0});
			}
			global::java.util.Iterator iterator = arg0.entrySet().iterator();
			while (iterator.hasNext())
			{
				global::java.util.Map.Entry entry = (global::java.util.Map.Entry) iterator.next();
				// Map-style puts go straight into the base table. They skip the read-only flag,
				// the name rules and the value-type checks that the typed setters apply.
				this.getProperties().put(entry.getKey(), entry.getValue());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "putAll(Map<? extends String , ? extends Object>)");
			}
		}
		
		// Unlike removeProperty, this removes from getProperties without calling setProperties. It
		// returns the removed value, or null when the key was absent.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::System.Object remove(global::System.Object key)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "remove(Object)", new object[] {key});
			}
			global::System.Object removed = this.getProperties().remove(key);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "remove(Object)", removed);
			}
			return removed;
		}
		
		// Entries stored as the NULL marker are included in the count.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int size()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "size()");
			}
			int count = this.getProperties().size();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "size()", global::java.lang.Integer.valueOf(count));
			}
			return count;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.Collection values()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "values()");
			}
			// The same value set as entrySet is returned, so duplicate values appear once.
			global::java.util.Set entries = this.entrySet();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "values()", entries);
			}
			return entries;
		}
		
		// This runs before any member is used. It creates the debug object that the debugIt checks
		// read, and it traces the identifier only if tracing is on at load time.
		static MessageImpl()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.MessageImpl", "static", "SCCS id", sccsid);
			}
			MessageImpl.debug = new global::com.ibm.disthub2.impl.client.DebugObject("MessageImpl");
			// This shared marker stands in for null property values in Hashtable. The getters
			// compare against it by reference, so it must never be replaced after startup.
			MessageImpl.NULL = new global::java.lang.StringBuffer("<null>");
		}
		
		// This uses identity equality from java.lang.Object. Two messages holding identical
		// properties are therefore not equal through the Map interface.
		[HideFromJava]
		bool global::java.util.Map.equals(object that)
		{
			return global::java.lang.Object.instancehelper_equals(this, that);
		}
		
		// This uses the identity hash, which matches the identity equals above.
		[HideFromJava]
		int global::java.util.Map.hashCode()
		{
			return global::java.lang.Object.instancehelper_hashCode(this);
		}
		
		// The explicit interface method forwards to the protected virtual GetObjectData, so a
		// subclass override is used when .NET serialisation asks for the data.
		[HideFromJava]
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			this.GetObjectData(info, context);
		}
		
		// The field assignments from the other constructors do not run here. Fields that
		// readObject does not restore keep their default values, which include a null jmsStrings.
		[HideFromJava, SecurityCritical]
		protected MessageImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Rebuilds fields through IKVM's mapping from .NET serialisation onto Java readObject.
			ikvm.@internal.Serialization.readObject(this, info);
		}
		
		// This writes the instance through IKVM's mapping of Java writeObject onto the
		// SerializationInfo.
		[HideFromJava, SecurityCritical]
		protected virtual new void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}
	}
}
