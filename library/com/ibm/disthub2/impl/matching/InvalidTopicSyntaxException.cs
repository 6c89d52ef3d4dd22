/*
 * Declares the checked exception that carries a message describing a topic with invalid syntax,
 * plus a serialization constructor.
 */
namespace com.ibm.disthub2.impl.matching
{
	using System;
	using System.Runtime.Serialization;
	using IKVM.Attributes;

	[Serializable]
	public class InvalidTopicSyntaxException : java.lang.Exception
	{
		public InvalidTopicSyntaxException(string str) : base(str)
		{
		}

		[HideFromJava]
		protected InvalidTopicSyntaxException(SerializationInfo a, StreamingContext b) : base(a, b)
		{
		}
	}
}
