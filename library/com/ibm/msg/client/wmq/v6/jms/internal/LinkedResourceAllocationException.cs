/*
 * Reports a resource-allocation failure as a ResourceAllocationException linked to a JMSMessage.
 * It is built from a reason text and error code. When setLinkedException attaches an underlying
 * exception, the same object is also installed as the Throwable cause, so JMS code and generic
 * getCause walking see the same error.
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
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newResourceAllocationException", "()Ljavax.jms.JMSException;")]
	internal sealed class LinkedResourceAllocationException : ResourceAllocationException
	{
		private const long serialVersionUID = 3777406741865360456L;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(5875)]
		internal LinkedResourceAllocationException(JMSMessage message, string reason, string errorCode)
			: base(reason, errorCode)
		{
			jmsMessage = message;
		}

		[LineNumberTable(new byte[] { 182, 130, 135, 211, 2, 161 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setLinkedException(java.lang.Exception linkedException)
		{
			// Runs before initCause so the JMS linked exception is recorded whatever happens to
			// the cause.
			base.setLinkedException(linkedException);
			try
			{
				// initCause throws IllegalStateException when a cause is already set. Swallowing
				// it means a second call replaces the linked exception, but the cause keeps its
				// first value.
				Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (IllegalStateException)
			{
			}
		}

		[HideFromJava]
		protected LinkedResourceAllocationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
