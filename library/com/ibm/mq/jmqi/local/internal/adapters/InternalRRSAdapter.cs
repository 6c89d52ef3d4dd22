namespace com.ibm.mq.jmqi.local.@internal.adapters
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using JmqiException = com.ibm.mq.jmqi.JmqiException;
    using System;
    using com.ibm.mq.jmqi;
    using com.ibm.mq.jmqi.handles;
    using com.ibm.mq.jmqi.system;
    using com.ibm.msg.client.commonservices.trace;

    /// <summary> Provides a specific implementation of an Adapter which is unique to the internal
    /// RRSAttach connection mode on z/OS. This connection mode is used when connecting via an
    /// internal batch like environment such as USS or TSO.
    /// <p>
    /// This class and its methods are not part of the public API and should not be used to invoke MQ functionality from applications.
    /// 
    /// </p>
    /// </summary>
	public abstract class InternalRRSAdapter:RRSAdapter
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26 " + "              (c) Copyright IBM Corp. 2009, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const System.String sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/InternalRRSAdapter.java";
		
		/// <summary>
		/// This runs once, when the type is first used, before the 31- and 64-bit subclass static
		/// constructors.
		/// </summary>
		static InternalRRSAdapter()
		{
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter", "static", "SCCS id", sccsid2);
            }
        }

		/// <summary>
        /// Public constructor.
        /// Creates the InternalRRSAdapter instance associated with the specified
		/// global JmqiEnvironment and LocalMQ instances.
		/// </summary>
        /// <param name="env">the global JMQI environment</param>
		/// <param name="mq">the LocalMQ instance</param>
		public InternalRRSAdapter(JmqiEnvironment env, LocalMQ mq):base(env, mq)
		{
            // The constructor only traces. All state is held by the base RRSAdapter and the
            // LocalMQ instance.
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter", "<init>(JmqiEnvironment,LocalMQ)", new System.Object[]{env, mq});
            }

            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter", "<init>(JmqiEnvironment,LocalMQ)");
            }
		}

        // In RRS batch environment, the z/OS SSI requirement implies each server thread needs
        // its own connection, i.e. thread affinity, so a managed thread from the pool is essential.
		public override bool isSharedHandlesSupported()
		{
            // Sharing is refused here, unlike the default mode, because each thread must own its
            // connection. The comment above the method gives the reason.
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter", "isSharedHandlesSupported()", "getter", java.lang.Boolean.valueOf(false));
            }
            return false;
		}

		/// <summary>
		/// Worker threads stay supported, even though handles are not shared, because the pooled
		/// managed thread is what provides the per-thread connection.
		/// </summary>
		public override bool isWorkerThreadSupported()
		{
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter", "isWorkerThreadSupported()", "getter", java.lang.Boolean.valueOf(true));
            }
		    // This value must stay true while isSharedHandlesSupported returns false, for the
		    // reason given above isSharedHandlesSupported.
		    return (true);
		}

        /// <summary>Create RXPB flags for an MQI entry.
        /// This routine built the initial RXPB flags to be sent to the native
        /// shared memory or channels layer.
        /// </summary>
        /// <returns>integer flags
        /// 
        /// </returns>
        public override int getRXPBFlags()
		{
            // The starting flags match the external RRS mode. honourRRS later clears bit 0 on a
            // live connection, giving 48.
            int returnInt = 49;
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter", "getRXPBFlags()", "getter", java.lang.Integer.valueOf(returnInt));
            }
            return returnInt;
		}

        /// <summary>Indicate to the native layer that the userID/password will be forger'd and
        /// no further authentication will be needed.
        /// <p>
        /// Unfortunately the native layer has a limitation in that each hconn is either
        /// authenticated or not. If it isn't then the OperationsModule will continually call the
        /// native connect API to check for authentication. In this case all we need is an initial
        /// connect to set up the correct identity before we forge it. We amend the flags and alter
        /// the connect API flags so that the native layer doesn't try to authenticate.
        /// </p>
        /// </summary>
        /// <param name="hconn">Connection handle</param>
        /// <param name="pCompCode">Completion Code</param>
        /// <param name="pReason">Reason Code</param>
        /// <exception cref="JmqiException">thrown if a JmqiException occurs</exception>
        public override void honourRRS(Hconn hconn, Pint pCompCode, Pint pReason)
		{
            // The handle and output holders are traced. This method never writes to pCompCode or
            // pReason.
            if (Trace.isOn) {
                Trace.entry(this, 
                    "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter", 
                    "honourRRS(Hconn,Pint,Pint)", 
                    new System.Object[] {
                        hconn, 
                        pCompCode, 
                        pReason });
            }

            // Get hold of the rxpb to change the flags.			
			LocalHconn localHconn = mq.getLocalHconn(hconn);
			// This reads the RXPB already attached to the connection for this handle. It assumes
			// getLocalHconn returns a connection for hconn.
			RXPB rxpb = localHconn.getRxpb();
			// The live flags are read, not the initial value, so that bits set on this connection
			// since it was created are kept.
			int flags = rxpb.getFlags();
			
			// Only bit 0 is cleared. For example, 49 (binary 110001) becomes 48 (binary 110000).
			// Repeating the call changes nothing further.
			flags &= ~1;
			
			// The flags must be written back, because the cleared value is only a local int until
			// setFlags stores it.
			rxpb.setFlags(flags);

            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter", "honourRRS(Hconn,Pint,Pint)");
            }
		}
		
		/// <summary>
		/// Indicate to the mqi layer that a userId and password has been supplied and authentication
        /// should be attempted on the connection.
        /// </summary>
        /// <param name="hconn">Connection handle</param>
        /// <param name="userId">UserId to be authenticated with</param>
		/// <param name="password">Password for the userId</param>
		/// <param name="pCompCode">Completion Code</param>
		/// <param name="pReason">Reason Code</param>
		public override void  authenticate(Hconn hconn, System.String userId, System.String password, Pint pCompCode, Pint pReason)
		{
            // The password is never written to the trace; a placeholder is logged whenever one is
            // supplied. A null password is traced as null.
            if (Trace.isOn) {
                Trace.entry(
                    this, 
                    "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter", 
                    "authenticate(Hconn,String,String,final Pint,final Pint)",
                    new System.Object[] { 
                        hconn,
                        userId,
                        password != null ? "********" : password,
                        pCompCode, 
                        pReason });
            }
			
			// The native layer does the authentication. Success or failure comes back only in
			// pCompCode and pReason, and no exception is raised here.
			mq.authenticate_native(hconn, userId, password, pCompCode, pReason);

            // The exit trace is written whatever the native result was.
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter", "authenticate(Hconn,String,String,final Pint,final Pint)");
            }
		}
	}

    /// <summary> Provides a specific implementation of an Adapter which is unique to the internal z/OS
    /// 31-bit RRSAttach connection mode. This connection mode is used when connecting via an
    /// internal batch like environment such as USS or TSO.
    /// <p>
    /// This class and its methods are not part of the public API and should not be used to invoke MQ functionality from applications.
    /// 
    /// </p>
	
	/// </summary>
	public class InternalRRSAdapter32:InternalRRSAdapter
	{
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void InitializeInternalRRS32()
		{
		}

		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26 " + "              (c) Copyright IBM Corp. 2009, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/InternalRRSAdapter32.java";

        /// <summary>
        /// This records the 31-bit internal variant's identifier, after the InternalRRSAdapter
        /// static constructor has run.
        /// </summary>
        static InternalRRSAdapter32()
		{
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter32", "static", "SCCS id", sccsid3);
            }
        }
		
		/// <summary>
		/// 
        /// Public constructor.
        /// Creates the InternalRRSAdapter32 instance associated with the specified global
		/// JmqiEnvironment and LocalMQ instances.
		/// 
        /// </summary>
        /// <param name="env">the global JMQI environment</param>
		/// <param name="mq">the LocalMQ instance</param>
		public InternalRRSAdapter32(JmqiEnvironment env, LocalMQ mq):base(env, mq)
		{
            // The 31-bit variant adds no state. It differs from the 64-bit variant only in its
            // library name.
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter32", "<init>(JmqiEnvironment,LocalMQ)", new System.Object[]{env, mq});
            }

            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter32", "<init>(JmqiEnvironment,LocalMQ)");
            }
		}
		
		/// <summary> Obtains the name of the native library that implements this connection mode.</summary>
		/// <returns>the library name as a String instance.</returns>
		public override System.String getLibraryName()
		{
			// The 31-bit internal library name comes from LocalMQ and must not be swapped with the
			// 64-bit getter.
			System.String zosInternalRRSLibraryName = mq.getZosInternalRRSLibraryName();
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter32", "getLibraryName()", "getter", zosInternalRRSLibraryName);
            }
			
			// The name is returned as supplied, with no check for null or empty.
			return zosInternalRRSLibraryName;
		}
	}


    /// <summary> Provides a specific implementation of an Adapter which is unique to the internal z/OS
    /// 64-bit RRSAttach connection mode. This connection mode is used when connecting via an
    /// internal batch like environment such as USS or TSO.
    /// <p>
    /// This class and its methods are not part of the public API and should not be used to invoke MQ functionality from applications.
    /// 
    /// </p>
    /// </summary>
	public class InternalRRSAdapter64:InternalRRSAdapter
	{
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void InitializeInternalRRS64()
		{
		}

		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26 " + "              (c) Copyright IBM Corp. 2009, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/InternalRRSAdapter64.java";

        /// <summary>
        /// This records the 64-bit internal variant's identifier, after the base type's static
        /// constructor has run.
        /// </summary>
        static InternalRRSAdapter64()
		{
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter64", "static", "SCCS id", sccsid3);
            }
        }
		
		/// <summary> 
		/// Public constructor.
		/// Creates the InternalRRSAdapter64 instance associated with the specified global JmqiEnvironment and LocalMQ instances.
		/// 
        /// </summary>
        /// <param name="env">the global JMQI environment</param>
		/// <param name="mq">the LocalMQ instance</param>
		public InternalRRSAdapter64(JmqiEnvironment env, LocalMQ mq)
            :base(env, mq)
		{
            // Like the 31-bit class, this only chooses the library name.
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter64", "<init>(JmqiEnvironment,LocalMQ)", new System.Object[]{env, mq});
            }

            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter64", "<init>(JmqiEnvironment,LocalMQ)");
            }
		}
		
		/// <summary> Obtains the name of the native library that implements this connection mode.</summary>
		/// <returns>the library name as a String instance.</returns>
		public override System.String getLibraryName()
		{
			// The 64-bit internal library name is kept separate from the 31-bit one and from the
			// external RRS names.
			System.String zosInternalRRSLibraryName64 = mq.getZosInternalRRSLibraryName64();
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.InternalRRSAdapter64", "getLibraryName()", "getter", zosInternalRRSLibraryName64);
            }
			
			// The name is returned unchanged, including null or empty values.
			return zosInternalRRSLibraryName64;
		}
	}
}
