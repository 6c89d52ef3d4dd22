/*
 * Defines a JMS exception raised when a required parameter is null. It can carry a fixed default
 * message or one given by the caller.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.impl.jms
{
	[Serializable]
	public class JMSParameterIsNullException : javax.jms.JMSException
	{
		/// <summary>
		/// The parameterless form is private, so code outside this class must supply its own
		/// message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private JMSParameterIsNullException():base("Required parameter is null")
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JMSParameterIsNullException(System.String str):base(str)
		{
		}
		
		protected JMSParameterIsNullException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
	}
}
