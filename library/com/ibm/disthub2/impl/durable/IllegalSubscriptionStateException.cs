/*
 * Exception for a durable subscription found in a state that is not allowed; it keeps the numeric
 * state it was given and puts it in the text from toString.
 */
using System;
using IKVM.Attributes;
using java.io;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
namespace com.ibm.disthub2.impl.durable
{
	[Serializable]
	public class IllegalSubscriptionStateException : java.lang.Exception
	{
		[LineNumberTable(new byte[] {
			159, 170, 104, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public IllegalSubscriptionStateException(int i)
		{
			// The state is private and, in this class, read only by toString.
			this.state = i;
		}
		
		[LineNumberTable(33), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// For a state of 4, the text is the fixed message followed directly by 4, with no
			// space between.
			return new java.lang.StringBuffer().append("Illegal durable subscription subsciption state:").append(this.state).toString();
		}
		
		/// <summary>
		/// This serialization constructor passes info and context to the base and does not itself
		/// set state.
		/// </summary>
		[HideFromJava]
		protected IllegalSubscriptionStateException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		private const string copyright = "Licensed Material - Property of Fabrikam \n5648-C63 (c) Copyright Fabrikam Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with Fabrikam Corp.";
		
		private int state;
	}
}
