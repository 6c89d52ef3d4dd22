/*
 * An Adapter for 64-bit Windows that matches WindowsAdapter in its fixed answers (RXPB flags 0,
 * shared handles and worker threads supported). It differs in two ways: its primary library name
 * comes from LocalMQ's 64-bit Windows getter, and it also overrides getAlternateLibraryName. The
 * alternate name is the one WindowsAdapter uses as its primary. Each getter traces its result when
 * tracing is on. The static constructor calls Adapter's static hook before tracing the identifier
 * string.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local.@internal.adapters
{
	public class WindowsAdapter64 : Adapter
	{
		/// <summary>
		/// Identifier string traced once by the static constructor.
		/// </summary>
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/WindowsAdapter64.java";

		/// <summary>
		/// An empty static method; calling it makes sure the static constructor below has executed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureWindowsAdapter64Loaded()
		{
		}

		[LineNumberTable(new byte[] { 13, 106, 103, 190, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WindowsAdapter64(JmqiEnvironment env, LocalMQ mq)
			: base(env, mq)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter64", "<init>(JmqiEnvironment,LocalMQ)", new object[2] { env, mq });
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter64", "<init>(JmqiEnvironment,LocalMQ)");
			}
		}

		[LineNumberTable(new byte[] { 159, 132, 165, 103, 187 })]
		static WindowsAdapter64()
		{
			// The base type's static hook runs before this class's own trace line.
			Adapter.NoOpStaticHook();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter64", "static", "SCCS id", sccsid1);
			}
		}

		[LineNumberTable(new byte[] { 27, 108, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getLibraryName()
		{
			// The primary name is the 64-bit Windows library name; getAlternateLibraryName
			// supplies the other one.
			string text = mq.getWindowsLibraryName64();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter64", "getLibraryName()", "getter", text);
			}
			return text;
		}

		[LineNumberTable(new byte[] { 37, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRXPBFlags()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter64", "getRXPBFlags()", "getter", java.lang.Integer.valueOf(0));
			}
			// The same constant as WindowsAdapter: no RXPB flag bits are set.
			return 0;
		}

		[LineNumberTable(new byte[] { 46, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isSharedHandlesSupported()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter64", "isSharedHandlesSupported()", "getter", java.lang.Boolean.valueOf(true));
			}
			// A fixed answer; shared handles are reported as supported regardless of runtime
			// state.
			return true;
		}

		[LineNumberTable(new byte[] { 55, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isWorkerThreadSupported()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter64", "isWorkerThreadSupported()", "getter", java.lang.Boolean.valueOf(true));
			}
			// A fixed answer; worker threads are reported as supported.
			return true;
		}

		[LineNumberTable(new byte[] { 69, 108, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getAlternateLibraryName()
		{
			// The alternate name is the plain Windows library name, the same value WindowsAdapter
			// returns from getLibraryName, so the two adapters share it.
			string text = mq.getWindowsLibraryName();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WindowsAdapter64", "getAlternateLibraryName()", "getter", text);
			}
			return text;
		}
	}
}
