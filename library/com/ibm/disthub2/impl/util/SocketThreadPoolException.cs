/*
 * An exception type that carries only a message, with a constructor for .NET serialization.
 */
namespace com.ibm.disthub2.impl.util
{
	#region
	//========================================================================
	[global::System.Serializable]
	public class SocketThreadPoolException : java.lang.Exception
	{
		#region
		/// <summary>
		/// str becomes the exception message through java.lang.Exception.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTableAttribute(42)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SocketThreadPoolException(string str):base(str)
			{
			}
		
		/// <summary>
		/// Leaves the message null.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTableAttribute(41)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SocketThreadPoolException():base()
			{
			}

		/// <summary>
		/// Rebuilds the exception during .NET deserialization, with the base restoring its state
		/// from info.
		/// </summary>
		protected SocketThreadPoolException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context):base(info, context)
			{
			}

        #endregion
	}
	#endregion
}
