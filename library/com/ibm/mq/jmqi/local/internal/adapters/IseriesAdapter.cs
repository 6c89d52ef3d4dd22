using System;

using java.lang;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using Messaging.local;
using com.ibm.mq.jmqi.local;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local.@internal.adapters {


	/// <summary>
	/// Native interface used for iSeries.
	/// </summary>
	public class IseriesAdapter : Adapter {
	internal static readonly string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
	"(c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. " +
	"US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	public static readonly string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/IseriesAdapter.java";
	/// <summary>
	/// Only traces entry and exit; all state is set up by the base adapter.
	/// </summary>
	public IseriesAdapter(JmqiEnvironment env, LocalMQ mq) : base(env, mq) {
		if (Trace.isOn) {
		Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.IseriesAdapter", "<init>(JmqiEnvironment,LocalMQ)", new object[]{env, mq});
		}

		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.IseriesAdapter", "<init>(JmqiEnvironment,LocalMQ)");
		}
	}

    /// <summary>
    /// The library name is read from mq on every call, so whatever mq holds at load time is what
    /// gets loaded.
    /// </summary>
    public override string getLibraryName() {
		string result = mq.getISeriesLibraryName();
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.IseriesAdapter", "getLibraryName()", "getter", result);
		}
		return result;
	}


	/// <summary>
	/// Determine whether the native support supports the notion of shared
	/// handles (for concurrency). </summary>
	/// <returns> True. </returns>
	public override bool isSharedHandlesSupported() {
		// The traced value must match the return below.
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.IseriesAdapter", "isSharedHandlesSupported()", "getter", java.lang.Boolean.valueOf(true));
		}
		return true;
	}


	/// <summary>
	/// Determine whether the native support supports the notion of worker
	/// threads (for e.g. parallel ping). </summary>
	/// <returns> True. </returns>
	public override bool isWorkerThreadSupported() {
		// Keep the traced value equal to the returned value so traces stay truthful.
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.IseriesAdapter", "isWorkerThreadSupported()", "getter", java.lang.Boolean.valueOf(true));
		}
		return true;
	}

	/// <summary>
	/// Returns the value to use for the flags in the XCNP Request Parms
	/// block
	/// 
	/// </summary>
	public override int getRXPBFlags() {
		// The trace records the same constant that is returned, so keep the two values in step.
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.IseriesAdapter", "getRXPBFlags()", "getter", java.lang.Integer.valueOf(0));
		}
		return 0;
	}
    /// <summary>
    /// Runs once when the type is first used, so the id is traced only if tracing is already on by
    /// then.
    /// </summary>
    static IseriesAdapter() {
		if (Trace.isOn) {
			Trace.data("com.ibm.mq.jmqi.local.internal.adapters.IseriesAdapter", "static", "SCCS id", sccsid2);
		}
	}
	}

}
