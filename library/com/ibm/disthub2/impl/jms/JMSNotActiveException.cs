/*
 * Defines a JMS exception type with three constructors: a public one that takes a message text, a
 * private parameterless one that supplies a fixed message, and a protected one that rebuilds the
 * exception from .NET serialization data.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
namespace com.ibm.disthub2.impl.jms
{
	using IKVM.Attributes;
	
	using javax.jms;
	
	[Serializable]
	public class JMSNotActiveException:global::javax.jms.JMSException
	{
		private const string copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{9, 105})]
		public JMSNotActiveException(System.String str):base(str)
		{
		}
		/// <summary>
		/// Other classes cannot call this constructor, so code outside the class must pass its own
		/// message text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{4, 109})]
		private JMSNotActiveException() : base("JMS Not Active Exception")
		{
		}
		[HideFromJava]
		protected JMSNotActiveException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
