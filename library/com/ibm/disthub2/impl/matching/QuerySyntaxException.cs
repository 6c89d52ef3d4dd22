/*
 * Declares the checked exception that carries a message describing a query with invalid syntax,
 * plus a serialization constructor.
 */
namespace com.ibm.disthub2.impl.matching
{
	using System;
	using System.Runtime.Serialization;
	using IKVM.Attributes;

	[Serializable]
	public class QuerySyntaxException : java.lang.Exception
	{
		public QuerySyntaxException(string str) : base(str)
		{
		}

		[HideFromJava]
		protected QuerySyntaxException(SerializationInfo a, StreamingContext b) : base(a, b)
		{
		}
	}
}
