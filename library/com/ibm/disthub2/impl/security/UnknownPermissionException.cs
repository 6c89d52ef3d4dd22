/*
 * Checked exception deriving from java.lang.Exception that carries only an optional message; the
 * protected constructor lets serialization rebuild it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
namespace com.ibm.disthub2.impl.security {
	[Serializable]
	public class UnknownPermissionException : java.lang.Exception {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnknownPermissionException()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnknownPermissionException(string str) : base(str)
		{
		}

		protected UnknownPermissionException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
