/*
 * Unchecked exception that the export wrapper throws for the operations it does not provide; its
 * constructors only pass a message or serialization data to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
namespace com.ibm.disthub2.impl.security {
	[Serializable]
	public class CryptoLibraryException : java.lang.RuntimeException {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CryptoLibraryException()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CryptoLibraryException(string str) : base(str)
		{
		}

		protected CryptoLibraryException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
