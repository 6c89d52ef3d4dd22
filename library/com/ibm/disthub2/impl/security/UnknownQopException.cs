/*
 * Checked exception whose public constructor requires a message; the protected constructor
 * supports deserialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
namespace com.ibm.disthub2.impl.security {
	[Serializable]
	public class UnknownQopException : java.lang.Exception {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnknownQopException(string str) : base(str)
		{
		}

		protected UnknownQopException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
