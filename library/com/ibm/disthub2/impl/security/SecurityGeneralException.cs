/*
 * Defines a general security failure as a subclass of java.io.IOException. It can therefore travel
 * through I/O paths that declare or catch IOException. It carries only an optional message.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.security
{
	
	[Serializable]
	public class SecurityGeneralException : global::java.io.IOException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(47)]
		public SecurityGeneralException()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			191,
			105
		})]
		public SecurityGeneralException(string str) : 
			base(str)
		{
		}

		/// <summary>
		/// Deserialization constructor that restores state through IOException's serialization
		/// support.
		/// </summary>
		[HideFromJava]
		protected SecurityGeneralException(SerializationInfo info, StreamingContext context) : 
			base(info, context)
		{
		}
	}
}
