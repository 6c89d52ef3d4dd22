using System;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local.@internal.adapters {

/// <summary>
/// Batch adapter for 32-bit address spaces; everything but the library name comes from
/// BatchAdapter.
/// </summary>
public class BatchAdapter32 : BatchAdapter {
    /// <summary>
    /// Empty on purpose: calling it runs this class's static setup first.
    /// </summary>
    public static void InitializeBatch32Statics()
    {
    }

    internal new const String copyright_notice =
        "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
                "                " +
                "(c) Copyright IBM Corp. 2008 All Rights Reserved." +
                " " +
                "US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

    /**
     * Returns a string containing the version information for this module.
     */
    public new const String sccsid2 =
            "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/BatchAdapter32.java";


    /// <summary>
    /// 32-bit batch adapter.
    /// </summary>
    public BatchAdapter32(JmqiEnvironment env, LocalMQ mq) : base(env, mq) {
        // Trace entry.
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter32", "<init>(JmqiEnvironment,LocalMQ)", new Object[] { env, mq });

        // Trace exit.
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter32", "<init>(JmqiEnvironment,LocalMQ)");
    }

    /// <summary>
    /// Picks the 32-bit batch native library; BatchAdapter64 differs only in asking for the 64-bit
    /// name.
    /// </summary>
    public override String getLibraryName() {
        // Whatever name LocalMQ returns is traced and passed back as is, with no check here.
        String lib = mq.getZosBatchLibraryName();

        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter32", "getLibraryName()", "getter", lib);

        return lib;
    }

    /// Trace the version string.
    static BatchAdapter32() {
        // Trace the version string.
        if (Trace.isOn)
            Trace.data("com.ibm.mq.jmqi.local.internal.adapters.BatchAdapter32", "static", "SCCS id", sccsid2);
    }
}
}
