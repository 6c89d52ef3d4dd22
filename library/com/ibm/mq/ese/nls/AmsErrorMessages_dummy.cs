/*
 * Declares a sealed internal class holding only a private string constant and a constructor that
 * does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.ese.nls
{
	[SourceFile("AmsErrorMessages.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class AmsErrorMessages_dummy : global::java.lang.Object
	{
		private const string tail = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/nls/AmsErrorMessages.java";
		/// <summary>
		/// The constructor has an empty body, so an instance carries no state beyond its base
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(286)]
		internal AmsErrorMessages_dummy()
		{
		}
	}
}
