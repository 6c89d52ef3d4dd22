/*
 * Raises a MessageFormatException on behalf of a JMSMessage. The reason text and error code are
 * passed to the base type, and the message is kept in a field. When an underlying exception is
 * linked, it is also installed as the Throwable cause, so both the JMS linked-exception accessor
 * and getCause lead to it.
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
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageFormatException", "(ILjava.lang.Object;)Ljavax.jms.JMSException;")]
	internal sealed class LinkedMessageFormatInsertException : MessageFormatException
	{
		private const long serialVersionUID = 3803930645470321505L;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(5761)]
		internal LinkedMessageFormatInsertException(JMSMessage message, string reason, string errorCode)
			: base(reason, errorCode)
		{
			// Set once at construction. The deserialization constructor below does not assign it,
			// so it is null there.
			jmsMessage = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 182, 16, 135, 211, 2, 161 })]
		public override void setLinkedException(java.lang.Exception linkedException)
		{
			base.setLinkedException(linkedException);
			try
			{
				// Setting a cause twice makes initCause throw IllegalStateException. It is
				// swallowed, so the linked exception still changes while the cause stays as first
				// set.
				Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (IllegalStateException)
			{
			}
		}

		[HideFromJava]
		protected LinkedMessageFormatInsertException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
