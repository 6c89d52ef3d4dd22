/*
 * Defines a checked exception for a service that is suspended, with an optional message.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.spi
{
	[Serializable]
	public class ServiceSuspendedException : java.lang.Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceSuspendedException():base()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceSuspendedException(System.String str):base(str)
		{
		}
		/// <summary>
		/// Lets the runtime rebuild the exception from serialized data.
		/// </summary>
		protected ServiceSuspendedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
	}
}
