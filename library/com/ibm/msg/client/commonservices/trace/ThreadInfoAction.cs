/*
 * Collects a snapshot of the thread that calls run into a map: the Thread object, its name,
 * priority, thread-group name and context class loader. Implementing PrivilegedAction lets this be
 * passed to a privileged-execution call.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.security;
using java.util;
using IKVM.Attributes;

namespace com.ibm.msg.client.commonservices.trace
{
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;>;")]
	[EnclosingMethod("com.ibm.msg.client.commonservices.trace.Trace", "getCurrentThreadName", "()Ljava.lang.String;")]
	[InnerClass(null, Modifiers.Static)]
	[SourceFile("Trace.java")]
	internal sealed class ThreadInfoAction : java.lang.Object, PrivilegedAction
	{
		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;")]
		[LineNumberTable(new byte[]
		{
			169, 77, 102, 102, 109, 114, 119, 119, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Map run()
		{
			HashMap hashMap = new HashMap();
			// currentThread is whichever thread invokes run, so the map describes the caller and
			// not the thread that built this object.
			java.lang.Thread thread = java.lang.Thread.currentThread();
			hashMap.put("Thread", thread);
			hashMap.put("ThreadName", thread.getName());
			// The int priority is boxed as an Integer because the map holds objects only.
			hashMap.put("Priority", Integer.valueOf(thread.getPriority()));
			hashMap.put("ThreadGroup", thread.getThreadGroup().getName());
			hashMap.put("ContextClassLoader", thread.getContextClassLoader());
			return hashMap;
		}

		[LineNumberTable(2494)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ThreadInfoAction()
		{
		}

		[LineNumberTable(2494)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		object PrivilegedAction.run()
		{
			// The untyped interface method forwards to the typed run, so callers going through
			// PrivilegedAction get the same map.
			return run();
		}
	}
}
