/*
 * Performs a host name lookup under a privileged action and returns an object that is either the
 * resolved InetAddress or the UnknownHostException raised by the lookup. The owner and host name
 * are captured at construction. Whenever tracing is enabled, run wraps the lookup with trace entry
 * and exit calls. Callers tell success from failure by checking the type of the returned object.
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
	internal sealed class ResolveHostnameCopyAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		[LineNumberTable(458), MethodImpl(MethodImplOptions.NoInlining)]
		internal ResolveHostnameCopyAction(global::com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection owner, string hostName)
		{
			this.Owner = owner;
			this.HostName = hostName;
		}

		[LineNumberTable(new byte[] { 161, 089, 103, 176, 140, 103, 146, 151, 097, 103, 145, 103, 146 }), MethodImpl(MethodImplOptions.NoInlining)]
		public object run()
		{
			// Trace.isOn is checked before each trace call, so nothing is recorded and no trace
			// arguments are built when tracing is off.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "run()");
			}
			try
			{
				// A successful lookup is traced with exit index 1 and the failure path with index
				// 2, which lets trace output tell the two returns apart.
				global::java.net.InetAddress result = global::java.net.InetAddress.getByName(HostName);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.null", "run()", result, 1);
				}
				return result;
			}
			catch (global::java.net.UnknownHostException e)
			{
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
