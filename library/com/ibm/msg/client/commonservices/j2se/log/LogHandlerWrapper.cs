/*
 * Adapts a commonservices Log.LogHandler to the java.util.logging Handler type so the logging
 * framework can drive it. publish, flush and close are each forwarded straight to the held
 * handler. publish first wraps the framework's LogRecord in a new LogRecordImpl. The wrapper keeps
 * no state besides the delegate, which the constructor sets and setTraceHandler can replace. After
 * a replacement, later calls, close included, reach only the new handler.
 */
namespace com.ibm.msg.client.commonservices.j2se.log {
	using System.Runtime.CompilerServices;
	
	using Console = System.Console;
	using com.ibm.msg.client.commonservices.trace;
	using global::java.util.logging;
	
	// Wrapper class that is used to wrap a Log.LogHandler in java.util.logging.Handler
	public class LogHandlerWrapper : Handler
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/log/LogHandlerWrapper.java";
		
		/// <summary>
		/// Target of every forwarded call. It is never null-checked, so a null here makes close,
		/// flush and publish throw.
		/// </summary>
		private com.ibm.msg.client.commonservices.Log.LogHandler internalHandler;
		
		/// <summary>
		/// Writes the sccsid to trace once, at type initialisation, and only if tracing is on at
		/// that moment.
		/// </summary>
		static LogHandlerWrapper() {
			if (Trace.isOn) {
				Trace.data("com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "static" , "SCCS id" , sccsid);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogHandlerWrapper(com.ibm.msg.client.commonservices.Log.LogHandler internalHandler) : base() {
			if (Trace.isOn) {
				Trace.entry( this, "com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "<init>(LogHandler)", new object[] {( internalHandler )});
			}
			this.internalHandler = internalHandler;
			if (Trace.isOn) {
				Trace.exit( this, "com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "<init>(LogHandler)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void close() {
			if (Trace.isOn) {
				Trace.entry( this, "com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "close()");
			}
			internalHandler.close();
			if (Trace.isOn) {
				Trace.exit( this, "com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "close()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void flush() {
			if (Trace.isOn) {
				Trace.entry( this, "com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "flush()");
			}
			internalHandler.flush();
			if (Trace.isOn) {
				Trace.exit( this, "com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "flush()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.ibm.msg.client.commonservices.Log.LogHandler getHandler() {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "getHandler()", "getter" , internalHandler);
			}
			return internalHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void publish(LogRecord @record) {
			if (Trace.isOn) {
				Trace.entry( this, "com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "publish(LogRecord)", new object[] {( @record )});
			}
			// Each published record gets its own LogRecordImpl view over the same underlying
			// LogRecord. Changes the delegate makes through that view are visible to any other
			// handler that later receives the same record.
			internalHandler.publish( new LogRecordImpl( @record));
			if (Trace.isOn) {
				Trace.exit( this, "com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "publish(LogRecord)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTraceHandler(com.ibm.msg.client.commonservices.Log.LogHandler newHandler) {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogHandlerWrapper", "setTraceHandler(LogHandler)", "setter" , newHandler);
			}
			// The previous handler is simply dropped, without being flushed or closed. A caller
			// who needs its pending output finished must flush or close it before swapping.
			internalHandler = newHandler;
		}
	}
}
