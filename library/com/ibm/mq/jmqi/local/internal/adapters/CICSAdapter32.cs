using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local.@internal.adapters {

/// <summary>
/// CICS adapter for 32-bit regions; everything but the library name comes from CICSAdapter.
/// </summary>
public class CICSAdapter32 : CICSAdapter {
    /// <summary>
    /// Empty on purpose: calling it runs this class's static setup first.
    /// </summary>
    public static void InitializeCics32Statics()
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
            "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/CICSAdapter32.java";


    /// <summary>
    /// 32-bit CICS adapter.
    /// </summary>
    public CICSAdapter32(JmqiEnvironment env, LocalMQ mq) : base(env, mq) {
        // Trace entry.
        if (Trace.isOn)
            Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter32", "<init>(JmqiEnvironment,LocalMQ)", new Object[] { env, mq });

        // Trace exit.
        if (Trace.isOn)
            Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter32", "<init>(JmqiEnvironment,LocalMQ)");
    }

    /// <summary>
    /// Picks the 32-bit CICS native library; CICSAdapter64 differs only in asking for the 64-bit
    /// name.
    /// </summary>
    public override String getLibraryName() {
        // Whatever name LocalMQ returns is traced and passed back as is, with no check here.
        String lib = mq.getZosCicsLibraryName();

        if (Trace.isOn)
            Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter32", "getLibraryName()", "getter", lib);

        return lib;
    }

    /// Trace the version string.
    static CICSAdapter32() {
        // Trace the version string.
        if (Trace.isOn)
            Trace.data("com.ibm.mq.jmqi.local.internal.adapters.CICSAdapter32", "static", "SCCS id", sccsid2);
    }
}
}
