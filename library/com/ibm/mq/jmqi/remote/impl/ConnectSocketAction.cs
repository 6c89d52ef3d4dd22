/*
 * Connects the owning connection's socket to a stored endpoint inside a privileged action, and
 * hands back any IOException as the action's return value instead of throwing it. The constructor
 * captures the owner, the client configuration and the endpoint. run reads the configured connect
 * timeout and then chooses between a connect with no timeout and a connect with a timeout.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.remote.impl
{
	[SourceFile("RemoteTCPConnection.java")]
	[InnerClass(null, 0)]
	[Modifiers(Modifiers.Super)]
	[EnclosingMethod("com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "connnectUsingLocalAddress", "(Ljava.net.InetSocketAddress;Ljava.lang.String;Ljava.lang.String;)V")]
	[Implements(new[] { "java.security.PrivilegedAction" })]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/io/IOException;>;")]
	internal sealed class ConnectSocketAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		// Returns null on success and the caught IOException on failure, so the caller must check
		// the result. Exceptions other than IOException are not caught and still propagate.
		[LineNumberTable(new byte[] { 162, 213, 145, 100, 118, 194, 255, 016, 069, 002, 097, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
		public global::java.io.IOException run()
		{
			try
			{
				int timeout = this.ClientConfig.getIntValue(com.ibm.mq.jmqi.@internal.Configuration.TCP_CONNECT_TIMEOUT);
				// A value of -1 selects the connect call that takes no timeout argument. Any other
				// value is treated as seconds and multiplied by 1000 to give milliseconds, so 30
				// becomes 30000.
				if (timeout == -1)
				{
					global::com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection.accessSocket(this.Owner).connect(this.Endpoint);
				}
				else
				{
					global::com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection.accessSocket(this.Owner).connect(this.Endpoint, timeout * 1000);
				}
			}
			catch (global::java.io.IOException exp)
			{
				return exp;
			}
			return null;
		}

		[LineNumberTable(836), MethodImpl(MethodImplOptions.NoInlining)]
		internal ConnectSocketAction(global::com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection owner, global::com.ibm.mq.jmqi.@internal.Configuration clientConfig, global::java.net.InetSocketAddress endpoint)
		{
			this.Owner = owner;
			this.ClientConfig = clientConfig;
			this.Endpoint = endpoint;
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(836), MethodImpl(MethodImplOptions.NoInlining)]
		object global::java.security.PrivilegedAction.run()
		{
			return run();
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal global::com.ibm.mq.jmqi.@internal.Configuration ClientConfig;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal global::java.net.InetSocketAddress Endpoint;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal RemoteTCPConnection Owner;
	}
}
