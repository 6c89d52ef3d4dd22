using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local.@internal.adapters {
	using Pint = com.ibm.mq.jmqi.handles.Pint;

/// <summary>
/// Base for the CICS adapters; subclasses supply only the library name, and connect may lower
/// connection type 1 to 0.
/// </summary>
public abstract class CICSAdapter : Adapter {
    internal const String copyright_notice =
        "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
                "                " +
                "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved." +
                " " +
                "US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

    /**
     * Returns a string containing the version information for this module.
     */
    public new const String sccsid2 =
            "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/CICSAdapter.java";


    /// <summary>
    /// Base adapter class for z/OS CICS adapters.
    /// </summary>
    public CICSAdapter(JmqiEnvironment env, LocalMQ mq) : base(env, mq) {
        // Trace entry.
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter", "<init>(JmqiEnvironment,LocalMQ)", new Object[] { env, mq });

        // Trace exit.
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter", "<init>(JmqiEnvironment,LocalMQ)");
    }


    /**
     * @see Adapter#isSharedHandlesSpported()
     */
    public override bool isSharedHandlesSupported() {
        // Handles cannot be shared between threads in a CICS region.
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter", "isSharedHandlesSupported()", "getter", false);
        return false;
    }

    /**
     * @see Adapter#isWorkerThreadSupported()
     */
    public override bool isWorkerThreadSupported() {
        // Unlike batch, CICS turns the worker-thread model off, so calls run on the application's
        // own thread.
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter", "isWorkerThreadSupported()", "getter", false);
        return false;
    }

    /**
     * @see Adapter#getRXPBFlags()
     */
    public override int getRXPBFlags() {
        // Trace entry.
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter", "getRXPBFlags()", "getter", 0);
        // No RXPB flags are requested for CICS connections.
        return 0;
    }

    /**
     * @see Adapter#authenticate(Hconn,String,String,Pint,Pint).
     *
     * The local bindings adapter doesn't perform any authentication for the external security manager.
     * The client must always specify the CSP authentication option.
     * Thus we simply overide the jmqi's version of authenticate, so that it doesn't attempt an MQAUTH call. Instead we'll act as if
     * this call has already completed successfully.
     */
    public override void authenticate(Hconn hconn,
                             String userId,
                             String password,
                             Pint pCompCode,
                             Pint pReason) {
        // Trace the parameters on entry.
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter", "authenticate(Hconn,String,String,final Pint,final Pint)", new Object[] { hconn, userId, (password != null ? "********" : password), pCompCode, pReason }); 

        // Performs the mechanics of the API operation.
        mq.authenticate_dummy(hconn, userId, password, pCompCode, pReason);

        // Trace exit.
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter", "authenticate(Hconn,String,String,final Pint,final Pint)");
    }

    /// <summary>
    /// Connection type 1 may be lowered to 0 after looking at the connect options; every other
    /// type, and all the buffers, are passed on unchanged.
    /// </summary>
    public override void connect(int requestedConnType,
                                 bool isTraceActive,
                                 byte[] qmName,
                                 byte[] rxpbBuf,
                                 byte[] pSpiConnectOpts,
                                 byte[] pConnectOpts,
                                 LocalHconn phconn,
                                 Pint pCompCode,
                                 Pint pReason) {
        // Trace parameters.
        int traceMode = isTraceActive ? 1 : 0;
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter", "connect(int,boolean,byte [ ],byte [ ],byte [ ],byte [ ],LocalHconn,Pint,Pint)", new Object[] { Convert.ToInt32(requestedConnType), Convert.ToBoolean(traceMode != 0), qmName, rxpbBuf, pSpiConnectOpts, pConnectOpts, phconn, pCompCode, pReason });

        // Only type 1 is examined; other values skip the buffer parse entirely.
        if (requestedConnType == 1) {
            // With no connect options there is nothing to inspect, so standard mode 0 is used.
            if (pConnectOpts == null)
                requestedConnType = 0;
            else {
                // Work out what connect type to pipe into the JNI layer by
                // peeking at the MQConect options structure pipped down to the adapter.
                JmqiEnvironment env = mq.getEnv();
                // This cast throws if the environment is not a JmqiSystemEnvironment; it is
                // reached only for type 1 with options present.
                JmqiSystemEnvironment jmqiSystemEnvironment = (JmqiSystemEnvironment) env;
                // The MQCNO read below needs the thread-local state of the current component.
                int cpi = mq.getTlsComponentId();
                JmqiComponentTls jCpt = jmqiSystemEnvironment.getComponentTls(cpi);
                JmqiTls jTls = jmqiSystemEnvironment.getJmqiTls(jCpt);
                int ptrSize = LocalMQ.getPtrSize();
                int swap = LocalMQ.getSwap() ? 1 : 0;
                JmqiCodepage nativeEncoding = env.getNativeCharSet();
                MQCNO connOpts = jmqiSystemEnvironment.newMQCNO();
                // The buffer is only read; pConnectOpts itself reaches the base connect unaltered.
                connOpts.readFromBuffer(pConnectOpts, 0, true, ptrSize, (swap != 0), nativeEncoding, jTls);
    
                // If the structure's a Version 1 MQCNO, switch to Standard connect mode to CICS.
                if (connOpts.getVersion() == 1)
                    requestedConnType = 0;
            }
        }

        // requestedConnType here may differ from what the caller passed, while the options buffers
        // are the caller's own.
        base.connect(requestedConnType, traceMode != 0, qmName, rxpbBuf, pSpiConnectOpts, pConnectOpts, phconn, pCompCode, pReason);

        // Trace exit.
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter", "connect(int,boolean,byte [ ],byte [ ],byte [ ],byte [ ],LocalHconn,Pint,Pint)");
    }

    /// Trace the version string.
    static CICSAdapter() {
        // Trace the version string.
        if (Trace.isOn)
            Trace.data("com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter", "static", "SCCS id", sccsid2);
    }
}
}
