/*
 * Signals a write attempted on a message that cannot be written, as a MessageNotWriteableException
 * tied to its JMSMessage. A reason text and error code go to the base type. setLinkedException
 * stores the underlying exception for JMS callers and also sets it as the Throwable cause, so
 * stack traces include it.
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
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageNotWriteableException", "()Ljavax.jms.JMSException;")]
	internal sealed class LinkedMessageNotWriteableException : MessageNotWriteableException
	{
		private const long serialVersionUID = -1958471774800933551L;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[LineNumberTable(5837), MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkedMessageNotWriteableException(JMSMessage message, string reason, string errorCode)
			: base(reason, errorCode)
		{
			jmsMessage = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 182, 92, 135, 211, 2, 161 })]
		public override void setLinkedException(java.lang.Exception linkedException)
		{
			// Called first, so the linked exception is kept even when the cause below cannot be
			// set.
			base.setLinkedException(linkedException);
			try
			{
				// A cause already in place makes initCause throw IllegalStateException. It is
				// dropped here, so repeated linking changes only the JMS linked exception and not
				// the cause.
				Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (IllegalStateException)
			{
			}
		}

		[HideFromJava]
		protected LinkedMessageNotWriteableException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
