/*
 * Signals an unexpected end of message content as a MessageEOFException and keeps the JMSMessage
 * it concerns. Any exception attached through setLinkedException also becomes the Throwable cause.
 * JMS-aware handlers and generic cause walking then both see it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;
using javax.jms;
using IllegalStateException = java.lang.IllegalStateException;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[Serializable]
	[Modifiers(Modifiers.Super)]
	[SourceFile("JMSMessage.java")]
	[InnerClass(null, 0)]
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageEOFException", "()Ljavax.jms.JMSException;")]
	internal sealed class LinkedMessageEOFException : MessageEOFException
	{
		private const long serialVersionUID = 6478073496630946705L;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[LineNumberTable(5648), MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkedMessageEOFException(JMSMessage message, string reason, string errorCode)
			: base(reason, errorCode)
		{
			jmsMessage = message;
		}

		[LineNumberTable(new byte[] { 181, 159, 135, 211, 2, 161 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setLinkedException(java.lang.Exception linkedException)
		{
			// Storing through the base method first means the JMS linked exception is in place
			// before the cause is attempted.
			base.setLinkedException(linkedException);
			try
			{
				// A second call leaves the cause on its first value. initCause refuses to change a
				// set cause, and the resulting IllegalStateException is caught and dropped.
				Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (IllegalStateException)
			{
			}
		}

		[HideFromJava]
		protected LinkedMessageEOFException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
