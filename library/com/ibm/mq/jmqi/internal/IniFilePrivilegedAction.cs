/*
 * Loads the two ini files for a Configuration as a privileged action. run() builds one JmqiIniFile
 * from the owner's client ini path and one from its user ini path. It stores them in slots 0 and 1
 * of the array that the owner exposes through accessIniFiles. Each file is built with the
 * JmqiEnvironment captured at construction. run() returns null, so callers see the result only
 * through the owner's array.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.mq.jmqi.system.@internal;
using jlc = IKVM.Attributes.JavaModuleAttribute;
using jl = java.lang;
using jsecurity = java.security;


namespace com.ibm.mq.jmqi.@internal
{


	[Modifiers(Modifiers.Super)]
	[InnerClass(null, default(Modifiers))]
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	[SourceFile("Configuration.java")]
	[EnclosingMethod("com.ibm.mq.jmqi.internal.Configuration", "<init>", "(Lcom.ibm.mq.jmqi.JmqiEnvironment;)V")]
	sealed class IniFilePrivilegedAction : jl.Object, jsecurity.PrivilegedAction
	{
		// Passed to the constructor of each JmqiIniFile that run() creates.
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.JmqiEnvironment Environment;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.@internal.Configuration Owner;

		[LineNumberTable(340)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal IniFilePrivilegedAction(global::com.ibm.mq.jmqi.@internal.Configuration owner, global::com.ibm.mq.jmqi.JmqiEnvironment environment)
		{
			Owner = owner;
			Environment = environment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 227, 103, 144, 127, 9, 159, 9, 103, 145 })]
		public object run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.internal.Configuration", "run()");
			}
			JmqiIniFile[] array = global::com.ibm.mq.jmqi.@internal.Configuration.accessIniFiles(Owner);
			int num = 0;
			JmqiIniFile.bnt();
			// Slot 0 takes the client ini file and slot 1 the user ini file. The array from
			// accessIniFiles must hold at least two entries, or these stores throw.
			array[num] = new JmqiIniFile(Environment, global::com.ibm.mq.jmqi.@internal.Configuration.accessClientIniPath(Owner));
			JmqiIniFile[] array2 = global::com.ibm.mq.jmqi.@internal.Configuration.accessIniFiles(Owner);
			int num2 = 1;
			JmqiIniFile.bnt();
			array2[num2] = new JmqiIniFile(Environment, global::com.ibm.mq.jmqi.@internal.Configuration.accessUserIniPath(Owner));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.internal.null", "run()", null);
			}
			return null;
		}
	}
}
