/*
 * An Adapter for Windows that reports the Windows library name from LocalMQ and answers capability
 * queries with fixed values: RXPB flags of 0, and shared handles and worker threads both
 * supported. Every getter traces the value it returns when tracing is on, so the trace shows what
 * the adapter answered. The constructor only forwards to Adapter and traces entry and exit. The
 * static constructor calls Adapter's static hook before it records this class's identifier string.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local.@internal.adapters
{
	public class WindowsAdapter : Adapter
	{
		/// <summary>
		/// Identifier string that the static constructor traces.
		/// </summary>
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/WindowsAdapter.java";

		/// <summary>
		/// An empty static method; calling it forces the explicit static constructor to have run
		/// first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureWindowsAdapterLoaded()
		{
		}

		[LineNumberTable(new byte[] { 6, 106, 103, 190, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WindowsAdapter(JmqiEnvironment env, LocalMQ mq)
			: base(env, mq)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter", "<init>(JmqiEnvironment,LocalMQ)", new object[2] { env, mq });
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter", "<init>(JmqiEnvironment,LocalMQ)");
			}
		}

		[LineNumberTable(new byte[] { 159, 133, 69, 103, 187 })]
		static WindowsAdapter()
		{
			// Adapter's static hook runs before this class traces, so the base type's static setup
			// comes first.
			Adapter.NoOpStaticHook();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter", "static", "SCCS id", sccsid1);
			}
		}

		[LineNumberTable(new byte[] { 20, 108, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getLibraryName()
		{
			// This is the 32-bit Windows name from LocalMQ, unlike WindowsAdapter64, which asks
			// for the 64-bit one.
			string text = mq.getWindowsLibraryName();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter", "getLibraryName()", "getter", text);
			}
			return text;
		}

		[LineNumberTable(new byte[] { 30, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRXPBFlags()
		{
			// The value traced is the same constant 0 that is returned, so the trace and the
			// result can't differ.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter", "getRXPBFlags()", "getter", java.lang.Integer.valueOf(0));
			}
			// No flag bits are set on this platform; any caller that tests bits in the result sees
			// them all clear.
			return 0;
		}

		[LineNumberTable(new byte[] { 39, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isSharedHandlesSupported()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter", "isSharedHandlesSupported()", "getter", java.lang.Boolean.valueOf(true));
			}
			// A constant, not a runtime check: this adapter always reports shared handles as
			// supported.
			return true;
		}

		[LineNumberTable(new byte[] { 48, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isWorkerThreadSupported()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter", "isWorkerThreadSupported()", "getter", java.lang.Boolean.valueOf(true));
			}
			// Also a constant; worker-thread support is always reported as available.
			return true;
		}
	}
}
