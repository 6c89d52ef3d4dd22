/*
 * Privileged action that reads the integer system property holding the XA transaction timeout
 * period.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.security;

namespace com.ibm.mq
{
	[Implements(new string[] {"java.security.PrivilegedAction"})]
	[EnclosingMethod("com.ibm.mq.XAtoJTA", null, null)]
	[SourceFile("XAtoJTA.java")]
	[InnerClass(null, Modifiers.Static)]
	[Modifiers(Modifiers.Synchronized)]
	internal sealed class XATimeoutPeriodAction : java.lang.Object, PrivilegedAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(255)]
		internal XATimeoutPeriodAction()
		{
		}
		
		// Returns the property as an Integer: null when it is unset or not a number, and also null
		// when a security manager denies access.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 144, 153, 97})]
		public object run()
		{
			try
			{
				return java.lang.Integer.getInteger("com.ibm.mq.jdbc.XATransactionTimeoutPeriod");
			}
			catch (AccessControlException)
			{
				return null;
			}
		}
	}
}
