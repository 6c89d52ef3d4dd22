/*
 * Reads the system property com.ibm.mq.cfg.useIBMCipherMappings as a
 * java.security.PrivilegedAction and returns its string value, or "true" when the property is not
 * set. If the security manager refuses the read, the AccessControlException is caught and run
 * returns null, so a caller has to handle null separately from both property values.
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
	internal sealed class CipherMappingPropertyAction : java.lang.Object, global::java.security.PrivilegedAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(220)]
		internal CipherMappingPropertyAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			108,
			158,
			97
		})]
		public object run()
		{
			try
			{
				return java.lang.System.getProperty("com.ibm.mq.cfg.useIBMCipherMappings", "true");
			}
			catch (global::java.security.AccessControlException)
			{
				// Null here means the permission check failed; a property that is simply absent
				// yields the "true" default instead.
				return null;
			}
		}
	}
}
