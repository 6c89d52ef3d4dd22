/*
 * Defines a checked exception for a service that is stopped, with an optional message.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.spi
{
	[Serializable]
	public class ServiceStoppedException : java.lang.Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceStoppedException():base()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceStoppedException(System.String str):base(str)
		{
		}
		/// <summary>
		/// Lets the runtime rebuild the exception from serialized data.
		/// </summary>
		protected ServiceStoppedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
	}
}
