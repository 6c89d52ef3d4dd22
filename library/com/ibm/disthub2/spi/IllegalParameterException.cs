/*
 * Exception carrying only an optional message for its java.lang.Exception base, adding no fields
 * or behaviour, so it differs from other exceptions solely by its type when callers catch it.
 */
namespace com.ibm.disthub2.spi
{
	using global::System;
	using global::System.IO;

	/// <summary>
	/// Serializable together with the protected serialization constructor lets instances be
	/// serialized and restored as .NET objects.
	/// </summary>
	[global::System.Serializable]
	public class IllegalParameterException : global::java.lang.Exception
	{
		/// <summary>
		/// The message is handed unchanged to the base and returned by getMessage.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 189, 105 })]
		public IllegalParameterException(string str)
		 : base(str)
		{
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 185, 104 })]
		public IllegalParameterException()
		 : base()
		{
		}

		/// <summary>
		/// Deserialization constructor hidden from Java callers; the class adds no state, so only
		/// the base restores anything.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected IllegalParameterException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		 : base(info, context)
		{
		}

		private const string copyright = "Licensed Material - Property of Example Corp. All Rights Reserved.";
	}
}
