/*
 * Sets a named JVM system property to the string "true" inside a privileged exception action. The
 * constructor captures the owner and the property name, and run makes the single setProperty call.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.remote.impl
{
	[SourceFile("RemoteTCPConnection.java")]
	[InnerClass(null, 0)]
	[Modifiers(Modifiers.Super)]
	[EnclosingMethod("com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "chooseSocketFactory", "(Ljava.lang.String;)Ljavax.net.ssl.SSLSocketFactory;")]
	[Implements(new[] { "java.security.PrivilegedExceptionAction" })]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedExceptionAction<Ljava/lang/Object;>;")]
	internal sealed class SetSystemPropertyAction : global::java.lang.Object, global::java.security.PrivilegedExceptionAction
	{
		[LineNumberTable(2312), MethodImpl(MethodImplOptions.NoInlining)]
		internal SetSystemPropertyAction(global::com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection owner, string propertyName)
		{
			this.Owner = owner;
			this.PropertyName = propertyName;
		}

		// Always returns null. Any exception from setProperty propagates to the caller of the
		// action, for example a security refusal or a null or empty property name.
		[LineNumberTable(new byte[] { 168, 151, 145 }), MethodImpl(MethodImplOptions.NoInlining)]
		public object run()
		{
			global::java.lang.System.setProperty(this.PropertyName, "true");
			return null;
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal string PropertyName;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal RemoteTCPConnection Owner;
	}
}
