/*
 * A JMS exception that reports an unsupported operation. The public constructor takes the caller's
 * message, the private no-argument one uses a fixed default text, and the protected one restores
 * the exception from .NET serialization data.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace com.ibm.disthub2.impl.jms
{
	[Serializable]
	public class JMSNotSupportedException : javax.jms.JMSException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 10, 105 })]
		public JMSNotSupportedException(string str) : base(str)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 5, 109 })]
		private JMSNotSupportedException() : base("JMS Not Supported Exception")
		{
		}

		[HideFromJava]
		protected JMSNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
