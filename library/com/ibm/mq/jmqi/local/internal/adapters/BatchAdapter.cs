using System;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local.@internal.adapters {
	using Pint = com.ibm.mq.jmqi.handles.Pint;

/// <summary>
/// Base for the batch adapters: the subclasses choose only the native library, while
/// connection-type and option adjustment, shared-handle and worker-thread answers and the
/// authentication bypass all live here.
/// </summary>
public abstract class BatchAdapter : Adapter {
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
            "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/BatchAdapter.java";


    /// <summary>
    /// Set only in the constructor and only on the PLATFORM_ZSERIES platform; on every other platform it stays
    /// false, so connect() passes its arguments through unchanged.
    /// </summary>
    protected internal bool presumeAbortRequired = false;

    /// <summary>
    /// Base adapter class for z/OS batch adapters.
    /// </summary>
    public BatchAdapter(JmqiEnvironment env, LocalMQ mq) : base(env, mq) {
        // Trace entry.
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter", "<init>(JmqiEnvironment,LocalMQ)", new Object[] { env, mq });

        // Figure out whether the termination mode is set.
        if (CSSystem.currentPlatform() == CSSystem.Platform.PLATFORM_ZSERIES) {
            // A null property counts the same as any value other than "compatibility", so an unset
            // configuration turns presume-abort on.
            String termMode = env.getConfiguration().getStringValue(com.ibm.mq.jmqi.@internal.Configuration.terminationModeProperty);
            // Surrounding spaces and letter case are ignored, so " Compatibility " also turns
            // presume-abort off.
            if (termMode != null && String.Equals(termMode.Trim(), "compatibility", StringComparison.OrdinalIgnoreCase)) {
                presumeAbortRequired = false;
            }
            else {
                // Every other case, including null or an unexpected value, lands here.
                presumeAbortRequired = true;
            }
        }

        // Trace exit.
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter", "<init>(JmqiEnvironment,LocalMQ)");
    }


    /**
     * @see Adapter#isSharedHandlesSupported()
     */
    public override bool isSharedHandlesSupported() {
        // Batch connections never share handles across threads, so the caller must keep each
        // handle on the thread that made it.
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter", "isSharedHandlesSupported()", "getter", false);
        return false;
    }

    /**
     * @see Adapter#isWorkerThreadSupported()
     */
    public override bool isWorkerThreadSupported() {
        // Unlike the CICS adapter, batch allows the worker-thread model.
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter", "isWorkerThreadSupported()", "getter", true);
        return true;
    }

    /**
     * @see Adapter#getRXPBFlags()
     */
    public override int getRXPBFlags() {
        // Trace entry.
        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter", "getRXPBFlags()", "getter", 0);
        // No RXPB flags are requested for batch connections.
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
            Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter", "authenticate(Hconn,String,String,final Pint,final Pint)", new Object[] { hconn, userId, (password != null ? "********" : password), pCompCode, pReason }); 

        // Performs the mechanics of the API operation.
        mq.authenticate_dummy(hconn, userId, password, pCompCode, pReason);

        // Trace exit.
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter", "authenticate(Hconn,String,String,final Pint,final Pint)");
    }

    /// <summary>
    /// Rewrites the connection type and both option buffers when presume-abort is in force, then
    /// hands them to the base connect.
    /// </summary>
    public override void connect(int requestedConnTypeP,
                                 bool isTraceActive,
                                 byte[] qmName,
                                 byte[] rxpbBuf,
                                 byte[] pSpiConnectOptsP,
                                 byte[] pConnectOptsP,
                                 LocalHconn phconn,
                                 Pint pCompCode,
                                 Pint pReason) {
        // Trace parameters.
        int traceMode = isTraceActive ? 1 : 0;
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter", "connect(int,boolean,byte [ ],byte [ ],byte [ ],byte [ ],LocalHconn,Pint,Pint)", new Object[] { Convert.ToInt32(requestedConnTypeP), Convert.ToBoolean(traceMode != 0), qmName, rxpbBuf, pSpiConnectOptsP, pConnectOptsP, phconn, pCompCode, pReason });

        // Check the termination mode property to determine how to alter the 
        // connect() parameters for this adapter (z/OS batch).
        JmqiEnvironment jmqiEnvironment = mq.getEnv();
        // Copies of the caller's arguments, so they can be replaced without touching the
        // parameters; with presume-abort off they reach the base connect unchanged.
        int connectType = requestedConnTypeP;
        byte[] spiConnectOpts = pSpiConnectOptsP;
        byte[] connectOpts = pConnectOptsP;

        if (presumeAbortRequired == true) {
            // Presume-abort forces connection type 2 whatever the caller asked for.
            connectType = 2;

            // This cast throws if the environment is not a JmqiSystemEnvironment, but only on the
            // presume-abort path.
            JmqiSystemEnvironment jmqiSystemEnvironment = (JmqiSystemEnvironment)jmqiEnvironment;
            // Pointer size, byte swap and native code page must match what the native library
            // expects, or the buffers below are laid out wrongly.
            int ptrSize = LocalMQ.getPtrSize();
            int swap = LocalMQ.getSwap() ? 1 : 0;
            JmqiCodepage nativeEncoding = jmqiEnvironment.getNativeCharSet();

            // Fudge the options into place.
            LpiPrivConnStruct connOpts = jmqiSystemEnvironment.newSpiConnectOptions();
            // With no SPI options supplied, a fresh version-2 structure is built carrying just the
            // two flags 128 and 32768.
            if (spiConnectOpts == null) {
                connOpts.setOptions(128 | 32768);
                connOpts.setVersion(2);
                // The buffer is sized from the structure itself, so it fits the current pointer
                // size and code page.
                int bufSize = connOpts.getRequiredBufferSize(ptrSize, nativeEncoding);
                spiConnectOpts = new byte[bufSize];
                connOpts.writeToBuffer(spiConnectOpts, 0, ptrSize, (swap != 0), nativeEncoding, mq);
            }
            else {
                // An existing buffer is decoded, the two flags are ORed in without clearing any
                // others, and the result is written back into the same array, so the caller's
                // array is changed in place.
                connOpts.readFromBuffer(spiConnectOpts, 0, ptrSize, (swap != 0), nativeEncoding, mq);
                // For example, options 4 become 4 | 128 | 32768 = 32900; already-set bits stay
                // set.
                int newOptions = connOpts.getOptions() | 128 | 32768;
                connOpts.setOptions(newOptions);
                connOpts.writeToBuffer(spiConnectOpts, 0, ptrSize, (swap != 0), nativeEncoding, mq);
            }

            // A default MQCNO is made only when none was passed; a caller's connect options are
            // never altered.
            if (connectOpts == null) {
                MQCNO cno = jmqiSystemEnvironment.newMQCNO();
                int bufSize = cno.getRequiredBufferSize(ptrSize, nativeEncoding);
                connectOpts = new byte[bufSize];
                cno.writeToBuffer(connectOpts, 0, ptrSize, (swap != 0), nativeEncoding, mq);
            }
        }

        // Perform the mechanics of the API operation.
        base.connect(connectType, traceMode != 0, qmName, rxpbBuf, spiConnectOpts, connectOpts, phconn, pCompCode, pReason);

        // Trace exit.
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter", "connect(int,boolean,byte [ ],byte [ ],byte [ ],byte [ ],LocalHconn,Pint,Pint)");
    }

    /// Trace the version string.
    static BatchAdapter() {
        // Trace the version string.
        if (Trace.isOn)
            Trace.data("com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter", "static", "SCCS id", sccsid2);
    }
}
}
