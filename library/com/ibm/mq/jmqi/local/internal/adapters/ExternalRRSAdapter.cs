namespace com.ibm.mq.jmqi.local.@internal.adapters
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    using com.ibm.mq.jmqi;
    using System;
    using com.ibm.mq.jmqi.handles;
    using com.ibm.mq.jmqi.system;
    using com.ibm.msg.client.commonservices.trace;

    /// <summary> Provides a specific implementation of an Adapter which is unique to the external RRSAttach
    /// connection mode on z/OS. This connection mode is used when connecting from an external Java
    /// environment such as CICS, IMS or a JMS/JCA connection from WebSphere Application Server.
    /// <p>
    /// This class and its methods are not part of the public API and should not be used to invoke MQ functionality from applications.
    /// 
    /// </p>
	
	/// </summary>
	public abstract class ExternalRRSAdapter:RRSAdapter
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26 " + "              (c) Copyright IBM Corp. 2009, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const System.String sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/ExternalRRSAdapter.java";
		
		/// <summary>
		/// This runs once, when the type is first used, and before any subclass static constructor.
		/// The base identifier is therefore traced before the 31- or 64-bit one.
		/// </summary>
		static ExternalRRSAdapter()
		{
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter", "static", "SCCS id", sccsid2);
            }
        }
		
		/// <summary>
        /// Public constructor.
        /// Creates the ExternalRRSAdapter instance associated with the specified
        /// global JmqiEnvironment and LocalMQ instances.<param name="env">the global JMQI environment</param>
		/// <param name="mq">the LocalMQ instance</param>
		/// </summary>
		public ExternalRRSAdapter(JmqiEnvironment env, LocalMQ mq)
            : base(env, mq)
		{
            // The constructor only traces. All state is held by the base RRSAdapter and the
            // LocalMQ instance.
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter", "<init>(JmqiEnvironment,LocalMQ)", new System.Object[]{env, mq});
            }

            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter", "<init>(JmqiEnvironment,LocalMQ)");

            }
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
			// External RRS connections start with the same initial flags as the internal RRS mode.
			// Bit 0 is set here, and honourRRS later clears it on a live connection, giving 49 &
			// ~1 = 48.
			int returnInt = 49;
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter", "getRXPBFlags()", "getter", java.lang.Integer.valueOf(returnInt));
            }
            return returnInt;
		}
		
		/// <summary> Indicate to the native layer that the userID/password will be forger'd and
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
		public override void  honourRRS(Hconn hconn, Pint pCompCode, Pint pReason)
		{
            // The trace entry lists the handle and the output code holders. The method never
            // writes to pCompCode or pReason, so callers see whatever values those holders already
            // had.
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter", "honourRRS(Hconn,Pint,Pint)", new System.Object[]{hconn, pCompCode, pReason});
            }
            // Get hold of the rxpb to change the flags.			
			LocalHconn localHconn = mq.getLocalHconn(hconn);
			// This reads the RXPB of the connection that already exists for this handle, not a
			// fresh copy of the initial flags. It assumes getLocalHconn found a connection for
			// hconn.
			RXPB rxpb = localHconn.getRxpb();
			// The current flags are read rather than getRXPBFlags(), so that bits set on this
			// connection since it was created are kept.
			int flags = rxpb.getFlags();
			
			// Only bit 0 is cleared and every other bit is left as it is. For example, 49 (binary
			// 110001) becomes 48 (binary 110000). Applying this again changes nothing, so a repeat
			// call does no harm.
			flags &= ~1;
			
			// The flags are written back to the same RXPB. Without this step, the change made to
			// the local copy would have no effect.
			rxpb.setFlags(flags);


            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter", "honourRRS(Hconn,Pint,Pint)");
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
        public override void authenticate(Hconn hconn, string userId, string password,
            Pint pCompCode, Pint pReason)
		{
            // The password is never written to the trace; a placeholder is logged whenever one is
            // supplied. A null password is traced as null.
            if (Trace.isOn) {
                Trace.entry(this, 
                    "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter", 
                    "authenticate(Hconn,String,String,final Pint,final Pint)",
                    new System.Object[] {
                        hconn,
                        userId,
                        password != null ? "********" : password,
                        pCompCode,
                        pReason });
            }

            // Authentication is passed straight to the native layer. The outcome comes back only
            // through pCompCode and pReason; this method does not inspect them or throw.
            mq.authenticate_native(hconn, userId, password, pCompCode, pReason);


            // The exit trace is written even if the native call reported a failure, because
            // failure is signalled through the reason code rather than an exception.
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter", "authenticate(Hconn,String,String,final Pint,final Pint)");
            }
		}
	}

    /// <summary> Provides a specific implementation of an Adapter which is unique to the external
    /// RRSAttach 31-bit connection mode on z/OS. This connection mode is used when connecting from
    /// an external Java environment such as CICS, IMS or a JMS/JCA connection from WebSphere
    /// Application Server.
    /// <p>
    /// This class and its methods are not part of the public API and should not be used to invoke MQ functionality from applications.
    /// 
    /// </p>
    /// </summary>
	public class ExternalRRSAdapter32:ExternalRRSAdapter
	{
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void InitializeExternalRRS32()
		{
		}

		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26 " + "              (c) Copyright IBM Corp. 2009, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/ExternalRRSAdapter32.java";

        /// <summary>
        /// This records the 31-bit variant's identifier, after the ExternalRRSAdapter static
        /// constructor has run.
        /// </summary>
        static ExternalRRSAdapter32()
		{
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter32", "static", "SCCS id", sccsid3);
            }
        }
		
		/// <summary> 
        /// Public constructor.
        /// Creates the ExternalRRSAdapter32 instance associated with the specified global
		/// JmqiEnvironment and LocalMQ instances.
		/// </summary>
		/// <param name="env">the global JMQI environment</param>
		/// <param name="mq">the LocalMQ instance</param>
		public ExternalRRSAdapter32(JmqiEnvironment env, LocalMQ mq)
            :base(env, mq)
		{
            // The 31-bit variant adds no state. It differs from the 64-bit variant only in the
            // library it names.
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter32", "<init>(JmqiEnvironment,LocalMQ)", new System.Object[]{env, mq});
            }

            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter32", "<init>(JmqiEnvironment,LocalMQ)");
            }
		}
		
		/// <summary>
		/// Obtains the name of the native library that implements this connection mode.
		/// </summary>
		/// <returns>the library name as a String instance.</returns>
		public override System.String getLibraryName()
		{
			// The 31-bit external library name comes from LocalMQ. Returning the 64-bit name here
			// would load the wrong addressing mode for this adapter.
			System.String zosExternalRRSLibraryName = mq.getZosExternalRRSLibraryName();
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter32", "getLibraryName()", "getter", zosExternalRRSLibraryName);
            }
			
			// The name is returned as LocalMQ supplied it, with no check for null or empty.
			return zosExternalRRSLibraryName;
		}
	}

    /// <summary> Provides a specific implementation of an Adapter which is unique to the external
    /// RRSAttach 64-bit connection mode on z/OS. This connection mode is used when connecting from
    /// an external Java environment such as CICS, IMS or a JMS/JCA connection from WebSphere
    /// Application Server.
    /// <p>
    /// This class and its methods are not part of the public API and should not be used to invoke MQ functionality from applications.
    /// 
    /// </p>
    /// </summary>
	public class ExternalRRSAdapter64:ExternalRRSAdapter
	{
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void InitializeExternalRRS64()
		{
		}

		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26 " + "              (c) Copyright IBM Corp. 2009, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/ExternalRRSAdapter64.java";

        /// <summary>
        /// This records the 64-bit variant's identifier, after the base type's static constructor
        /// has run.
        /// </summary>
        static ExternalRRSAdapter64()
		{
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter64", "static", "SCCS id", sccsid3);
            }
        }
		
		/// <summary> 
        /// Public constructor.
        /// Creates the ExternalRRSAdapter64 instance associated with the specified global
		/// JmqiEnvironment and LocalMQ instances.
		/// </summary>
        /// <param name="env">the global JMQI environment</param>
		/// <param name="mq">the LocalMQ instance</param>
		public ExternalRRSAdapter64(JmqiEnvironment env, LocalMQ mq)
            :base(env, mq)
		{
            // Like the 31-bit class, this adds no behaviour beyond choosing the library name.
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter64", "<init>(JmqiEnvironment,LocalMQ)", new System.Object[]{env, mq});
            }

            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter64", "<init>(JmqiEnvironment,LocalMQ)");
            }
		}
		
		/// <summary> 
		/// Obtains the name of the native library that implements this connection mode. </summary>
		/// <returns>the library name as a String instance.</returns>
		public override System.String getLibraryName()
		{
			// The 64-bit external library name is kept separate from the 31-bit one. The two
			// getters must stay paired with their classes.
			System.String zosExternalRRSLibraryName64 = mq.getZosExternalRRSLibraryName64();
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.ExternalRRSAdapter64", "getLibraryName()", "getter", zosExternalRRSLibraryName64);
            }
			
			// The name is returned unchanged, including null or empty values.
			return zosExternalRRSLibraryName64;
		}
	}
}
