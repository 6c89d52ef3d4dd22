/*
 * Concrete WMBAdapter whose only addition is the native library name, which it reads from the
 * LocalMQ object given at construction. The flag value of 49, the clearing of bit 0 in honourRRS
 * and authentication all come from WMBAdapter.
 */
using java.lang;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using Messaging.local;
using com.ibm.mq.jmqi.local;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi.local.@internal.adapters {


	/// <summary>
    /// Adapter used for WAS/MessageBroker on zOS.
	/// </summary>
	public class WMBAdapter32 : WMBAdapter {
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void InitializeWmb32Statics()
		{
		}

	internal static readonly string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
	"(c) Copyright IBM Corp. 2008 All Rights Reserved. " +
	"US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	/// <summary>
	/// This is a separate name from WMBAdapter's sccsid2, so the static constructor below logs this
	/// class's own identifier.
	/// </summary>
	public static readonly string sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/WMBAdapter32.java";
	public WMBAdapter32(JmqiEnvironment env, LocalMQ mq)  : base(env, mq) {
		if (Trace.isOn) {
		Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter32", "<init>(JmqiEnvironment,LocalMQ)", new object[]{env, mq});
		}

		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter32", "<init>(JmqiEnvironment,LocalMQ)");
		}
	}

    public override string getLibraryName() {
		// The name is asked of mq on each call and is not stored in the adapter.
		string result = mq.getZosWMBLibraryName();
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter32", "getLibraryName()", "getter", result);
		}
		return result;
	}
    static WMBAdapter32() {
		// This is logged only if tracing is on when the type is first initialised, because the
		// static constructor runs just once.
		if (Trace.isOn) {
			Trace.data("com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter32", "static", "SCCS id", sccsid3);
		}
	}

	}

}
