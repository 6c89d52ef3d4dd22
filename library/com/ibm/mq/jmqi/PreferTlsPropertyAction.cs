/*
 * Reads the system property com.ibm.mq.cfg.preferTLS as a privileged action and returns its string
 * value, or "false" when it is not set. A denied read throws AccessControlException, which is
 * caught so that run returns null. Callers can therefore see three outcomes: the property text,
 * the default, or null.
 */
using System;
using System.Runtime.CompilerServices;
using security = java.security;

namespace com.ibm.mq.jmqi
{
	[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static)]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	[global::IKVM.Attributes.EnclosingMethod("com.ibm.mq.jmqi.JmqiUtils", null, null)]
	[global::IKVM.Attributes.SourceFile("JmqiUtils.java")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class PreferTlsPropertyAction : java.lang.Object, global::java.security.PrivilegedAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(207)]
		internal PreferTlsPropertyAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			95,
			158,
			97
		})]
		public object run()
		{
			try
			{
				return java.lang.System.getProperty("com.ibm.mq.cfg.preferTLS", "false");
			}
			catch (global::java.security.AccessControlException)
			{
				// Null signals that the security check failed, not that the property was missing.
				return null;
			}
		}
	}
}
