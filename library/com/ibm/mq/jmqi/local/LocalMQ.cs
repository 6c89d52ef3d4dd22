/*
 * Connects the JMQI interfaces to a native bindings library for local connections, and concrete
 * subclasses supply the per-platform library names through the abstract getters. Static fields
 * such as the codepage, byte-swap flag, cached adapter, pointer size and command level belong to
 * the class, so every instance sees the same values, while the other fields hold per-instance
 * options. loadLib loads a native library in one of three ways: a given path on iSeries, a probe
 * of a configured directory elsewhere, or the JVM library search; it turns link failures into
 * JmqiExceptions with diagnostic inserts. getJmqiDiscOptions packs a caller flag and the adapter's
 * RRS status into option bits. disconnect passes such bits to the native jmqiDisc, and retries
 * through MQDISC without options when that entry point cannot be linked.
 */
namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    [global::IKVM.Attributes.Implements(new string[] {
        "com.ibm.mq.jmqi.JmqiMQ",
        "com.ibm.mq.jmqi.system.JmqiSP",
        "com.ibm.mq.jmqi.JmqiXA",
        "com.ibm.mq.jmqi.system.JmqiComponent"})]
    public abstract partial class LocalMQ : global::com.ibm.mq.jmqi.JmqiImplementation, global::com.ibm.mq.jmqi.JmqiMQ, global::com.ibm.mq.jmqi.system.JmqiSP, global::com.ibm.mq.jmqi.JmqiXA, global::com.ibm.mq.jmqi.system.JmqiComponent
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const string sccsid1
 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalMQ.java";

        /// <summary>
        /// Set true to switch on additional debugging traces.
        /// </summary>
        public const bool DEBUG
 = false;

        // Like the other abstract name getters, this returns a library name chosen by the concrete
        // subclass; loadLib does not compare against this one when it classifies a load failure.
        public abstract string getZosCicsLibraryName();

        /// <summary>
        /// Factory instance we use to create threads when we are configured to use a
        /// JMQI worker thread. The factory instance is shared across all instances
        /// of LocalMQ.
        /// </summary>
        public static com.ibm.mq.jmqi.JmqiThreadPoolFactory threadPoolFactory;

        /// <summary>
        /// Properties handler. The properties are shared across all instances of
        /// LocalMQ.
        /// </summary>
        public static com.ibm.mq.jmqi.JmqiPropertyHandler propertyHandler;

        /// <summary>
        /// The native codepage.
        /// </summary>
        private static com.ibm.mq.jmqi.system.JmqiCodepage nativeCp;

        /// <summary>
        /// Do we need to reverse bytes (to convert from the platform it was
        /// compiled for, to the platform we're running on)?
        /// </summary>
        private static bool swap;

        /// <summary>
        /// Let's us avoid most processing if we already did it once.
        /// </summary>
        private static bool isInitialised;

        /// <summary>
        /// Holder for multi-thread synchronisation.
        /// </summary>
        private static readonly object initialiseLock = new object();

        /// <summary>
        /// This is the current adapter that we're setup to use.
        /// </summary>
        private static com.ibm.mq.jmqi.local.@internal.adapters.Adapter cachedAdapter;

        /// <summary>
        /// Length of a pointer.
        /// </summary>
        private static int ptrSize;

        /// <summary>
        /// Current MQ command level.
        /// </summary>
        private static int cmdLevel;

        private com.ibm.mq.jmqi.system.JmqiSystemEnvironment sysenv;

        private int jmqiCompId;

        /// <summary>
        /// Saved JmqiOptions.
        /// </summary>
        private int mqiOptions;

        /// <summary>
        /// Internal fields to determine whether we should use a worker thread or not.
        /// </summary>
        private bool useWorkerThread;

        /// <summary>
        /// Internal fields to determine whether we should use a worker thread or not
        /// only in the case that an API call is an asynchronous one...
        /// </summary>
        private bool useWorkerThreadForAsyncOnly;

        /// <summary>
        /// Internal field to record whether we're configured to use a shared Hconn or not.
        /// </summary>
        private bool useSharedHconn;

        /// <summary>
        /// Instantiated handler through which we can call native trace
        /// functions.
        /// </summary>
        private com.ibm.mq.jmqi.local.@internal.NativeTraceHandler nativeTraceHandler;

        private bool isPrepared;

        /// <summary>
        /// Should native code turn on FFST capturing.
        /// </summary>
        private bool ffstOnError;

        /// <summary>
        /// Are RRS behaviours switched on for this adapter connection.
        /// </summary>
        private bool inheritRRSContext;

        /// <summary>
        /// Does the current adapter/bind type we are configured to use only work on z/os.
        /// </summary>
        private bool adapterIsRRS;

        private const int TYPE_BATCH
 = 1;

        private const int TYPE_CICS
 = 2;

        // getLibraryName, getISeriesLibraryName and getZosBootstrapLibraryName are the three names
        // that loadLib's error path compares against to decide whether a failure raises a
        // LibraryLoadException or a plain JmqiException.
        public abstract string getLibraryName();

        public abstract string getISeriesLibraryName();

        protected internal abstract string getZosBootstrapLibraryName();

        private const int TYPE_WEBSPHERE
 = 3;

        // The lowest disconnect-option bit, which getJmqiDiscOptions sets when its flag argument
        // is true; the RRS bit there is the literal 2, so the two bits never overlap.
        private const int JAVA_HANDLES_RXPB_FLAGS
 = 1;

        public abstract string getZosBatchLibraryName();

        public abstract string getZosBatchLibraryName64();

        public abstract string getZosCicsLibraryName64();

        public abstract string getZosWASLibraryName();

        public abstract string getZosWASLibraryName64();

        public abstract string getZosWMBLibraryName();

        public abstract string getZosWMBLibraryName64();

        public abstract string getZosInternalRRSLibraryName();

        public abstract string getZosInternalRRSLibraryName64();

        public abstract string getZosExternalRRSLibraryName();

        public abstract string getZosExternalRRSLibraryName64();

        public abstract string getWindowsLibraryName64();

        public abstract string getWindowsLibraryName();

        /// <summary>
        /// Disconnect from the queue manager.
        /// </summary>
        /// <param name="options">A JMQI FAP field indicating the disconnect option, or zero.</param>
        /// <param name="b">Flag passed through to the native disconnect.</param>
        /// <param name="hconn">The connection handle to be closed.</param>
        /// <param name="conn">The queue manager connection options</param>
        /// <param name="disc">The queue manager disconnect options.</param>
        /// <param name="compCode">On return this Pint holds the MQ completion code.</param>
        /// <param name="reason">On return this Pint holds the MQ reason code.</param>
        /// <exception cref="com.ibm.mq.jmqi.JmqiException">@see com.ibm.mq.jmqi.JmqiException</exception>
        [global::IKVM.Attributes.Throws(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void disconnect(int options, bool b, LocalHconn hconn, byte[] conn, byte[] disc, com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "disconnect(int,boolean,LocalHconn,byte [ ],byte [ ],Pint,Pint)", new object[] {
            global::java.lang.Integer.valueOf(options), global::java.lang.Boolean.valueOf(b), hconn, conn, disc, compCode, reason});
            // Tries the native entry jmqiDisc first because only it takes the option bits; the
            // fallback below runs only when that symbol cannot be linked.
            try
            {
                // The native call fills compCode and reason; this method returns nothing itself
                // and does not inspect them, so callers must read the Pints to learn the outcome.
                com.ibm.mq.jmqi.local.@internal.@base.Native.jmqiDisc(options, b, hconn, conn, disc, compCode, reason);
            }
            catch (global::System.Exception e)
            {
                // MapException yields null for any exception that is not an UnsatisfiedLinkError,
                // and that exception is rethrown unchanged, so only a missing native entry point
                // leads to the MQDISC fallback.
                global::java.lang.UnsatisfiedLinkError mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (mapped == null)
                    throw;
                global::java.lang.UnsatisfiedLinkError uerr = mapped;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "disconnect(int,boolean,LocalHconn,byte [ ],byte [ ],Pint,Pint)", uerr);
                // MQDISC has no options parameter, so on this path the bits in options (for
                // example the RRS bit) do not reach native code; b, the buffers and the output
                // Pints still do.
                com.ibm.mq.jmqi.local.@internal.@base.Native.MQDISC(b, hconn, conn, disc, compCode, reason);
            }
            // This exit trace is skipped whenever an exception escapes the try or the catch.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "disconnect(int,boolean,LocalHconn,byte [ ],byte [ ],Pint,Pint)");
        }

        /// <summary>
        /// Calculate the JMQI FAP disconnect options to
        /// notify native code how to disconnect the connection based on the adapter type and
        /// the users intent.
        /// </summary>
        /// <param name="b">Sets the lowest option bit.</param>
        /// <returns>An integer of bit flags which contains extra information for native code.</returns>
        /// <exception cref="T:com.ibm.mq.jmqi.JmqiException">@see com.ibm.mq.jmqi.JmqiException</exception>
        [global::IKVM.Attributes.Throws(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int getJmqiDiscOptions(bool b)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "getJmqiDiscOptions(boolean)", new object[] {
            global::java.lang.Boolean.valueOf(b)});
            // Worked example: b true on an RRS adapter gives 0 | 1 | 2 = 3; b false on a non-RRS
            // adapter leaves 0; b true on a non-RRS adapter gives 1.
            int ret = 0;
            if (b)
            {
                ret |= JAVA_HANDLES_RXPB_FLAGS;
            }
            com.ibm.mq.jmqi.local.@internal.adapters.Adapter a = this.getAdapter();
            // The adapter's RRS status adds the bit with value 2 whatever b is, so the result is
            // always in the range 0 to 3.
            if (a.isRRS())
            {
                ret |= 2;
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "getJmqiDiscOptions(boolean)", global::java.lang.Integer.valueOf(ret));
            return ret;
        }

        /// <summary>
        /// Load the native code library.
        /// </summary>
        /// <param name="lma">The library we are to load from native code.</param>
        /// <exception cref="com.ibm.mq.jmqi.JmqiException">Linkage errors.</exception>
        [global::IKVM.Attributes.Throws(new string[] {
            "com.ibm.mq.jmqi.JmqiException"})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void loadLib(string lma)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)", new object[] {
            lma});
            // On iSeries lma is loaded as given. Elsewhere a configured JMQI_LIB_PATH directory is
            // probed for a file, and without that setting the JVM's own library search is used.
            try
            {
                // System.load takes an absolute file name, so on iSeries lma must already be a
                // full path rather than a bare library name.
                if (com.ibm.msg.client.commonservices.cssystem.CSSystem.currentPlatform() == com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.PLATFORM_ISERIES)
                {
                    global::java.lang.System.load(lma);
                }
                else
                {
                    com.ibm.mq.jmqi.@internal.Configuration config = this.env.getConfiguration();
                    string path = config.getStringValue(com.ibm.mq.jmqi.@internal.Configuration.JMQI_LIB_PATH);
                    // A null value means the property is not set, and the else branch then leaves
                    // the search to System.loadLibrary.
                    if (path != null)
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "loadLib(String)", "jmqi.libpath property found in environment: \"" + path + "\"");
                        // With path "/opt/lib" on a Unix-like system this gives "/opt/lib/", and
                        // each candidate name is appended to it.
                        string pathAndLibraryDir = path + global::java.io.File.separator;
                        string foundLibrary = null;

                        /*
                         * Up to 3 attempts are made against that path:
                         * 1) The 'pure' libraryname e.g. mqjbnd20
                         * 2) The JNI mapped version e.g libmqjbnd20.so
                         * 3) The mapped version with a trailing .a replaced by .so
                         */
                        bool foundTheFile = false;
                        // The loop stops at the first candidate that exists, or after attempt
                        // index 2. If none exists, foundLibrary still holds the third candidate
                        // and that path is passed to System.load, so the failure shows up as an
                        // UnsatisfiedLinkError in the catch below.
                        for (int x = 0; ((!foundTheFile) && (x != 3)); x++) {

                                    string attempt = null;
                                    // Start with the direct attempt - handles the case when user explictly names the binary in the path...
                                    switch (x)
                                    {
                                        case 0:
                                            {
                                            	attempt = lma;
                                            }
                                            break;
                                        case 1:
                                            {
                                            	// Case 1 uses the JVM's platform mapping; for a name
                                            	// "x" this is "libx.so" on Linux or "x.dll" on
                                            	// Windows.
                                            	attempt = global::java.lang.System.mapLibraryName(lma);
                                            }
                                            break;
                                        case 2:
                                            {
                                                attempt = global::java.lang.System.mapLibraryName(lma);
                                                // Case 2 differs from case 1 only when the mapped
                                                // name ends in ".a": "libx.a" becomes "libx.so".
                                                // Otherwise it probes the same file again.
                                                if (global::java.lang.String.instancehelper_endsWith(attempt, ".a"))
                                                {
                                                    attempt = global::java.lang.String.instancehelper_substring(attempt,0,global::java.lang.String.instancehelper_length(attempt)-2) + ".so";
                                                }
                                            }
                                            break;
                                    }

                                    // foundLibrary is overwritten on each pass, so after the loop
                                    // it names the last probed candidate, whether or not that file
                                    // exists.
                                    foundLibrary = pathAndLibraryDir + attempt;

                                    global::java.io.File probe = new global::java.io.File(foundLibrary);

                                    // Existence is the only test here, so a file that exists but
                                    // is not a loadable library still ends the search and then
                                    // fails in System.load.
                                    foundTheFile = probe.exists() ? true : false;

                                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "loadLib(String)", "Attempt " + x + " candidate file " + foundLibrary + (foundTheFile ? " exists" : " does not exist"));
                        }

                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "loadLib(String)", "Loading JMQI library: " + foundLibrary);
                        global::java.lang.System.load(foundLibrary);
                    }
                    else
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "loadLib(String)", "Native library to load: " + lma);
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "loadLib(String)", "Current Java Library Path = " + global::java.lang.System.getProperty("java.library.path"));
                        }
                        // loadLibrary maps lma to the platform file name and searches
                        // java.library.path, so that path is traced first to help explain a
                        // failure.
                        global::java.lang.System.loadLibrary(lma);
                    }
                }
            }
            catch (global::System.Exception e)
            {
                // UnsatisfiedLinkError is tested before java.lang.Error, its superclass; in the
                // reverse order it would take the plain rethrow branch and never be wrapped in the
                // diagnostic JmqiException.
                global::java.lang.UnsatisfiedLinkError linkError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (linkError != null)
                {
                    try
                    {
                        global::java.lang.UnsatisfiedLinkError except = linkError;
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)", except, 4);

                        // atmld is the JVM's own failure text, and maplibname is the platform file
                        // name the JVM would have looked for.
                        string atmld = global::java.lang.Throwable.instancehelper_getMessage(except);
                        string maplibname = global::java.lang.System.mapLibraryName(lma);

                        // The JVM's bit mode goes into the message so that it can be compared with
                        // the bit width of the library that failed to load.
                        string jbits = global::com.ibm.mq.jmqi.JmqiEnvironment.getBitmode();
                        string pathsep = global::java.lang.System.getProperty("path.separator");
                        string libpath = global::java.lang.System.getProperty("java.library.path");
                        // Each path.separator in java.library.path becomes a line break inside the
                        // starred frame; for example "/a:/b" with ':' turns into the two quoted
                        // lines "/a" and "/b".
                        string extra = ("*** Configured java.library.path **********************************\n" +
                                         "|  \"" + global::java.lang.String.instancehelper_replaceAll(libpath, pathsep, "\"\n|  \"") + "\"\n" +
                                         "| ********************************************************************");
                        string[] inserts;
                        // A failure to load one of the three main libraries raises
                        // LibraryLoadException with five inserts: JVM message, mapped name,
                        // requested name, bit mode and path listing. Any other library gets the
                        // plainer exception below.
                        if (((global::java.lang.String.instancehelper_equals(lma, getLibraryName()) || global::java.lang.String.instancehelper_equals(lma, getISeriesLibraryName())) || global::java.lang.String.instancehelper_equals(lma, getZosBootstrapLibraryName())))
                        {
                            inserts = new string[5];
                            inserts[0] = atmld;
                            inserts[1] = maplibname;
                            inserts[2] = lma;
                            inserts[3] = jbits;
                            inserts[4] = extra;
                            LibraryLoadException target = new LibraryLoadException(this, env, global::com.ibm.mq.jmqi.JmqiException.AMQ8598, inserts, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2495, except);
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)", target, 4);
                            throw target;
                        }

                        // Only the library name is filled in for this message and the first two
                        // inserts stay null, so the collected diagnostics reach the trace but not
                        // the exception text.
                        inserts = new string[3];
                        inserts[0] = null;
                        inserts[1] = null;
                        inserts[2] = lma;

                        global::com.ibm.mq.jmqi.JmqiException ex = new global::com.ibm.mq.jmqi.JmqiException(env, global::com.ibm.mq.jmqi.JmqiException.AMQ8568, inserts, 2, 2495, except);

                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "loadLib(String)", "JVM reported bit-size: " + jbits + "\n" +
                                      "Java Library Path at the point of loading:\n" + extra + "\n" +
                                      "Library mapped to name: " + maplibname + "\n" +
                                      "JVM Reported the failure message: " + atmld);
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)", ex, 3);
                        }
                        throw ex;
                    }
                    finally
                    {
                        // The finally block writes its trace marker even though the try always
                        // ends by throwing.
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)");
                    }
                }
                // A RuntimeException is only traced and rethrown as it is, without being wrapped
                // in a JmqiException.
                global::java.lang.RuntimeException runtimeError = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.RuntimeException>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (runtimeError != null)
                {
                    try
                    {
                        global::java.lang.RuntimeException except = runtimeError;
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)", except, 1);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)", except, 1);
                        throw except;
                    }
                    finally
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)");
                    }
                }
                // Only Errors other than UnsatisfiedLinkError can reach this branch, because link
                // errors were handled and thrown above.
                global::java.lang.Error error = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Error>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (error != null)
                {
                    try
                    {
                        global::java.lang.Error except = error;
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)", except, 2);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)", except, 2);
                        throw except;
                    }
                    finally
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)");
                    }
                }
                // Any exception not matched above is rethrown unchanged after a finally trace
                // marker.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)");
                throw;
            }
            // On success both the finally and the exit markers are traced, matching the marker
            // pairs written on the failure paths.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "loadLib(String)");
        }
    }
}
