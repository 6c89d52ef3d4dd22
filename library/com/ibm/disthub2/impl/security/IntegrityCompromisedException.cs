/*
 * Defines an exception, a subtype of SecurityGeneralException, that can be raised with or without
 * a reason string and can be serialized.
 */
namespace com.ibm.disthub2.impl.security
{
	
	[System.Serializable]
	public class IntegrityCompromisedException:SecurityGeneralException
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IntegrityCompromisedException()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IntegrityCompromisedException(System.String str):base(str)
		{
		}
		/// <summary>
		/// The serialization runtime calls this constructor to rebuild the exception, and the base
		/// class reads the stored data.
		/// </summary>
		protected IntegrityCompromisedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
	}
}
