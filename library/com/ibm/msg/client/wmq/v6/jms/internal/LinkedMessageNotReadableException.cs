/*
 * Signals a read attempted on a message that cannot be read, as a MessageNotReadableException that
 * keeps the JMSMessage involved. A reason text and error code go to the base type. Any exception
 * attached through setLinkedException also becomes the Throwable cause, so it appears in cause
 * chains as well as through the JMS API.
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
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageNotReadableException", "()Ljavax.jms.JMSException;")]
	internal sealed class LinkedMessageNotReadableException : MessageNotReadableException
	{
		private const long serialVersionUID = -3701015364679331753L;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[LineNumberTable(5799), MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkedMessageNotReadableException(JMSMessage message, string reason, string errorCode)
			: base(reason, errorCode)
		{
			jmsMessage = message;
		}

		[LineNumberTable(new byte[] { 182, 54, 135, 211, 2, 161 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setLinkedException(java.lang.Exception linkedException)
		{
			// The base stores the linked exception before the cause is tried, so that record
			// survives a failed initCause.
			base.setLinkedException(linkedException);
			try
			{
				// initCause allows one cause per throwable. Later calls throw
				// IllegalStateException, which is swallowed, keeping the first cause while the
				// linked exception is updated.
				Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (IllegalStateException)
			{
			}
		}

		[HideFromJava]
		protected LinkedMessageNotReadableException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
