/*
 * Declares an internal sealed class with no behaviour, holding only a private constant
 * identification string tied to ProviderTextMessage.java and an empty constructor, so creating one
 * only allocates an object.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.provider;

namespace com.ibm.msg.client.provider
{
	[Modifiers(Modifiers.Super)]
	[SourceFile("ProviderTextMessage.java")]
	internal sealed class ProviderTextMessage_dummy : java.lang.Object
	{
		private const string tail = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderTextMessage.java";

		[LineNumberTable(66)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderTextMessage_dummy()
		{
		}
	}
}
