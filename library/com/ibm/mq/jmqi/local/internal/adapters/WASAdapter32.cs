/*
 * Concrete 32-bit form of WASAdapter. All connection behaviour comes from its base classes, and
 * the only thing it adds is the native library name, which it asks of the LocalMQ object passed to
 * the constructor.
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
	public class WASAdapter32 : WASAdapter {
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void InitializeWas32Statics()
		{
		}

	internal static readonly string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
	"(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " +
	"US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	/// <summary>
	/// This name differs from the inherited sccsid2, so the static constructor traces this class's
	/// own identifier and not the base one.
	/// </summary>
	public static readonly string sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/WASAdapter32.java";
	public WASAdapter32(JmqiEnvironment env, LocalMQ mq) : base(env, mq) {
		if (Trace.isOn) {
		Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter32", "<init>(JmqiEnvironment,LocalMQ)", new object[]{env, mq});
		}

		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter32", "<init>(JmqiEnvironment,LocalMQ)");
		}
	}

    public override string getLibraryName() {
		// The name is asked of mq on every call rather than being kept in the adapter, and the
		// value is traced exactly as it is returned.
		string result = mq.getZosWASLibraryName();
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter32", "getLibraryName()", "getter", result);
		}
		return result;
	}
    static WASAdapter32() {
		// A static constructor runs once, when the type is first initialised, so if tracing is off
		// at that moment this identifier is never logged.
		if (Trace.isOn) {
			Trace.data("com.ibm.mq.jmqi.local.internal.adapters.WASAdapter32", "static", "SCCS id", sccsid3);
		}
	}

	}

}
