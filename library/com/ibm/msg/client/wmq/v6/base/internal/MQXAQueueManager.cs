/*
 * Pairs a queue manager with a JMQI XA resource built lazily from that queue manager's session.
 * getXAResource creates the resource on its first call from the session's connection handle and XA
 * object, then returns the same instance on later calls. close shuts the resource first and then
 * disconnects the queue manager. It traces and discards any failure that maps to a Java exception,
 * so the disconnect still runs after a failed resource close.
 */
using System;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;

using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
    
    public class MQXAQueueManager : java.lang.Object
    {
        internal const string copyright_notice = @"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        internal const int MQCA_Q_MGR_NAME = 2015;
        private const System.String sccsid = @"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQXAQueueManager.java";
        /// <summary>
        /// A single object created in the static constructor and shared by all instances through
        /// the XAGROUP property.
        /// </summary>
        internal static System.Object XAGROUP_Renamed_Field;
        static MQXAQueueManager()
        {
            if (Trace.isOn)
                Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "static", "SCCS id", sccsid);
            XAGROUP_Renamed_Field = new java.lang.Object();
        }
        
		[IKVM.Attributes.HideFromJava]
        protected internal static System.Object XAGROUP
        {
            get
            {
                return XAGROUP_Renamed_Field;
            }
            
        }
		
		/// <summary>
		/// Only stores the queue manager. No XA resource exists until getXAResource is called.
		/// </summary>
		public MQXAQueueManager(MQQueueManager qm) : base()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "<init>(MQQueueManager)", qm);
			this.qm = qm;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "<init>(MQQueueManager)");
		}
		
		/// <summary>
		/// The resource is closed before the queue manager disconnects, and each step has its own
		/// try so that one failure does not skip the other.
		/// </summary>
		public virtual void  close()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "close()");
            try
            {
                rm.close();
            }
            catch (System.Exception e)
            {
                // Converts the caught exception to a java.lang.Exception. A null result means it
                // is not one, so it is rethrown unchanged; otherwise it is traced and swallowed.
                java.lang.Exception e2 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (e2 == null)
                {
                    throw;
                }
                else
                {
                    java.lang.Exception ex = e2;
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "close()", ex, 1);
                    if (Trace.isOn)
                        Trace.traceData(this, "failed to close XAResource", null);
                }
            }
            // Runs even if closing the resource failed. Mappable failures here are likewise only
            // traced and never reach the caller.
            try
            {
                qm.disconnect();
            }
            catch (System.Exception e)
            {
                java.lang.Exception e2 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (e2 == null)
                {
                    throw;
                }
                else
                {
                    java.lang.Exception ex = e2;
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "close()", ex, 2);
                    if (Trace.isOn)
                        Trace.traceData(this, "failed to disconnect queue manager", null);
                }
            }
            if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "close()");
		}

        /// <summary>
        /// The first successful call caches the resource in rm, and later calls return that cached
        /// instance without touching the session.
        /// </summary>
        public virtual com.ibm.mq.jmqi.JmqiXAResource getXAResource()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "getXAResource()");
            try
            {
                if (rm == null)
                {
                    // The handle comes from the session's manager connection and the XA object
                    // from the session itself, both taken from the wrapped queue manager.
                    MQSESSION mqsession = qm.getSession();
                    Hconn hconn = mqsession.mqManCon.getHconn();
                    JmqiXA local = mqsession.jXA;
                    JmqiEnvironment jmqiEnv = MQSESSION.getJmqiEnv();
                    rm = jmqiEnv.newJmqiXAResource(local, hconn);
                }
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "getXAResource()", rm);
                return rm;
            }
            catch (javax.transaction.xa.XAException caught)
            {
                javax.transaction.xa.XAException xAException = IKVM.Runtime.ByteCodeHelper.MapException<javax.transaction.xa.XAException>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "getXAResource()", xAException);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQXAQueueManager", "getXAResource()", xAException);
                throw xAException;
            }
        }
		
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qm;
		
		/// <summary>
		/// Null until getXAResource succeeds.
		/// </summary>
		private com.ibm.mq.jmqi.JmqiXAResource rm;
    }
}
