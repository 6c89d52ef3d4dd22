/*
 * Exception whose message is "NoSuchFieldName: " followed by the given name, so "price" gives
 * "NoSuchFieldName: price".
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using java.lang;

namespace com.ibm.disthub2.impl.matching
{
	[Serializable()]
	public class NoSuchFieldNameException : java.lang.Exception
	{
		[LineNumberTable(new byte[] { 6, 127, 3 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NoSuchFieldNameException(string str) : base(new StringBuffer().append("NoSuchFieldName: ").append(str).toString())
		{
		}

		/// <summary>
		/// Lets .NET serialization rebuild the exception from stored data; it is hidden from Java
		/// callers.
		/// </summary>
		[HideFromJava]
		protected NoSuchFieldNameException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		private const string copyright = "Licensed Material - Property of Example Vendor \nExample Integrator Version 2.0 \n(C) Copyright Example Vendor 2000 - All Rights Reserved.";
	}
}
