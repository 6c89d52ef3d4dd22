/*
 * A 64-bit variant of WMBAdapter whose only behavioural difference is the library name it reports,
 * which comes from LocalMQ's 64-bit z/OS WMB name getter. The constructor forwards to the base and
 * emits trace entry and exit when tracing is on. The static constructor runs WMBAdapter's static
 * initializer before it traces this class's identifier.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local.@internal.adapters
{
	public class WMBAdapter64 : WMBAdapter
	{
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void InitializeWmb64Statics()
		{
		}

		/// <summary>
		/// Identifier string written to trace once, when the static constructor runs.
		/// </summary>
		public const string sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/WMBAdapter64.java";

		/// <summary>
		/// An empty static call; invoking it guarantees that the explicit static constructor below
		/// has already run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureWMBAdapter64Loaded()
		{
		}

		[LineNumberTable(new byte[] { 9, 106, 103, 190, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WMBAdapter64(JmqiEnvironment env, LocalMQ mq)
			: base(env, mq)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter64", "<init>(JmqiEnvironment,LocalMQ)", new object[2] { env, mq });
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter64", "<init>(JmqiEnvironment,LocalMQ)");
			}
		}

		[LineNumberTable(new byte[] { 159, 134, 165, 103, 187 })]
		static WMBAdapter64()
		{
			// The base class's statics are set up before this class logs anything.
			WMBAdapter.InitializeWmbStatics();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter64", "static", "SCCS id", sccsid3);
			}
		}

		[LineNumberTable(new byte[] { 25, 108, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getLibraryName()
		{
			// The name is returned exactly as LocalMQ supplies it; tracing only records it.
			string text = mq.getZosWMBLibraryName64();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter64", "getLibraryName()", "getter", text);
			}
			return text;
		}
	}
}
