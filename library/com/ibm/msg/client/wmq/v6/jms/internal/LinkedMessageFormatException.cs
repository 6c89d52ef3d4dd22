/*
 * Reports a message-format failure as a MessageFormatException tied to a JMSMessage. It is built
 * from a reason text and an error code. setLinkedException stores the underlying exception through
 * the JMS API and also sets it as the Throwable cause, so the error is visible to JMS callers and
 * in standard stack traces.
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
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageFormatException", "()Ljavax.jms.JMSException;")]
	internal sealed class LinkedMessageFormatException : MessageFormatException
	{
		private const long serialVersionUID = -7104407445704689018L;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[LineNumberTable(5685), MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkedMessageFormatException(JMSMessage message, string reason, string errorCode)
			: base(reason, errorCode)
		{
			jmsMessage = message;
		}

		[LineNumberTable(new byte[] { 181, 196, 135, 211, 2, 161 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setLinkedException(java.lang.Exception linkedException)
		{
			// Done before initCause so the linked exception is recorded even when the cause cannot
			// be set.
			base.setLinkedException(linkedException);
			try
			{
				// initCause throws IllegalStateException once a cause exists. Catching it lets
				// repeated calls replace the linked exception while the cause keeps its first
				// value.
				Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (IllegalStateException)
			{
			}
		}

		[HideFromJava]
		protected LinkedMessageFormatException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
