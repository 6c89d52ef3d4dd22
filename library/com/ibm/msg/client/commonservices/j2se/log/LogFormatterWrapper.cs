/*
 * Adapts a commonservices Log.LogFormatter so it can be installed where a java.util.logging
 * Formatter is expected. Each format call wraps the incoming LogRecord in a new LogRecordImpl,
 * hands it to the held formatter and returns that formatter's string unchanged. The held formatter
 * can be read or replaced through the getter and setter at any time.
 */
namespace com.ibm.msg.client.commonservices.j2se.log {
	using System.Runtime.CompilerServices;
	
	using Console = System.Console;
	using com.ibm.msg.client.commonservices.trace;
	using global::java.util.logging;
	
	// Wrapper class that is used to wrap a Log.LogFormatter in java.util.logging.Formatter
	public class LogFormatterWrapper : Formatter
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/log/LogFormatterWrapper.java";
		
		/// <summary>
		/// The delegate that every format call forwards to, set by the constructor and by
		/// setTraceFormatter. It is never checked for null, so a null value makes format throw.
		/// </summary>
		private com.ibm.msg.client.commonservices.Log.LogFormatter internalFormatter;
		
		/// <summary>
		/// Writes the sccsid to trace once, when the type is first initialised, and only if tracing
		/// is already on at that moment.
		/// </summary>
		static LogFormatterWrapper() {
			if (Trace.isOn) {
				Trace.data("com.ibm.msg.client.commonservices.j2se.log.LogFormatterWrapper", "static" , "SCCS id" , sccsid);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogFormatterWrapper(com.ibm.msg.client.commonservices.Log.LogFormatter internalFormatter) : base() {
			if (Trace.isOn) {
				Trace.entry( this, "com.ibm.msg.client.commonservices.j2se.log.LogFormatterWrapper", "<init>(LogFormatter)", new object[] {( internalFormatter )});
			}
			this.internalFormatter = internalFormatter;
			if (Trace.isOn) {
				Trace.exit( this, "com.ibm.msg.client.commonservices.j2se.log.LogFormatterWrapper", "<init>(LogFormatter)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string format(LogRecord @record) {
			if (Trace.isOn) {
				Trace.entry( this, "com.ibm.msg.client.commonservices.j2se.log.LogFormatterWrapper", "format(LogRecord)", new object[] {( @record )});
			}
			// A fresh LogRecordImpl is built on every call, but it holds the same LogRecord the
			// framework passed in. Any setter the delegate calls therefore changes that original
			// record.
			string result = internalFormatter.format( new LogRecordImpl( @record));
			if (Trace.isOn) {
				Trace.exit( this, "com.ibm.msg.client.commonservices.j2se.log.LogFormatterWrapper", "format(LogRecord)", result );
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.ibm.msg.client.commonservices.Log.LogFormatter getFormatter() {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogFormatterWrapper", "getFormatter()", "getter" , internalFormatter);
			}
			return internalFormatter;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTraceFormatter(com.ibm.msg.client.commonservices.Log.LogFormatter newFormatter) {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogFormatterWrapper", "setTraceFormatter(LogFormatter)", "setter" , newFormatter);
			}
			internalFormatter = newFormatter;
		}
	}
}
