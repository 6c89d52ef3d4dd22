/*
 * Represents a MessageFormatException raised for a JMSMessage and carries that message with it.
 * Construction passes a reason text and error code through to the base type. Calling
 * setLinkedException records the underlying exception in the JMS slot and copies it into the
 * Throwable cause, so generic tools that follow getCause also reach it.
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
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageFormatException", "(I)Ljavax.jms.JMSException;")]
	internal sealed class LinkedMessageFormatReasonException : MessageFormatException
	{
		private const long serialVersionUID = 4875574440026796740L;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[LineNumberTable(5723), MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkedMessageFormatReasonException(JMSMessage message, string reason, string errorCode)
			: base(reason, errorCode)
		{
			jmsMessage = message;
		}

		[LineNumberTable(new byte[] { 181, 234, 135, 211, 2, 161 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setLinkedException(java.lang.Exception linkedException)
		{
			// Runs first, so the linked exception is recorded even if setting the cause afterwards
			// fails.
			base.setLinkedException(linkedException);
			try
			{
				// If a cause was already set, initCause throws IllegalStateException, which is
				// ignored. After two calls, the linked exception is the second one and the cause
				// is the first.
				Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (IllegalStateException)
			{
			}
		}

		[HideFromJava]
		protected LinkedMessageFormatReasonException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
