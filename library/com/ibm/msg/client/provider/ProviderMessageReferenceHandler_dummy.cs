/*
 * Declares an internal sealed class with no behaviour, holding only a private constant
 * identification string tied to ProviderMessageReferenceHandler.java and an empty constructor, so
 * creating one only allocates an object.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.provider;

namespace com.ibm.msg.client.provider
{
	[Modifiers(Modifiers.Super)]
	[SourceFile("ProviderMessageReferenceHandler.java")]
	internal sealed class ProviderMessageReferenceHandler_dummy : java.lang.Object
	{
		private const string tail = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderMessageReferenceHandler.java";

		[LineNumberTable(56)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderMessageReferenceHandler_dummy()
		{
		}
	}
}
