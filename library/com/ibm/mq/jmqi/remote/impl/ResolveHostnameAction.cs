/*
 * Resolves a host name to an InetAddress inside a privileged action and returns either the address
 * or the UnknownHostException as a plain object, so the caller must test the type of the result.
 * The constructor stores the owner and the host name. When tracing is on, run writes trace entry
 * and exit records around the lookup.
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
	[EnclosingMethod("com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "resolveHostname", "(Ljava.lang.String;)Ljava.net.InetAddress;")]
	[Implements(new[] { "java.security.PrivilegedAction" })]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	internal sealed class ResolveHostnameAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		[LineNumberTable(411), MethodImpl(MethodImplOptions.NoInlining)]
		internal ResolveHostnameAction(global::com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection owner, string hostName)
		{
			this.Owner = owner;
			this.HostName = hostName;
		}

		[LineNumberTable(new byte[] { 161, 042, 103, 176, 140, 103, 146, 151, 097, 103, 145, 103, 146 }), MethodImpl(MethodImplOptions.NoInlining)]
		public object run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "run()");
			}
			try
			{
				// Only UnknownHostException is caught and returned. Any other exception from
				// getByName propagates out of run.
				global::java.net.InetAddress result = global::java.net.InetAddress.getByName(HostName);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.null", "run()", result, 1);
				}
				return result;
			}
			catch (global::java.net.UnknownHostException e)
			{
				// The exception is traced twice, once as a caught block and once as the exit
				// value. It is then returned rather than thrown, so callers receive it as the
				// object result.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.null", "run()", e);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.null", "run()", e, 2);
				}
				return e;
			}
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal string HostName;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal RemoteTCPConnection Owner;
	}
}
