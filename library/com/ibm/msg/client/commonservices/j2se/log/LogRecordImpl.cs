/*
 * Exposes a java.util.logging LogRecord through the commonservices Log.LogRecord interface so Log
 * formatters and handlers can read and change it. Every getter reads the matching field from the
 * wrapped record, and every setter writes straight into it. The wrapper stores nothing besides the
 * record, so it and the logging framework see the same data. The two wrapper classes in this
 * package each create one of these per formatted or published record. When tracing is on, getters
 * trace the value they return and setters trace the value they write, except setThrown, which
 * traces entry and exit.
 */
namespace com.ibm.msg.client.commonservices.j2se.log {
	using System.Runtime.CompilerServices;
	
	using Console = System.Console;
	using com.ibm.msg.client.commonservices.trace;
	using global::java.util.logging;
	
	// Wrapper class for Log.LogRecord that wraps java.util.logging.LogRecord
	public class LogRecordImpl : java.lang.Object, com.ibm.msg.client.commonservices.Log.LogRecord
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/log/LogRecordImpl.java";
		
		/// <summary>
		/// The record that all accessors read and write; it is internal, so other code in the
		/// assembly can reach the raw record. It is never null-checked, so a null passed to the
		/// constructor makes every accessor throw.
		/// </summary>
		internal LogRecord internalRecord;
		
		/// <summary>
		/// Writes the sccsid to trace once, at type initialisation, only when tracing is on.
		/// </summary>
		static LogRecordImpl() {
			if (Trace.isOn) {
				Trace.data("com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "static" , "SCCS id" , sccsid);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogRecordImpl(LogRecord @record) : base() {
			if (Trace.isOn) {
				Trace.entry( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "<init>(LogRecord)", new object[] {( @record )});
			}
			this.internalRecord = @record;
			if (Trace.isOn) {
				Trace.exit( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "<init>(LogRecord)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getMessage() {
			// Returns the raw message text as stored, before any parameter substitution a
			// formatter might apply.
			string result = internalRecord.getMessage();
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "getMessage()", "getter" , result);
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getMillis() {
			long result = internalRecord.getMillis();
			if (Trace.isOn) {
				// The primitive result is boxed into a java.lang.Long only inside the trace guard,
				// so no boxing happens when tracing is off.
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "getMillis()", "getter" , java.lang.Long.valueOf( result));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object[] getParameters() {
			// May be null when the record carries no parameters, so callers must check before
			// indexing.
			object[] result = internalRecord.getParameters();
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "getParameters()", "getter" , result);
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getSequenceNumber() {
			long result = internalRecord.getSequenceNumber();
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "getSequenceNumber()", "getter" , java.lang.Long.valueOf( result));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSourceClassName() {
			string result = internalRecord.getSourceClassName();
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "getSourceClassName()", "getter" , result);
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSourceMethodName() {
			// Either source name may be null when the framework did not determine it.
			string result = internalRecord.getSourceMethodName();
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "getSourceMethodName()", "getter" , result);
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getThreadID() {
			int result = internalRecord.getThreadID();
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "getThreadID()", "getter" , java.lang.Integer.valueOf( result));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.Exception getThrown() {
			// Null when no exception is attached to the record.
			System.Exception result = internalRecord.getThrown();
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "getThrown()", "getter" , result);
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMessage(string message) {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "setMessage(String)", "setter" , message);
			}
			// Writes through to the wrapped record, so the framework's own reference sees the new
			// message too. The trace call runs before the write, so the value is traced even if
			// the write then fails.
			internalRecord.setMessage(message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMillis(long millis) {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "setMillis(long)", "setter" , java.lang.Long.valueOf( millis));
			}
			internalRecord.setMillis(millis);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setParameters(object[] parameters) {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "setParameters(Object [ ])", "setter" , parameters);
			}
			internalRecord.setParameters(parameters);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSequenceNumber(long seq) {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "setSequenceNumber(long)", "setter" , java.lang.Long.valueOf( seq));
			}
			// Overwrites the sequence number the framework assigned when the record was created.
			internalRecord.setSequenceNumber(seq);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSourceClassName(string sourceClassName) {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "setSourceClassName(String)", "setter" , sourceClassName);
			}
			internalRecord.setSourceClassName(sourceClassName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSourceMethodName(string sourceMethodName) {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "setSourceMethodName(String)", "setter" , sourceMethodName);
			}
			internalRecord.setSourceMethodName(sourceMethodName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setThreadID(int threadID) {
			if (Trace.isOn) {
				Trace.data( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "setThreadID(int)", "setter" , java.lang.Integer.valueOf( threadID));
			}
			internalRecord.setThreadID(threadID);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setThrown(System.Exception thrown) {
			if (Trace.isOn) {
				// Unlike the other setters, this one traces entry and exit around the write, so
				// the trace shows whether the call returned.
				Trace.entry( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "setThrown(Throwable)", new object[] {( thrown )});
			}
			internalRecord.setThrown(thrown);
			if (Trace.isOn) {
				Trace.exit( this, "com.ibm.msg.client.commonservices.j2se.log.LogRecordImpl", "setThrown(Throwable)");
			}
		}
	}
}
