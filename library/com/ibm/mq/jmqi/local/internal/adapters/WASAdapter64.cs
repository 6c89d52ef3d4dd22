/*
 * Concrete 64-bit form of WASAdapter. Flags, RRS handling and authentication all come from the
 * base classes, and the only thing it adds is a library name that it reads from the LocalMQ object
 * given at construction.
 */
using java.lang;

using com.ibm.mq.jmqi;
using Messaging.local;
using com.ibm.mq.jmqi.local;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jmqi.local.@internal.adapters {


	/// <summary>
	/// Native adapter used for zOS.
	/// </summary>
	public class WASAdapter64 : WASAdapter {
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void InitializeWas64Statics()
		{
		}

	internal static readonly string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
	"(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " +
	"US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	/// <summary>
	/// It is kept apart from the inherited sccsid2 so that the static constructor logs the
	/// identifier of this class.
	/// </summary>
	public static readonly string sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/WASAdapter64.java";
	public WASAdapter64(JmqiEnvironment env, LocalMQ mq) : base(env, mq) {
		if (Trace.isOn) {
		Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter64", "<init>(JmqiEnvironment,LocalMQ)", new object[]{env, mq});
		}

		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter64", "<init>(JmqiEnvironment,LocalMQ)");
		}
	}

	public override string getLibraryName() {
		// The value uses the 64-bit getter on mq, which is the only difference from WASAdapter32,
		// and it is fetched again on each call.
		string result = mq.getZosWASLibraryName64();
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter64", "getLibraryName()", "getter", result);
		}
		return result;
	}
    static WASAdapter64() {
		// This is logged only if Trace.isOn is true when the type is first set up, because a
		// static constructor never runs a second time.
		if (Trace.isOn) {
			Trace.data("com.ibm.mq.jmqi.local.internal.adapters.WASAdapter64", "static", "SCCS id", sccsid3);
		}
	}

	}

}
