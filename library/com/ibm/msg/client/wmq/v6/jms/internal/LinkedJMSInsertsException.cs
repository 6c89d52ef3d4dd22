/*
 * Wraps a JMS error for a JMSMessage, with a reason text and error code handed to JMSException.
 * setLinkedException records the underlying exception twice: once through the JMS linked-exception
 * API and once as the Throwable cause. Code that walks either chain therefore finds it.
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
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newJMSException", "(ILjava.lang.Object;Ljava.lang.Object;)Ljavax.jms.JMSException;")]
	internal sealed class LinkedJMSInsertsException : JMSException
	{
		private const long serialVersionUID = 4241609402337085932L;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[LineNumberTable(5612), MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkedJMSInsertsException(JMSMessage message, string reason, string errorCode)
			: base(reason, errorCode)
		{
			// Holds the message the error relates to. It is set only here and never reassigned by
			// this class.
			jmsMessage = message;
		}

		[LineNumberTable(new byte[] { 181, 123, 135, 211, 2, 161 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setLinkedException(java.lang.Exception linkedException)
		{
			base.setLinkedException(linkedException);
			try
			{
				// Mirrors the linked exception into the cause. A cause that is already set makes
				// initCause throw IllegalStateException, which is swallowed so this method does
				// not fail.
				Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (IllegalStateException)
			{
			}
		}

		[HideFromJava]
		protected LinkedJMSInsertsException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
