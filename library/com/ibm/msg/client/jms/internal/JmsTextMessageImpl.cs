/*
 * Implements a JMS text message whose body lives in a provider-level text message: getText and
 * setText both go to the private providerTextMessage field instead of keeping their own copy. That
 * field is assigned either by the constructor that wraps an existing provider message or by the
 * createProviderMessage override, which asks the inherited factory for a new provider text message
 * tied to a session's provider session. Each constructor lets the base class run first and then
 * marks the message type as text. The copy constructor also pulls the text out of another
 * TextMessage through setText. toString appends a shortened body to the base description.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.jms.@internal;

namespace com.ibm.msg.client.jms.@internal
{
	[Implements(new string[] { "javax.jms.TextMessage" })]
	[Serializable]
	public class JmsTextMessageImpl : JmsMessageImpl, javax.jms.TextMessage, javax.jms.Message
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ui()
		{
		}

		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			50, 106, 103, 222, 139, 103,
			178
		})]
		public JmsTextMessageImpl([In] string connectionType, [In] javax.jms.Message message)
			: base(connectionType, message)
		{
			// Trace calls are guarded by Trace.isOn so the argument array is only built when
			// tracing is enabled; the same guard recurs throughout the class.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "<init>(String,Message)", new object[]
				{
					connectionType,
					message
				});
			}
			// MESSAGETYPE_TEXT is assigned by this class only after the base constructor has
			// finished, so code running inside that base constructor does not get it from here.
			base.messageType = MESSAGETYPE_TEXT;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "<init>(String,Message)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			73, 107, 103, 255, 3, 70, 103, 203,
			103, 178
		})]
		internal JmsTextMessageImpl([In] com.ibm.msg.client.provider.ProviderTextMessage providerMessage, [In] JmsSessionImpl session, [In] string connectionTypeName)
			: base(providerMessage, session, connectionTypeName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "<init>(ProviderTextMessage,JmsSessionImpl,String)", new object[]
				{
					providerMessage,
					session,
					connectionTypeName
				});
			}
			// This constructor assigns providerTextMessage directly: the supplied provider message
			// becomes the live body store that later setText, getText and toString calls act on.
			this.providerTextMessage = providerMessage;
			base.messageType = MESSAGETYPE_TEXT;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "<init>(ProviderTextMessage,JmsSessionImpl,String)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			99, 106, 103, 254, 69, 140, 139, 103,
			178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		internal JmsTextMessageImpl([In] JmsSessionImpl session, [In] javax.jms.TextMessage message)
			: base(session, message)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "<init>(JmsSessionImpl,TextMessage)", new object[]
				{
					session,
					message
				});
			}
			// The body is copied through the public setter, so it passes the writability check and
			// lands in providerTextMessage. That field must already be non-null when the base
			// constructor returns, or this dereference throws a NullReferenceException. A null
			// text from the source is passed on unchanged.
			this.setText(message.getText());
			base.messageType = MESSAGETYPE_TEXT;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "<init>(JmsSessionImpl,TextMessage)");
			}
		}

		[LineNumberTable(new byte[]
		{
			29, 105, 103, 218, 139, 103,
			178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JmsTextMessageImpl([In] JmsSessionImpl session)
			: base(session)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "<init>(JmsSessionImpl)", new object[] { session });
			}
			// Nothing in this constructor sets providerTextMessage, so for an empty message made
			// this way the body store has to come from createProviderMessage before getText or
			// setText is used.
			base.messageType = MESSAGETYPE_TEXT;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "<init>(JmsSessionImpl)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			121, 103, 214, 107, 142
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setText([In] string txt)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "setText(String)", "setter", txt);
			}
			// The writability check runs before the provider is touched, so the text only reaches
			// the provider once that check has returned.
			base.checkBodyWriteable("setText");
			// A null txt is handed to the provider as is; no conversion to an empty string happens
			// at this level.
			this.providerTextMessage.setText(txt);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 74, 140, 103, 182
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual string getText()
		{
			// The provider is read on every call with no caching, so the result reflects whatever
			// the provider currently holds.
			string text = this.providerTextMessage.getText();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "getText()", "getter", text);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 90, 135, 135, 99, 102, 130, 106,
			255, 4, 69, 255, 13, 70, 226, 61,
			225, 69
		})]
		public override string toString()
		{
			// Starting from the base description means the method still has a result to return if
			// reading the body fails.
			string result = base.toString();
			try
			{
				string text = this.getText();
				// A null body is shown as the literal <null>. A body longer than 100 characters is
				// cut to its first 100 characters with " ..." added, so a 250-character body
				// prints as 104 characters. A body of exactly 100 characters is left whole.
				if (text == null)
				{
					text = "<null>";
				}
				else if (global::java.lang.String.instancehelper_length(text) > 100)
				{
					text = new global::java.lang.StringBuilder().append(global::java.lang.String.instancehelper_substring(text, 0, 100)).append(" ...").toString();
				}
				// The body goes on its own line after the base text.
				result = new global::java.lang.StringBuilder().append(result).append("\n").append(text).toString();
			}
			catch (global::javax.jms.JMSException)
			{
			}
			// A JMSException from getText is swallowed and the plain base description is returned;
			// other exception types are not caught here.
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 120, 103, 218, 99, 119, 130, 178,
			103, 182
		})]
		[ThrowsAttribute(new string[] { "java.lang.Exception" })]
		protected internal override com.ibm.msg.client.provider.ProviderMessage createProviderMessage([In] JmsSessionImpl session)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "createProviderMessage(JmsSessionImpl)", new object[] { session });
			}
			// Without a session the factory receives null instead of session.getProviderSession(),
			// which avoids dereferencing a null session.
			if (session != null)
			{
				this.providerTextMessage = this.providerMessageFactory.createTextMessage(session.getProviderSession());
			}
			else
			{
				this.providerTextMessage = this.providerMessageFactory.createTextMessage(null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "createProviderMessage(JmsSessionImpl)", this.providerTextMessage);
			}
			// The same object is stored in providerTextMessage and returned, so the caller and
			// this message share one body store.
			return this.providerTextMessage;
		}

		// Deserialization goes entirely through the base constructor; this class restores nothing
		// itself, including providerTextMessage.
		[HideFromJava]
		protected JmsTextMessageImpl(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 131, 69, 103, 187
		})]
		static JmsTextMessageImpl()
		{
			// JmsMessageImpl.tm is called first; after that, sccsid is recorded only if tracing is
			// already on when the type is initialised.
			JmsMessageImpl.tm();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsTextMessageImpl", "static", "SCCS id", JmsTextMessageImpl.sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Provider-side message that holds the body text. It is held by reference, so it is shared
		// with whoever supplied or received it through the constructor or createProviderMessage.
		private com.ibm.msg.client.provider.ProviderTextMessage providerTextMessage;

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsTextMessageImpl.java";

		private const long serialVersionUID = 4900836031892307240L;
	}
}
