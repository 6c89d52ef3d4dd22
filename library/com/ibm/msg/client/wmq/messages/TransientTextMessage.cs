/*
 * Holds a text body for a message that is not yet tied to a provider, and copies it into a
 * provider-specific text message when asked. The constructor marks the message class as
 * "jms_text", and the text accessors and clearBody all work on the single text field. Each of the
 * three convert methods builds a target text message and copies the JMS header properties, then
 * the property-context properties, then the text. Every step is wrapped in entry, exit or data
 * tracing that runs only while Trace.isOn.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal.messages;
using com.ibm.msg.client.wmq.v6.direct.@internal;
using com.ibm.msg.client.wmq.v6.jms.@internal;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.msg.client.wmq.messages
{
	[Implements(new string[] { "com.ibm.msg.client.provider.ProviderTextMessage" })]
	[System.Serializable]
	public class TransientTextMessage : TransientMessage, ProviderTextMessage, ProviderMessage, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, Map
	{
		private const long serialVersionUID = 7956271908542965035L;

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/messages/TransientTextMessage.java";

		// Message body; null until setText is called and again after clearBody, and a null is
		// copied as-is into converted messages.
		private string text;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void agw()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 17, 104, 103, 144, 107, 103, 146 })]
		public TransientTextMessage() : base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "<init>()");
			}
			// Set after the base constructor so this subclass's class tag replaces whatever the
			// base assigned.
			messageClass = "jms_text";
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "<init>()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[] { 29, 103, 187 })]
		public virtual string getText()
		{
			if (Trace.isOn)
			{
				// The body is traced as data before it is returned, so a trace can hold full
				// message content.
				Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "getText()", "getter", text);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[] { 37, 103, 182, 103 })]
		public virtual void setText(string text)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "setText(String)", "setter", text);
			}
			// Any string is stored without checks, including null or empty.
			this.text = text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 45, 103, 144, 103, 103, 146 })]
		public override void clearBody()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "clearBody()");
			}
			// Only the body is reset; header and property values set on this message are left as
			// they were.
			text = null;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "clearBody()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[] { 56, 103, 186, 102, 103, 103, 113, 103, 177 })]
		public override ProviderMessage convertIntoWMQMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "convertIntoWMQMessage(ProviderSession)", new object[1] { session });
			}
			// The target is built directly rather than through the session, so the session
			// argument is used only for tracing here.
			WMQTextMessage providerTextMessage = new WMQTextMessage();
			// Headers are copied before the text, so the target has the same JMS fields before its
			// body is filled.
			setJMSPropsOnProviderMessage(providerTextMessage);
			setPCPropertiesOnProviderMessage(providerTextMessage);
			providerTextMessage.setText(getText());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "convertIntoWMQMessage(ProviderSession)", providerTextMessage);
			}
			return providerTextMessage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[] { 72, 103, 186, 108, 103, 103, 113, 103, 177 })]
		public override ProviderMessage convertIntoMQMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "convertIntoMQMessage(ProviderSession)", new object[1] { session });
			}
			// The session must be an MQSession; any other runtime type makes this cast throw
			// InvalidCastException before any copying happens.
			ProviderTextMessage providerTextMessage = ((MQSession)session).createTextMessage();
			setJMSPropsOnProviderMessage(providerTextMessage);
			setPCPropertiesOnProviderMessage(providerTextMessage);
			((JMSTextMessage)providerTextMessage).setText(getText());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "convertIntoMQMessage(ProviderSession)", providerTextMessage);
			}
			return providerTextMessage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[] { 88, 103, 186, 108, 103, 103, 113, 103, 177 })]
		public override ProviderMessage convertIntoRTTMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "convertIntoRTTMessage(ProviderSession)", new object[1] { session });
			}
			// The session must be a SessionImpl; otherwise the cast throws and nothing is
			// converted.
			ProviderTextMessage providerTextMessage = ((SessionImpl)session).createTextMessage();
			setJMSPropsOnProviderMessage(providerTextMessage);
			setPCPropertiesOnProviderMessage(providerTextMessage);
			((TextMessageImpl)providerTextMessage).setText(getText());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientTextMessage", "convertIntoRTTMessage(ProviderSession)", providerTextMessage);
			}
			return providerTextMessage;
		}

		[LineNumberTable(new byte[] { 159, 130, 69, 103, 187 })]
		static TransientTextMessage()
		{
			// Runs the base type's static setup before this type logs its identifier.
			TransientMessage.afc();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.messages.TransientTextMessage", "static", "SCCS id", sccsid);
			}
		}

		[HideFromJava]
		bool Map.equals(object other)
		{
			// Map equality is handed to the java.lang.Object helper for this instance rather than
			// comparing map contents here.
			return java.lang.Object.instancehelper_equals(this, other);
		}

		[HideFromJava]
		int Map.hashCode()
		{
			// The hash code comes from the same java.lang.Object helper so that it stays
			// consistent with the Map equality above.
			return java.lang.Object.instancehelper_hashCode(this);
		}

		// Deserialization is handled entirely by the base constructor; nothing for the text field
		// is read in this constructor.
		[HideFromJava]
		protected TransientTextMessage(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
