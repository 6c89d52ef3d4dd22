using System;

using java.lang;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local.@internal.adapters {
	/// <summary>
	/// Abstract class for adapters into the native support that support RRS
	/// </summary>
	public abstract class RRSAdapter : Adapter {
	internal static readonly string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
	"(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " +
	"US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	public static readonly string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/RRSAdapter.java";
	/// <summary>
	/// Adds no state beyond the base adapter; only traces entry and exit.
	/// </summary>
	public RRSAdapter(JmqiEnvironment env, LocalMQ mq)  : base(env, mq) {
		if (Trace.isOn) {
		Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.RRSAdapter", "<init>(JmqiEnvironment,LocalMQ)", new object[]{env, mq});
		}

		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.RRSAdapter", "<init>(JmqiEnvironment,LocalMQ)");
		}
	}

	/// <summary>
	/// Determine whether the native support supports the notion of shared
	/// handles (for concurrency). </summary>
	/// <returns> False. </returns>
	public override bool isSharedHandlesSupported() {
		// The traced constant must change together with the returned one.
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.RRSAdapter", "isSharedHandlesSupported()", "getter", java.lang.Boolean.valueOf(false));
		}
		return false;
	}


	/// <summary>
	/// Determine whether the native support supports the notion of worker
	/// threads (for e.g. parallel ping). </summary>
	/// <returns> True. </returns>
	public override bool isWorkerThreadSupported() {
		// Keep the traced value and the return in step.
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.RRSAdapter", "isWorkerThreadSupported()", "getter", java.lang.Boolean.valueOf(true));
		}
		return true;
	}

	/// <summary>
	/// Determines whether the adapter supports RRS
	/// </summary>
	/// <returns> True </returns>
	public override bool isRRS() {
		// All subclasses inherit true here, so WAS and WMB adapters are treated as RRS adapters.
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.RRSAdapter", "isRRS()", "getter", java.lang.Boolean.valueOf(true));
		}
		return true;
	}
    /// <summary>
    /// Runs once per type load, so the id is logged only if tracing is on at that moment.
    /// </summary>
    static RRSAdapter() {
		if (Trace.isOn) {
			Trace.data("com.ibm.mq.jmqi.local.internal.adapters.RRSAdapter", "static", "SCCS id", sccsid2);
		}
	}
	}

}
