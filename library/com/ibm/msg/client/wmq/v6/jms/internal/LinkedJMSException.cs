/*
 * Represents a JMS error raised for a JMSMessage. It is built from a reason text and an error
 * code, which go unchanged to JMSException. When a linked exception is attached, it is also
 * recorded as the standard Throwable cause. Both the JMS getLinkedException route and ordinary
 * cause chains then reach the same underlying error.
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
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newJMSException", "(I)Ljavax.jms.JMSException;")]
	internal sealed class LinkedJMSException : JMSException
	{
		private const long serialVersionUID = 3777406741865360456L;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[LineNumberTable(5536), MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkedJMSException(JMSMessage message, string reason, string errorCode)
			: base(reason, errorCode)
		{
			jmsMessage = message;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 181, 47, 135, 211, 2, 161 })]
		public override void setLinkedException(java.lang.Exception linkedException)
		{
			// The base call runs first, so the linked exception is stored even if setting the
			// cause below fails.
			base.setLinkedException(linkedException);
			try
			{
				// initCause accepts a cause only once. On a second call, the linked exception is
				// replaced but the first cause stays, because the IllegalStateException is
				// swallowed.
				Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (IllegalStateException)
			{
			}
		}

		[HideFromJava]
		protected LinkedJMSException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
