/*
 * Resolves a host name to an InetAddress inside a privileged action and returns null instead of
 * throwing when the host is unknown. The constructor stores the owner, a local socket address and
 * the host name. run checks the type of the local address before it resolves the name.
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
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/net/InetAddress;>;")]
	internal sealed class LocalAddressResolveAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		// Each branch, whether the local address is IPv4, IPv6 or neither, makes the same
		// InetAddress.getByName call on HostName, so the local address type does not change the
		// result. A caller that receives null must treat the host as unresolved.
		[LineNumberTable(new byte[] { 162, 119, 162, 114, 108, 098, 114, 108, 130, 247, 069, 002, 097, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
		public global::java.net.InetAddress run()
		{
			try
			{
				// getAddress is called on LocalAddress, so LocalAddress must be non-null before
				// run executes.
				if (this.LocalAddress.getAddress() is global::java.net.Inet4Address)
				{
					return global::java.net.InetAddress.getByName(this.HostName);
				}
				else if (this.LocalAddress.getAddress() is global::java.net.Inet6Address)
				{
					return global::java.net.InetAddress.getByName(this.HostName);
				}
				else
				{
					return global::java.net.InetAddress.getByName(this.HostName);
				}
			}
			catch (global::java.net.UnknownHostException)
			{
				return null;
			}
		}

		[LineNumberTable(743), MethodImpl(MethodImplOptions.NoInlining)]
		internal LocalAddressResolveAction(global::com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection owner, global::java.net.InetSocketAddress localAddress, string hostName)
		{
			this.Owner = owner;
			this.LocalAddress = localAddress;
			this.HostName = hostName;
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(743), MethodImpl(MethodImplOptions.NoInlining)]
		object global::java.security.PrivilegedAction.run()
		{
			return run();
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal global::java.net.InetSocketAddress LocalAddress;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal string HostName;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal RemoteTCPConnection Owner;
	}
}
