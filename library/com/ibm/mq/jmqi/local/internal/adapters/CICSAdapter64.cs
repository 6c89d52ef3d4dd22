using System;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local.@internal.adapters {

/// <summary>
/// CICS adapter for 64-bit regions; everything but the library name comes from CICSAdapter.
/// </summary>
public class CICSAdapter64 : CICSAdapter {
    /// <summary>
    /// Empty on purpose: calling it runs this class's static setup first.
    /// </summary>
    public static void InitializeCics64Statics()
    {
    }

    internal new const String copyright_notice =
        "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
                "                " +
                "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved." +
                " " +
                "US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

    /**
     * Returns a string containing the version information for this module.
     */
    public new const String sccsid2 =
            "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/CICSAdapter64.java";


    /// <summary>
    /// 64-bit CICS adapter.
    /// </summary>
    public CICSAdapter64(JmqiEnvironment env, LocalMQ mq) : base(env, mq) {
        // Trace entry.
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter64", "<init>(JmqiEnvironment,LocalMQ)", new Object[] { env, mq });

        // Trace exit.
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter64", "<init>(JmqiEnvironment,LocalMQ)");
    }

    /// <summary>
    /// Picks the 64-bit CICS native library, which must match the bitness of the region.
    /// </summary>
    public override String getLibraryName() {
        // Whatever name LocalMQ returns is traced and passed back as is, with no check here.
        String lib = mq.getZosCicsLibraryName64();

        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter64", "getLibraryName()", "getter", lib);

        return lib;
    }

    /// Trace the version string.
    static CICSAdapter64() {
        // Trace the version string.
        if (Trace.isOn)
            Trace.data("com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter64", "static", "SCCS id", sccsid2);
    }
}
}
