/*
 * Defines a checked exception for an illegal topology, with an optional message.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.spi
{
	[Serializable]
	public class IllegalTopologyException : java.lang.Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IllegalTopologyException():base()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IllegalTopologyException(System.String str):base(str)
		{
		}
		/// <summary>
		/// Lets the runtime rebuild the exception from serialized data.
		/// </summary>
		protected IllegalTopologyException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
	}
}
