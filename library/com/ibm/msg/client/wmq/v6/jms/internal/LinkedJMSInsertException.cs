/*
 * Reports a JMS failure tied to a JMSMessage, keeping that message in a field. The reason string
 * and error code are passed straight to JMSException. Attaching a linked exception stores it in
 * the JMS slot and also mirrors it into the Throwable cause chain. That way, stack traces and
 * getCause show the underlying error.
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
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newJMSException", "(ILjava.lang.Object;)Ljavax.jms.JMSException;")]
	internal sealed class LinkedJMSInsertException : JMSException
	{
		private const long serialVersionUID = -7941672008307698281L;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[LineNumberTable(5573), MethodImpl(MethodImplOptions.NoInlining)]
		internal LinkedJMSInsertException(JMSMessage message, string reason, string errorCode)
			: base(reason, errorCode)
		{
			jmsMessage = message;
		}

		[LineNumberTable(new byte[] { 181, 84, 135, 211, 2, 161 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setLinkedException(java.lang.Exception linkedException)
		{
			base.setLinkedException(linkedException);
			try
			{
				// If a cause is already present, initCause throws IllegalStateException, which is
				// ignored here. The linked exception is still updated, but the cause keeps its
				// earlier value.
				Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (IllegalStateException)
			{
			}
		}

		/// <summary>
		/// Only base state is restored on deserialization, so jmsMessage is null on an instance
		/// built this way.
		/// </summary>
		[HideFromJava]
		protected LinkedJMSInsertException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
