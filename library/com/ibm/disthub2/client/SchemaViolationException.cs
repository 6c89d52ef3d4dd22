/*
 * Defines an unchecked exception that carries only a message and is used to signal schema
 * violations.
 */
using IKVM.Attributes;
using java.lang;
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.client
{
	[Serializable]
	public class SchemaViolationException : RuntimeException
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 182, 105 })]
		public SchemaViolationException(string str)
			: base(str)
		{
		}


		/// <summary>
		/// The .NET deserialization path uses this constructor to rebuild the exception from
		/// serialized state.
		/// </summary>
		[HideFromJava]
		protected SchemaViolationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
