/*
 * Defines an unchecked exception that carries only a message and is used to signal access to
 * uninitialized data.
 */
using IKVM.Attributes;
using java.lang;
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.client
{
	[Serializable]
	public class UninitializedAccessException : RuntimeException
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 181, 105 })]
		public UninitializedAccessException(string str)
			: base(str)
		{
		}


		/// <summary>
		/// The .NET deserialization path uses this constructor to rebuild the exception from
		/// serialized state.
		/// </summary>
		[HideFromJava]
		protected UninitializedAccessException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
