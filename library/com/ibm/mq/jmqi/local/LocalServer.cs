/*
 * Supplies the local server binding with the names of the native libraries it loads for each
 * platform variant, by overriding the LocalMQ name getters with fixed strings. The plain and
 * 64-bit variants are separate methods, so the caller decides which getter to ask and this class
 * only answers. The constructor hands its environment and options to LocalMQ unchanged and only
 * adds entry and exit trace. The static constructor runs InitialiseStatics once, before any
 * instance is built.
 */
using System;
using java.nio;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
    /// <summary>
    /// Each getter returns a constant and reads no instance state, so its result does not depend on
    /// the environment or options given to the constructor.
    /// </summary>
    public class LocalServer : LocalMQ
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalServer.java";
        /// <summary>
        /// This is the shared name behind getLibraryName, getZosBootstrapLibraryName and
        /// getWindowsLibraryName, although those getters return the same literal directly instead
        /// of this constant.
        /// </summary>
        private const string LIBRARYNAME = "mqjbnd";

        /// <summary>
        /// getISeriesLibraryName uses this path-style name, unlike the bare library names that
        /// every other getter returns.
        /// </summary>
        private const string ISERIES_LIBRARYNAME = "/QSYS.LIB/QMQM.LIB/MQJBND.SRVPGM";

        private const string ZOS_BOOTSTRAP_LIBRARYNAME = "mqjbnd";

        /// <summary>
        /// Each z/OS environment has a 32-bit name and a _64 name that adds 64 to it, and a getter
        /// pair returns the two, for example getZosBatchLibraryName gives mqjbatch and
        /// getZosBatchLibraryName64 gives mqjbatch64.
        /// </summary>
        private const string ZOS_BATCH_LIBRARYNAME = "mqjbatch";

        private const string ZOS_BATCH_LIBRARYNAME_64 = "mqjbatch64";

        private const string ZOS_CICS_LIBRARYNAME = "mqjcics";

        private const string ZOS_CICS_LIBRARYNAME_64 = "mqjcics64";

        /// <summary>
        /// The RRS names back getZosWASLibraryName and its 64-bit pair, not a getter that has RRS
        /// in its name.
        /// </summary>
        private const string ZOS_RRS_LIBRARYNAME = "mqjrrs";

        private const string ZOS_RRS_LIBRARYNAME_64 = "mqjrrs64";

        private const string ZOS_WMB_LIBRARYNAME = "mqjwmb";

        private const string ZOS_WMB_LIBRARYNAME_64 = "mqjwmb64";

        /// <summary>
        /// The external and internal RRS names each have their own getter pair, kept separate from
        /// the RRS pair that the WAS getters return.
        /// </summary>
        private const string ZOS_EXTERNAL_RRS_LIBRARYNAME = "mqjexrrs";

        private const string ZOS_EXTERNAL_RRS_LIBRARYNAME_64 = "mqjexrrs64";

        private const string ZOS_INTERNAL_RRS_LIBRARYNAME = "mqjinrrs";

        private const string ZOS_INTERNAL_RRS_LIBRARYNAME_64 = "mqjinrrs64";

        /// <summary>
        /// getWindowsLibraryName64 returns this name, while the 32-bit Windows getter returns plain
        /// mqjbnd.
        /// </summary>
        private const string WINDOWS_LIBRARYNAME_64 = "mqjbnd64";

        /// <summary>
        /// This method does nothing, but calling it makes the runtime run the static constructor,
        /// and so InitialiseStatics, before the class is first used.
        /// </summary>
        public static void InitServerMarker()
        {
        }

        public override string getLibraryName()
        {
            return "mqjbnd";
        }

        public override string getISeriesLibraryName()
        {
            return ISERIES_LIBRARYNAME;
        }

        protected override internal string getZosBootstrapLibraryName()
        {
            return "mqjbnd";
        }

        public override string getZosBatchLibraryName()
        {
            return ZOS_BATCH_LIBRARYNAME;
        }

        public override string getZosBatchLibraryName64()
        {
            return ZOS_BATCH_LIBRARYNAME_64;
        }

        public override string getZosCicsLibraryName()
        {
            return ZOS_CICS_LIBRARYNAME;
        }

        public override string getZosCicsLibraryName64()
        {
            return ZOS_CICS_LIBRARYNAME_64;
        }

        public override string getZosWASLibraryName()
        {
            return ZOS_RRS_LIBRARYNAME;
        }

        public override string getZosWASLibraryName64()
        {
            return ZOS_RRS_LIBRARYNAME_64;
        }

        public override string getZosWMBLibraryName()
        {
            return ZOS_WMB_LIBRARYNAME;
        }

        public override string getZosWMBLibraryName64()
        {
            return ZOS_WMB_LIBRARYNAME_64;
        }

        public override string getZosExternalRRSLibraryName()
        {
            return ZOS_EXTERNAL_RRS_LIBRARYNAME;
        }

        public override string getZosExternalRRSLibraryName64()
        {
            return ZOS_EXTERNAL_RRS_LIBRARYNAME_64;
        }

        public override string getZosInternalRRSLibraryName()
        {
            return ZOS_INTERNAL_RRS_LIBRARYNAME;
        }

        public override string getZosInternalRRSLibraryName64()
        {
            return ZOS_INTERNAL_RRS_LIBRARYNAME_64;
        }

        public override string getWindowsLibraryName64()
        {
            return WINDOWS_LIBRARYNAME_64;
        }

        public override string getWindowsLibraryName()
        {
            return "mqjbnd";
        }
        /// <summary>
        /// Passes env and options straight to LocalMQ, sets nothing itself, and records options in
        /// the entry trace boxed as a java Integer.
        /// </summary>
        public LocalServer(JmqiEnvironment env, int options)
            : base(env, options)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalServer", "<init>(JmqiEnvironment,int)", new object[] { env, java.lang.Integer.valueOf(options) });
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalServer", "<init>(JmqiEnvironment,int)");
            }
        }
        /// <summary>
        /// Returns a fixed component name, and the trace data call records that same value before
        /// the return.
        /// </summary>
        public override string getJmqiComponentName()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalServer", "getJmqiComponentName()", "getter", "jmqi.local.server");
            }
            return "jmqi.local.server";
        }
        /// <summary>
        /// Always reports MQI id 0, so every LocalServer gives callers the same id.
        /// </summary>
        public override int getMqiId()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.local.LocalServer", "getMqiId()", "getter", java.lang.Integer.valueOf(0));
            }
            return 0;
        }

        /// <summary>
        /// Runs InitialiseStatics before it traces the id, so this setup is finished before any
        /// LocalServer member is used.
        /// </summary>
        static LocalServer()
        {
            InitialiseStatics();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.local.LocalServer", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalServer.java");
            }
        }
    }
}
