/*
 * An empty sealed class with no logic; its constructor does nothing and it holds only a private
 * constant string.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.msg.client.commonservices.j2se.wmqsupport
{
	[SourceFile("LoggerImpl.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class LoggerImpl_dummy : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(52)]
		internal LoggerImpl_dummy()
		{
		}

		private const string tail = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/wmqsupport/LoggerImpl.java";
	}
}
