/*
 * Abstract adapter built on RRSAdapter, so it keeps that class's answers for shared handles,
 * worker threads and RRS, while its subclasses name the native library. It reports 49 for the
 * request-parameter block flags, which is binary 110001, so bits 0, 4 and 5 are set. honourRRS
 * later clears bit 0 in the block held by an existing connection, which it finds through the
 * shared LocalMQ object. authenticate passes the credentials to the native call on that object.
 * The connection and credential steps match WASAdapter, and only the flag value differs.
 */
using System;

using java.lang;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local.@internal.adapters {
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	/// <summary>
    /// Abstract Class for adapters to WMB on z/os 
	/// </summary>
	public abstract class WMBAdapter : RRSAdapter {
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void InitializeWmbStatics()
		{
		}

	internal static readonly string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
	"(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " +
	"US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	public static readonly string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/WMBAdapter.java";
	public WMBAdapter(JmqiEnvironment env, LocalMQ mq)  : base(env, mq) {
		if (Trace.isOn) {
		Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter", "<init>(JmqiEnvironment,LocalMQ)", new object[]{env, mq});
		}

		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter", "<init>(JmqiEnvironment,LocalMQ)");
		}
	}

	/// <summary>
	/// Returns the value to use for the flags in the XCNP Request Parms
	/// block
	/// 
	/// </summary>
	public override int getRXPBFlags() {
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter", "getRXPBFlags()", "getter", java.lang.Integer.valueOf(49));
		}
		// WASAdapter returns 1 here instead. Both values have bit 0 set, which is the bit that
		// honourRRS clears.
		return 49;
	}

	/// <summary>
	/// Tell the qmanager about RRS.
	/// </summary>
	public override void honourRRS(Hconn hconn, Pint pCompCode, Pint pReason) {
		if (Trace.isOn) {
			Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter", "honourRRS(Hconn,Pint,Pint)", new object[]{hconn, pCompCode, pReason});
		}

		// Finds the local connection for the handle, and the RXPB changed below is the one that
		// connection holds.
		LocalHconn lhconn = mq.getLocalHconn(hconn);
        RXPB rxpb = lhconn.getRxpb();
            int flags = rxpb.getFlags();
            // Masking with ~1 keeps every other bit, so a block holding 49 is left with 48.
            flags &= ~1;
            rxpb.setFlags(flags);
		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter", "honourRRS(Hconn,Pint,Pint)");
		}
	}

	/// <summary>
	/// Authenticate the user.
	/// </summary>
	public override void authenticate(Hconn hconn, string userId, string password, Pint pCompCode, Pint pReason) {
		if (Trace.isOn) {
			// A non-null password appears in the trace only as asterisks, and a null password is
			// shown as null.
			Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter", "authenticate(Hconn,String,String,final Pint,final Pint)", new object[] {hconn, userId, password != null ? "********" : password, pCompCode, pReason});
		}
		
        // After this call the method reads neither pCompCode nor pReason, so the caller gets
        // whatever the native call leaves in them.
        mq.authenticate_native(hconn, userId, password, pCompCode, pReason);
			
		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter", "authenticate(Hconn,String,String,final Pint,final Pint)");
		}
	}
    static WMBAdapter() {
		if (Trace.isOn) {
			Trace.data("com.ibm.mq.jmqi.local.internal.adapters.WMBAdapter", "static", "SCCS id", sccsid2);
		}
	}
	}

}
