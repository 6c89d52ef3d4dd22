/*
 * Declares a sealed internal type with no behavior: it holds only a private string constant and an
 * empty constructor, so creating one does nothing but allocate the object.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.msg.client.commonservices.provider.commandmanager
{
	[SourceFile("CommandHandler.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class CommandHandler_dummy : Object
	{
		private const string tail =
			"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/provider/commandmanager/CommandHandler.java";

		[LineNumberTable(57)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CommandHandler_dummy()
		{
		}
	}
}
