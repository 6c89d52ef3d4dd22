/*
 * Looks up an InetAddress for a stored host name inside a privileged action and returns it. If the
 * name cannot be resolved, it returns the UnknownHostException instead, and both results are typed
 * as object. The constructor records the owner and the host name. When tracing is on, run writes
 * an entry record and then either an exit record with the address, or a catch record followed by
 * an exit record with the exception.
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
	internal sealed class ResolveHostnameFallbackAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		[LineNumberTable(507), MethodImpl(MethodImplOptions.NoInlining)]
		internal ResolveHostnameFallbackAction(global::com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection owner, string hostName)
		{
			this.Owner = owner;
			this.HostName = hostName;
		}

		[LineNumberTable(new byte[] { 161, 138, 103, 176, 140, 103, 146, 151, 097, 103, 145, 103, 146 }), MethodImpl(MethodImplOptions.NoInlining)]
		public object run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "run()");
			}
			try
			{
				// Exceptions other than UnknownHostException are not caught and propagate to
				// whoever runs the action.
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
				// Because the exception is returned, the result of the action on these two paths
				// is either an InetAddress or an UnknownHostException, never null.
				return e;
			}
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal string HostName;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal RemoteTCPConnection Owner;
	}
}
