/*
 * Abstract adapter built on RRSAdapter, so it keeps that class's answers: false for shared
 * handles, true for worker threads and true for RRS. Its concrete subclasses choose the native
 * library name. It reports 1 for the request-parameter block flags. honourRRS later clears bit 0
 * of the flags in the block that belongs to an existing connection, which it finds through the
 * shared LocalMQ object. authenticate passes the user and password to the native call on that same
 * object.
 */
using System;

using java.lang;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using Messaging.local;
using com.ibm.mq.jmqi.local;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local.@internal.adapters {
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	/// <summary>
	/// Class for adapter to WAS.
	/// </summary>
	public abstract class WASAdapter : RRSAdapter {
	internal static readonly string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
	"(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " +
	"US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	public static readonly string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/WASAdapter.java";
	public WASAdapter(JmqiEnvironment env, LocalMQ mq)  : base(env, mq) {
		if (Trace.isOn) {
		Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter", "<init>(JmqiEnvironment,LocalMQ)", new object[]{env, mq});
		}

		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter", "<init>(JmqiEnvironment,LocalMQ)");
		}
	}

	/// <summary>
	/// Returns the value to use for the flags in the XCNP Request Parms
	/// block
	/// 
	/// </summary>
	public override int getRXPBFlags() {
		if (Trace.isOn) {
			Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter", "getRXPBFlags()", "getter", java.lang.Integer.valueOf(1));
		}
		// Only bit 0 is set in this value, and it is the same bit that honourRRS clears on a
		// connection's block.
		return 1;
	}

	/// <summary>
	/// Tell the qmanager about RRS.
	/// </summary>
	public override void honourRRS(Hconn hconn, Pint pCompCode, Pint pReason) {
		if (Trace.isOn) {
			Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter", "honourRRS(Hconn,Pint,Pint)", new object[]{hconn, pCompCode, pReason});
		}

		// Turns the caller's handle into the local connection whose RXPB is read and rewritten
		// below.
		LocalHconn lhconn = mq.getLocalHconn(hconn);
        RXPB rxpb = lhconn.getRxpb();
            int flags = rxpb.getFlags();
            // Masking with ~1 clears bit 0 and keeps every other bit. For example, 49 becomes 48
            // and 1 becomes 0, while an even value stays as it is. This method never touches
            // pCompCode or pReason.
            flags &= ~1;
            rxpb.setFlags(flags);
		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter", "honourRRS(Hconn,Pint,Pint)");
		}
	}

	/// <summary>
	/// Authenticate the user.
	/// </summary>
	public override void authenticate(Hconn hconn, string userId, string password, Pint pCompCode, Pint pReason) {
		if (Trace.isOn) {
			// A non-null password is traced only as asterisks, and a null one is traced as null,
			// so the real password never reaches the trace.
			Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter", "authenticate(Hconn,String,String,final Pint,final Pint)", new object[] {hconn, userId, password != null ? "********" : password, pCompCode, pReason});
		}
		
        mq.authenticate_native(hconn, userId, password, pCompCode, pReason);
			
		if (Trace.isOn) {
			Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.WASAdapter", "authenticate(Hconn,String,String,final Pint,final Pint)");
		}
	}
    static WASAdapter() {
		if (Trace.isOn) {
			Trace.data("com.ibm.mq.jmqi.local.internal.adapters.WASAdapter", "static", "SCCS id", sccsid2);
		}
	}
	}

}
