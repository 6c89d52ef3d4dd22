/*
 * Hands out one implementation object for each provider service: trace, log, NLS messages, work
 * queue manager, command manager and property store. Every getter builds a new instance on each
 * call. When tracing is on, the getter records that instance before returning it. Nothing is
 * cached, so separate calls share no state. Callers that need state to persist, such as the
 * catalogues an NLSServices object holds, must keep the returned reference instead of calling the
 * getter again. A static, obsolete accessor passes productization properties through from
 * CommonServices.
 */
using System;
namespace com.ibm.msg.client.commonservices.j2se
{
    using CSPCommonServices = com.ibm.msg.client.commonservices.provider.CSPCommonServices;
    using CSPTrace = com.ibm.msg.client.commonservices.provider.trace.CSPTrace;
    using CSPLog = com.ibm.msg.client.commonservices.provider.log.CSPLog;
    using CSPNLSServices = com.ibm.msg.client.commonservices.provider.nls.CSPNLSServices;
    using CSPWorkQueueManager = com.ibm.msg.client.commonservices.provider.workqueue.CSPWorkQueueManager;
    using CSPCommandManager = com.ibm.msg.client.commonservices.provider.commandmanager.CSPCommandManager;
    using CSPPropertyStore = com.ibm.msg.client.commonservices.provider.propertystore.CSPPropertyStore;
    using WorkQueueManagerImplementation = com.ibm.msg.client.commonservices.j2se.workqueue.WorkQueueManagerImplementation;
    using CommandManagerImpl = com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl;
    using TracerImpl = com.ibm.msg.client.commonservices.j2se.wmqsupport.TracerImpl;
    using LoggerImpl = com.ibm.msg.client.commonservices.j2se.wmqsupport.LoggerImpl;
    using PropertyStoreImpl = com.ibm.msg.client.commonservices.j2se.wmqsupport.PropertyStoreImpl;
    using Trace = com.ibm.msg.client.commonservices.trace.Trace;
    
    
    /// <summary>
    /// Holds no instance fields, so one instance can be shared freely; all per-service state lives
    /// in the objects the getters create.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {"com.ibm.msg.client.commonservices.provider.CSPCommonServices"})]
	public  class CommonServicesImplementation : java.lang.Object, CSPCommonServices
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(48)]
		public CommonServicesImplementation() : base()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {24, 134, 103, 182})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual  CSPTrace getTrace()
		{
			TracerImpl getTracer_retval = new TracerImpl();
			
			// The Trace.isOn guard means no trace record is built for the returned object while
			// tracing is off; every getter below follows the same pattern.
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.j2se.CommonServicesImplementation", "getTrace()", "getter", getTracer_retval);
			}
			
			return getTracer_retval;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {41, 134, 103, 182})]
		public virtual  CSPLog getLog()
		{
			LoggerImpl getLogger_retval = new LoggerImpl();
			
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.j2se.CommonServicesImplementation", "getLog()", "getter", getLogger_retval);
			}
			
			return getLogger_retval;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {57, 102, 103, 182})]
		public virtual  CSPNLSServices getNLSServices()
		{
			// Each call yields an NLSServices with an empty catalogue map, so catalogues added
			// through one returned instance are not seen by the next. On a fresh instance
			// getMessage finds no bundle and returns the key followed by its inserts: key
			// JMSCS0002 with insert "x" gives "JMSCS0002, x".
			NLSServices csp = new NLSServices();
			
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.j2se.CommonServicesImplementation", "getNLSServices()", "getter", csp);
			}
			
			return csp;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {72, 102, 103, 182})]
		public virtual  CSPWorkQueueManager getWorkQueueManager()
		{
			WorkQueueManagerImplementation csp = new WorkQueueManagerImplementation();
			
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.j2se.CommonServicesImplementation", "getWorkQueueManager()", "getter", csp);
			}
			
			return csp;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {87, 102, 103, 182})]
		public virtual  CSPCommandManager getCommandManager()
		{
			CommandManagerImpl csp = new CommandManagerImpl();
			
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.j2se.CommonServicesImplementation", "getCommandManager()", "getter", csp);
			}
			
			return csp;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {103, 102, 103, 182})]
		public virtual  CSPPropertyStore getPropertyStore()
		{
			PropertyStoreImpl csp = new PropertyStoreImpl();
			
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.commonservices.j2se.CommonServicesImplementation", "getPropertyStore()", "getter", csp);
			}
			
			return csp;
		}
		
		// Static and marked obsolete, it keeps no state of its own and returns whatever Properties
		// CommonServices.getProductization gives. When tracing is on, it writes an entry record
		// before that call and records the result after it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {117, 103, 180, 102, 103, 181})]
		[Obsolete]
		public static  global::java.util.Properties getProductization()
		{
			//  deprecated
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.commonservices.j2se.CommonServicesImplementation", "getPropertyStore() - deprecated", "getter");
			}
			
			global::java.util.Properties p = CommonServices.getProductization();
			
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.commonservices.j2se.CommonServicesImplementation", "getProductization()", "getter", p);
			}
			
			return p;
		}
		// Runs once, on first use of the class; the identifying record is written only if tracing
		// is already on at that moment, so enabling tracing later never emits it.
		static CommonServicesImplementation()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.commonservices.j2se.CommonServicesImplementation", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/CommonServicesImplementation.java");
			}
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		// Has no body; the static constructor is the only static setup in this class.
		public static void  InitializeStatics()
		{
		}
	}
}
