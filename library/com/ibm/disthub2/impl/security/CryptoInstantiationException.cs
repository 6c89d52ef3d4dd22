/*
 * Defines a checked Java-style exception for failures to set up a cryptographic library. It only
 * passes an optional message to java.lang.Exception. MinCrypto.init catches it when the fallback
 * library also fails, and rethrows it as java.lang.Error.
 */
namespace com.ibm.disthub2.impl.security
{
	
	
	[global::System.Serializable]
	public class CryptoInstantiationException : global::java.lang.Exception
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			5,
			105
		})]
		public CryptoInstantiationException(string str) : 
			base(str)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			188,
			104
		})]
		public CryptoInstantiationException()
		{
		}

		/// <summary>
		/// Deserialization constructor used by .NET serialization; it restores the message and
		/// state through the base class.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected CryptoInstantiationException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
			base(info, context)
		{
		}
	}
}
