/*
 * Exception that holds only an optional message passed to its java.lang.Exception base and adds no
 * behaviour, so callers separate it from the other exceptions solely by catching this class.
 */
namespace com.ibm.disthub2.spi
{
	using global::System;
	using global::System.IO;

	/// <summary>
	/// Serializable plus the protected serialization constructor lets instances be serialized and
	/// restored as .NET objects.
	/// </summary>
	[global::System.Serializable]
	public class ServiceNotStoppedException : global::java.lang.Exception
	{
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 184, 104 })]
		public ServiceNotStoppedException()
		 : base()
		{
		}

		/// <summary>
		/// The message is passed unchanged to the base and comes back from getMessage.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 188, 105 })]
		public ServiceNotStoppedException(string str)
		 : base(str)
		{
		}

		/// <summary>
		/// Restores an instance during deserialization; the class has no fields of its own.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected ServiceNotStoppedException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		 : base(info, context)
		{
		}

		private const string copyright = "Licensed Material - Property of Example Corp. All Rights Reserved.";
	}
}
