/*
 * Declares an internal sealed class with no behaviour: a private constant identification string
 * tied to ProviderConnectionFactory.java and an empty constructor, so creating one only allocates
 * an object.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.provider;

namespace com.ibm.msg.client.provider
{
	[SourceFile("ProviderConnectionFactory.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class ProviderConnectionFactory_dummy : java.lang.Object
	{
		private const string tail = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderConnectionFactory.java";

		[LineNumberTable(58)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderConnectionFactory_dummy()
		{
		}
	}
}
