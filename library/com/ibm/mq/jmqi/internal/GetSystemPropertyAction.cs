/*
 * Reads one system property as a privileged action. JmqiTools.getSystemProperty builds it with the
 * property name and runs it through AccessController.doPrivileged.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.@internal
{
	[InnerClass(null, Modifiers.Static)]
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	[EnclosingMethod("com.ibm.mq.jmqi.internal.JmqiTools", "getSystemProperty", "(Ljava.lang.String;)Ljava.lang.String;")]
	[SourceFile("JmqiTools.java")]
	[Modifiers(Modifiers.Synchronized)]
	internal sealed class GetSystemPropertyAction : java.lang.Object, java.security.PrivilegedAction
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal string PropertyName;

		[LineNumberTable(1924)]
		internal GetSystemPropertyAction(string propertyName)
		{
			this.PropertyName = propertyName;
		}

		[LineNumberTable(new byte[]
		{
			167, 19, 130, 254, 71, 226, 59, 193,
			130
		})]
		public object run()
		{
			object obj;
			try
			{
				obj = java.lang.System.getProperty(this.PropertyName);
			}
			catch (java.security.AccessControlException ex)
			{
				// A denied read returns the exception object instead of throwing it, so the
				// caller's cast to string yields null.
				obj = ex;
			}
			return obj;
		}
	}
}
