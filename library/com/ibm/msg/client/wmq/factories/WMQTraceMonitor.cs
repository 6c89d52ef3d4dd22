/*
 * Ties this client's Trace switch to a shared trace monitor. setupWMQTraceMonitor builds an
 * instance and registers it with TraceMonitor. The constructor first initialises common services
 * and turns Trace on if queryWMQTrace reports tracing already active. After that, the enabled and
 * disabled callbacks set Trace on or off, so client tracing follows the monitor's state. An
 * initialisation failure is only logged and does not stop construction.
 */
using System;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.commonservices.@internal.monitor;

namespace com.ibm.msg.client.wmq.factories
{
	[IKVM.Attributes.Implements(new string[] { "com.ibm.mq.commonservices.internal.monitor.ITraceMonitorListener" })]
	public class WMQTraceMonitor : java.lang.Object, ITraceMonitorListener
	{
	
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/factories/WMQTraceMonitor.java";
	
		// Each call constructs and registers a new listener instance.
		public static void setupWMQTraceMonitor()
		
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.factories.WMQTraceMonitor", "setupWMQTraceMonitor()");
			}
		
			// Instigate attachment of the trace monitor
			TraceMonitor.addListener(new WMQTraceMonitor());
		
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.factories.WMQTraceMonitor", "setupWMQTraceMonitor()");
			}
		}
	
	
		public WMQTraceMonitor()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQTraceMonitor", "<init>()");
			}
		
			// Initialise trace if it's not already been done
			// and check whether or not javatrace is enabled
		    try 
		    {
		        com.ibm.mq.commonservices.@internal.utils.CommonServices.processInitialize (com.ibm.mq.commonservices.@internal.trace.Trace.getDefault(), false);
                // Trace is only ever switched on here, never off, so a setting made elsewhere is
                // left alone when queryWMQTrace is false.
                if (com.ibm.mq.commonservices.@internal.trace.Trace.queryWMQTrace())
		        {
                    Trace.setOn(true);
		        }
		    }
		    catch (com.ibm.mq.commonservices.CommonServicesException cse)
		    {
		        // Log and allow continue
		        if (Trace.isOn)
		        {
		            Trace.data(this, "com.ibm.msg.client.wmq.factories.WMQTraceMonitor", "<init>()", "Caught expected exception", cse);
		        }
		        // The exception goes into the log under the "Exception" insert, and the
		        // constructor then returns normally, so setupWMQTraceMonitor still registers the
		        // listener.
		        java.util.HashMap inserts = new java.util.HashMap();
		        inserts.put("Exception", cse);
		        com.ibm.msg.client.commonservices.Log.Log.log(this, "<init>()", JMSFMQ_Messages.WMQ_TRACE_INTEGRATION_ERROR, inserts);
		    }
		
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQTraceMonitor", "<init>()");
			}
		}
	
	
		public virtual void enabled()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQTraceMonitor", "enabled()");
			}
		
            // Because Trace is off on entry, the entry record is skipped but the exit record below
            // is written.
            Trace.setOn(true);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQTraceMonitor", "enabled()");
			}
		}
	
	
		public virtual void disabled()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQTraceMonitor", "disabled()");
			}
		
            // The entry record above is written, but the exit record below is skipped because
            // Trace is now off.
            Trace.setOn(false);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQTraceMonitor", "disabled()");
			}
		}
	
		static WMQTraceMonitor()
		{
			// The id is recorded only if Trace is already on when the class is first initialised.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.factories.WMQTraceMonitor", "static", "SCCS id", sccsid);
			}
		}
	}
}
