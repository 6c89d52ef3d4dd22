/*
 * Models a JMS text message whose body is a single string held through the base class's
 * setTextBody and getTextBody. A message built from a received message handle starts read-only, so
 * setText throws MessageNotWriteableException until clearBody() clears that flag and nulls the
 * body. A message built with no arguments starts with a null body. The explicit java.util.Map
 * equals and hashCode forward to java.lang.Object's instance helpers for this object.
 */
using System;
using System.Runtime.Serialization;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	using System.Runtime.CompilerServices;
	using global::IKVM.Attributes;
	using global::com.ibm.disthub2.impl.client;
	using global::com.ibm.disthub2.impl.formats;
	using global::com.ibm.disthub2.spi;
	using global::com.ibm.msg.client.commonservices.trace;
	using global::com.ibm.msg.client.provider;
	using global::javax.jms;
	[Serializable]
	[Implements(new string[]{ "com.ibm.msg.client.provider.ProviderTextMessage", "com.ibm.disthub2.spi.ClientExceptionConstants" })]
	public class TextMessageImpl : MessageImpl, ProviderTextMessage, ProviderMessage, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, ClientExceptionConstants, ExceptionConstants
	{
		// Wraps a received message handle and its connection; the message is read-only, so its
		// text can be read but not set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextMessageImpl(MessageHandle cursor, ConnectionImpl conn) : base(cursor, conn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "<init>(MessageHandle,ConnectionImpl)", new object[]{cursor, conn});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "TextMessageImpl", cursor);
			}
			// Both constructors tag the message as the text class before touching the body.
			this.messageClass = CLASS_TEXT;
			this.readOnly = true;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "TextMessageImpl");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "<init>(MessageHandle,ConnectionImpl)");
			}
		}

		// Builds a new outgoing text message; readOnly is left as the base constructor set it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextMessageImpl()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "<init>()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "TextMessageImpl");
			}
			this.messageClass = CLASS_TEXT;
			// The body starts as null, so getText() returns null until setText is called.
			this.setTextBody(null);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "TextMessageImpl");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "<init>()");
			}
		}

		// Replaces the body, first refusing on a read-only message; null text is passed on to
		// setTextBody unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]{ "javax.jms.JMSException" })]
		public virtual void setText(string text)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "setText(String)", new object[]{text});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setText", text);
			}
			if (this.readOnly)
			{
				// The body is left untouched when this is thrown; the exception is traced before
				// it leaves the method.
				MessageNotWriteableException exception = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "setText(String)", exception);
				}
				throw exception;
			}
			this.setTextBody(text);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setText");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "setText(String)");
			}
		}

		// Reads the body with no read-only check, so both received and new messages can be read;
		// it may return null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getText");
			}
			string text = this.getTextBody();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getText", text);
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "getText()", "getter", text);
			}
			return text;
		}

		// Makes the message writable again and empties the body. Example: on a received message
		// setText("a") throws, but after clearBody() setText("a") succeeds and getText() returns
		// "a".
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void clearBody()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "clearBody()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "clearBody");
			}
			this.readOnly = false;
			this.setTextBody(null);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "clearBody");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "clearBody()");
			}
		}

		// Runs the base message's static setup before creating this class's debug object.
		[LineNumberTable(new byte[]{159, 125, 69, 103, 249, 88})]
		static TextMessageImpl()
		{
			MessageImpl.ajl();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.TextMessageImpl", "static", "SCCS id", sccsid);
			}
			TextMessageImpl.debug = new DebugObject("TextMessageImpl");
		}

		// Serialization constructor; it sets nothing beyond what the base does.
		[HideFromJava]
		protected TextMessageImpl(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// Fields
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/TextMessageImpl.java";
		private const long serialVersionUID = 5290886022410017846L;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DebugObject debug;

		// Explicit java.util.Map equals, routed through java.lang.Object's helper for this object.
		[IKVM.Attributes.HideFromJava]
		bool java.util.Map.equals(object other)
		{
			return java.lang.Object.instancehelper_equals(this, other);
		}

		// Explicit java.util.Map hashCode, routed the same way as equals so the two agree.
		[IKVM.Attributes.HideFromJava]
		int java.util.Map.hashCode()
		{
			return java.lang.Object.instancehelper_hashCode(this);
		}
	}
}
