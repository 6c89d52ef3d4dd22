namespace com.ibm.mq.jmqi.local.@internal.adapters
{
	using System;
    using com.ibm.mq.jmqi.handles;
    using com.ibm.msg.client.commonservices.trace;
	/// <summary> 
	/// Provides a specific implementation of an Adapter which is unique to the Default
	/// connection mode. This is the mode for all platforms except for Unix, z/OS and i-series.
	/// Typically this class would override any methods on <see cref="Adapter"/> where the default
	/// behaviour in <see cref="Adapter"/> is not appropriate for this connection mode. 
	/// <p>
	/// This class and its methods are not part of the public API and should not be used to invoke MQ functionality from applications.
	/// 
	/// </p>
	/// </summary>
	public class DefaultAdapter:Adapter
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82 " + "               (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/DefaultAdapter.java";
		
        /// <summary>
        /// Public constructor.
        /// Creates the DefaultAdapter instance associated with the specified global JMQI environment
        /// and LocalMQ instances.
        /// </summary>
        /// <param name="env">the global JMQI environment</param>
        /// <param name="mq">the LocalMQ instance</param>

        public DefaultAdapter(com.ibm.mq.jmqi.JmqiEnvironment env, com.ibm.mq.jmqi.local.LocalMQ mq):base(env, mq)
		{
            // Tracing is checked before every call so that the argument array is built only when
            // tracing is on. With tracing off, construction does no work beyond the base
            // constructor.
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.DefaultAdapter", "<init>(JmqiEnvironment,LocalMQ)", new System.Object[]{env, mq});
            }

            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.DefaultAdapter", "<init>(JmqiEnvironment,LocalMQ)");
            }
		}
		
		/// <summary> 
		/// Obtains the name of the native library that implements this connection mode. </summary>
		/// <returns>the library name as a String instance.</returns>
		public override System.String getLibraryName()
		{
            // The default mode has no library name of its own. The name comes from the LocalMQ
            // instance, so changing it there changes which native library this mode loads.
            System.String s = mq.getLibraryName();
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.DefaultAdapter", "getLibraryName()", "getter", s);
            }
			// Whatever LocalMQ returns is passed through unchanged, including null or an empty
			// name. This method does not validate it.
			return s;
		}
		
		/// <summary> 
		/// Obtains whether shared handles are supported, revealing whether multiple MQ connections to an
		/// MQ queue manager from the same process can share an underlying physical connection.
		/// </summary>
		/// <returns>true</returns>
		public override bool isSharedHandlesSupported()
		{
            // The value is fixed for this mode. Callers may therefore let several connections in
            // one process share a physical handle.
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.DefaultAdapter", "isSharedHandlesSupported()", "getter", java.lang.Boolean.valueOf(true));
            }
            // If this is changed to false, callers will stop sharing handles for the default mode.
            return true;
		}
		
		/// <summary>
		/// Obtains whether worker threads are supported, revealing whether a
		/// <see cref="MQConstants.MQCNO_USE_AGENT_FASTPATH"/> flag setting on the <see
		///  cref="MQConnectOptions"/> structure is supported.
		/// </summary>
		/// <returns>true</returns>
		public override bool isWorkerThreadSupported()
		{
            // The value is fixed. Worker threads are always reported as supported for the default
            // mode.
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.DefaultAdapter", "isWorkerThreadSupported()", "getter", java.lang.Boolean.valueOf(true));
            }
            return true;
		}

        /// <summary>
        /// Create RXPB flags for an MQI entry.
        /// <p>
        /// This routine built the initial RXPB flags to be sent to the native
        /// shared memory or channels layer.
        /// </p>
        /// </summary>
        /// <returns>integer flags</returns>
        public override int getRXPBFlags()
        {
            // The default mode starts with no RXPB flags set. The RRS adapters start from 49
            // instead, so any bit added here affects only the default mode.
            int returnInt = 0;

            if (Trace.isOn) {
                // The value is boxed into a Java Integer because the trace API takes Java objects
                // under IKVM.
                Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.DefaultAdapter", "getRXPBFlags()", "getter", java.lang.Integer.valueOf(returnInt));
            }
            return returnInt;
        }



        /// <summary>
        /// The static constructor runs once per type, before first use. It records the identifier
        /// only when tracing is already on at that moment.
        /// </summary>
        static DefaultAdapter()
		{
            if (Trace.isOn) {
                // The identifier is logged under the class's Java-style name so that trace output
                // matches the other adapters.
                Trace.data("com.ibm.mq.jmqi.local.internal.adapters.DefaultAdapter", "static", "SCCS id", sccsid2);
            }
        }
	}	

}
