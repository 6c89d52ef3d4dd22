/*
 * Defines a checked Java-style exception, carrying an optional message, for a rejected CPID value.
 * It adds no fields or behaviour beyond java.lang.Exception.
 */
namespace com.ibm.disthub2.impl.security
{
	
	
	[global::System.Serializable]
	public class InvalidCPIDException : global::java.lang.Exception
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			188,
			104
		})]
		public InvalidCPIDException()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			5,
			105
		})]
		public InvalidCPIDException(string str) : 
			base(str)
		{
		}

		/// <summary>
		/// Deserialization constructor for .NET serialization. It is hidden from Java callers, so
		/// only the two public constructors are visible there.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected InvalidCPIDException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
			base(info, context)
		{
		}
	}
}
