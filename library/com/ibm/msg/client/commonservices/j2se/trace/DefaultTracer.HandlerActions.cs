/*
 * Two privileged actions that swap the handler attached to a tracer's logger, run through
 * AccessController.doPrivileged by DefaultTracer's two setTraceHandler overloads. Both reach the
 * tracer's private state only through its static accessors and return null.
 */
using System;
using System.Runtime.CompilerServices;
using Object = java.lang.Object;
using ikvm.@internal;
using IKVM.Attributes;
using java.security;
using java.util.logging;
using com.ibm.msg.client.commonservices.j2se.trace;

using java.io;
using java.util;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
	[InnerClass(null, 0)]
	[Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	[EnclosingMethod("com.ibm.msg.client.commonservices.j2se.trace.DefaultTracer", "setTraceHandler", "(Lcom.ibm.msg.client.commonservices.trace.TraceHandler;)V")]
	[SourceFile("DefaultTracer.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class AddTraceHandlerAction : Object, PrivilegedAction
	{
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal Handler TargetHandler;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal DefaultTracer Tracer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(557)]
		internal AddTraceHandlerAction(DefaultTracer tracer, Handler handler)
		{
			Tracer = tracer;
			TargetHandler = handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 188, 118, 109, 155
		})]
		public object run()
		{
			// Adding the new handler before removing the old one keeps a handler attached to the
			// logger throughout the swap. This action does not update the tracer's stored handler
			// field; the caller assigns it after the action runs.
			DefaultTracer.getLoggerForHandlers(Tracer).addHandler(TargetHandler);
			Handler handler = DefaultTracer.getTraceHandler(Tracer);
			if (handler != null)
			{
				DefaultTracer.getLoggerForHandlers(Tracer).removeHandler(handler);
			}

			return null;
		}
	}
	[InnerClass(null, 0)]
	[Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	[EnclosingMethod("com.ibm.msg.client.commonservices.j2se.trace.DefaultTracer", "setTraceHandler", "(Ljava.util.logging.Handler;)V")]
	[SourceFile("DefaultTracer.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class ReplaceHandlerAction : Object, PrivilegedAction
	{
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal Handler TargetHandler;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal DefaultTracer Tracer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(584)]
		internal ReplaceHandlerAction(DefaultTracer tracer, Handler handler)
		{
			Tracer = tracer;
			TargetHandler = handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 215, 115, 118, 155, 146, 109, 130, 150
		})]
		public object run()
		{
			// The check is a reference comparison. A different handler is attached first and the
			// tracer's current one is detached next; only then is the target recorded as current
			// and the stored text format cleared.
			if (DefaultTracer.getTraceHandler(Tracer) != TargetHandler)
			{
				DefaultTracer.getLoggerForHandlers(Tracer).addHandler(TargetHandler);
				DefaultTracer.getLoggerForHandlers(Tracer).removeHandler(DefaultTracer.getTraceHandler(Tracer));
				DefaultTracer.setTraceHandler(Tracer, TargetHandler);
				DefaultTracer.setTraceHandlerTextFormat(Tracer, null);
			}
			else
			{
				// When it is the same handler it stays registered once and the stored format is left
				// as it is.
				DefaultTracer.getLoggerForHandlers(Tracer).removeHandler(TargetHandler);
				DefaultTracer.getLoggerForHandlers(Tracer).addHandler(TargetHandler);
			}

			return null;
		}
	}
}
