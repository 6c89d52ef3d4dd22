/*
 * Writes trace events as one line each to Trace.errorStream, for use as a CSPTrace. getInstance
 * lazily creates one shared instance, and its constructor prints an initialization line. Each
 * trace method builds a prefix with getBaseMessage, appends event-specific text and prints the
 * result. The prefix holds a timestamp from appendTimestamp, the thread name and a class name.
 * appendTimestamp reuses the instance's Date and Calendar fields on every call. No method reads
 * the level argument, and the indent helpers have empty bodies, so calls to them add nothing to a
 * line.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.provider.trace;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.ibm.msg.client.commonservices.trace
{
	[Implements(new string[] { "com.ibm.msg.client.commonservices.provider.trace.CSPTrace" })]
	public class StartupTracer : java.lang.Object, CSPTrace
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/StartupTracer.java";

		// Reused by appendTimestamp to split a millisecond time into hour, minute and second
		// fields.
		private java.util.Calendar calendar;

		// Reused by appendTimestamp to carry the millisecond value into the calendar.
		private java.util.Date date;

		// The shared instance, null until the first getInstance call.
		private static com.ibm.msg.client.commonservices.trace.StartupTracer startupTracer;

		// Receives every line; set from Trace.errorStream in the constructor.
		private java.io.PrintStream stream;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 29, 103, 170 })]
		public static com.ibm.msg.client.commonservices.trace.StartupTracer getInstance()
		{
			// The first call runs the constructor, which itself prints a line, so the first
			// getInstance call produces output.
			if (com.ibm.msg.client.commonservices.trace.StartupTracer.startupTracer == null)
			{
				com.ibm.msg.client.commonservices.trace.StartupTracer.startupTracer = new com.ibm.msg.client.commonservices.trace.StartupTracer();
			}
			return com.ibm.msg.client.commonservices.trace.StartupTracer.startupTracer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 120, 142, 102, 108, 105, 101, 159, 13, 140, 100, 103, 108, 206, 142 })]
		public virtual void methodExit(int level, object parentClass, string parentClassName, string methodSignature, object returnValue, int exitIndex)
		{
			// The parentClass object wins over the name string. Its runtime class name is used,
			// and a string name is used as is.
			StringBuffer baseMessage = this.getBaseMessage((parentClass != null) ? parentClass : parentClassName);
			this.decrementIndents();
			baseMessage.append("<== ");
			baseMessage.append(methodSignature);
			// An exitIndex of -1 adds nothing; any other value, e.g. 2, adds " <exitIndex 2> "
			// after the signature.
			if (exitIndex != -1)
			{
				baseMessage.append(" <exitIndex " + exitIndex + "> ");
			}
			baseMessage.append("exit ");
			// A null return value adds no return clause; any other value is written with its
			// toString text.
			if (returnValue != null)
			{
				this.indent(baseMessage);
				baseMessage.append(" return = ");
				baseMessage.append(Object.instancehelper_toString(returnValue));
			}
			this.stream.println(baseMessage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 82, 142, 108, 159, 3, 134, 103, 103, 140, 98, 104, 133, 99, 100, 135, 105, 109, 108, 237, 54, 233, 80, 142 })]
		public virtual void methodEntry(int level, object parentClass, string parentClassName, string methodSignature, object[] parameters)
		{
			StringBuffer baseMessage = this.getBaseMessage((parentClass != null) ? parentClass : parentClassName);
			baseMessage.append("==> ");
			baseMessage.append(java.lang.String.valueOf(methodSignature) + " entry ");
			this.incrementIndents();
			// With null parameters the line stops after the signature. Each non-null parameter
			// adds a tab, its runtime class and its toString text. Null parameters are skipped
			// with no placeholder, so {x, null, y} shows two items.
			if (parameters != null)
			{
				this.indent(baseMessage);
				baseMessage.append("params:");
				int num = 0;
				while (true)
				{
					if (num >= parameters.Length)
					{
						break;
					}
					object obj = parameters[num];
					if (obj != null)
					{
						// Only parameters after the first get an indent call, which currently adds
						// nothing.
						if (num > 0)
						{
							this.indent(baseMessage);
						}
						baseMessage.append('\t');
						baseMessage.append(Object.instancehelper_getClass(obj));
						baseMessage.append(" = ");
						baseMessage.append(Object.instancehelper_toString(obj));
					}
					num++;
				}
			}
			this.stream.println(baseMessage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 131, 142, 105, 169, 100, 103, 108, 174, 110 })]
		public virtual void traceData(int level, object parentClass, string parentClassName, string methodSignature, string uniqueDescription, object data)
		{
			// Writes the description after a space; " Data==>" and the data's toString follow only
			// when data is non-null.
			StringBuffer baseMessage = this.getBaseMessage((parentClass != null) ? parentClass : parentClassName);
			baseMessage.append(' ');
			baseMessage.append(uniqueDescription);
			if (data != null)
			{
				this.indent(baseMessage);
				baseMessage.append(" Data==>");
				baseMessage.append(Object.instancehelper_toString(data));
			}
			this.stream.println(baseMessage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 85, 142, 127, 3, 101, 159, 13, 115, 191, 8, 136, 102, 102, 103, 127, 12, 127, 8, 104, 134, 103, 133, 142 })]
		public virtual void throwing(int level, object parentClass, string parentClassName, string methodSignature, global::System.Exception thrown, int exitIndex)
		{
			// Writes the signature, the optional exit index, the thrown class name and message. It
			// then adds each cause in turn; the top exception's own frames are not written.
			StringBuffer baseMessage = this.getBaseMessage((parentClass != null) ? parentClass : parentClassName);
			baseMessage.append(java.lang.String.valueOf(methodSignature) + " ");
			if (exitIndex != -1)
			{
				baseMessage.append(" <exitIndex " + exitIndex + "> ");
			}
			baseMessage.append(Object.instancehelper_getClass(thrown).getName());
			baseMessage.append(" exception thrown: " + java.lang.String.valueOf(Throwable.instancehelper_getMessage(thrown)));
			// Walks getCause until it returns null. Each cause adds a "Caused by" part with its
			// class, message and stack frames.
			global::System.Exception ex = Throwable.instancehelper_getCause(thrown);
			while (true)
			{
				if (ex == null)
				{
					break;
				}
				this.incrementIndents();
				this.indent(baseMessage);
				baseMessage.append("\tCaused by " + Object.instancehelper_getClass(ex).getName());
				baseMessage.append(" exception thrown: " + java.lang.String.valueOf(Throwable.instancehelper_getMessage(ex)));
				this.appendStackTrace(ex, baseMessage);
				this.decrementIndents();
				ex = Throwable.instancehelper_getCause(ex);
			}
			this.stream.println(baseMessage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 42, 142, 100, 172, 127, 3, 101, 159, 13, 115, 159, 8, 105, 110 })]
		public virtual void catchBlock(int level, object parentClass, string parentClassName, string methodSignature, global::System.Exception thrown, int exitIndex)
		{
			StringBuffer baseMessage = this.getBaseMessage((parentClass != null) ? parentClass : parentClassName);
			// A null thrown is replaced by a new Throwable so the class name, message and
			// stack-trace steps below still have an object to read.
			if (thrown == null)
			{
				thrown = new Throwable("Unknown throwable");
			}
			baseMessage.append(java.lang.String.valueOf(methodSignature) + " ");
			if (exitIndex != -1)
			{
				baseMessage.append("<exitIndex " + exitIndex + "> ");
			}
			baseMessage.append(Object.instancehelper_getClass(thrown).getName());
			baseMessage.append(" caught: " + java.lang.String.valueOf(Throwable.instancehelper_getMessage(thrown)));
			// Unlike throwing, this writes the caught exception's own frames but none of its
			// causes.
			this.appendStackTrace(thrown, baseMessage);
			this.stream.println(baseMessage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 214, 102, 141, 98, 104, 103, 98, 99, 172, 127, 18, 104, 137 })]
		private StringBuffer getBaseMessage(object @object)
		{
			// Builds the prefix "HH:MM:SS [millis] [thread] name ". A null object leaves text
			// null, which StringBuffer.append writes as "null".
			StringBuffer stringBuffer = new StringBuffer();
			this.appendTimestamp(stringBuffer, java.lang.System.currentTimeMillis());
			string text = null;
			if (@object is string)
			{
				text = (string)@object;
			}
			else if (@object != null)
			{
				text = Object.instancehelper_getClass(@object).getName();
			}
			stringBuffer.append('[' + Thread.currentThread().getName() + "] ");
			stringBuffer.append(text);
			stringBuffer.append(' ');
			return stringBuffer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 11, 104, 107, 139, 139, 104, 108, 110 })]
		private StartupTracer()
		{
			// Date and calendar must be set before getBaseMessage, because appendTimestamp uses
			// them. The stream must be set before println.
			this.date = new java.util.Date();
			this.calendar = new java.util.GregorianCalendar();
			this.stream = Trace.errorStream;
			// Passing this makes the first line name this tracer's own runtime class.
			StringBuffer stringBuffer = this.getBaseMessage(this);
			stringBuffer.append("Startup Trace Initalized.... STARTUP_INIT");
			this.stream.println(stringBuffer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 114, 135, 103, 103, 31, 11, 198 })]
		internal virtual void appendStackTrace(global::System.Exception exception, StringBuffer trace)
		{
			// Writes one line per frame: tab, "at ", the frame text and '\n'. The line built this
			// way ends with println's separator after the last frame.
			StackTraceElement[] stackTrace = Throwable.instancehelper_getStackTrace(exception);
			for (int i = 0; i < stackTrace.Length; i++)
			{
				this.indent(trace);
				trace.append("\tat " + stackTrace[i] + '\n');
			}
		}

		private void incrementIndents()
		{
		}

		private void indent(StringBuffer stringbuffer)
		{
		}

		private void decrementIndents()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 246, 108, 145, 110, 110, 142, 101, 127, 12, 130, 191, 2, 101, 127, 12, 130, 191, 2, 101, 127, 12, 130, 191, 2, 159, 12 })]
		internal virtual StringBuffer appendTimestamp(StringBuffer stringbuffer, long l)
		{
			// Overwrites the shared date and calendar. Calendar fields 11, 12 and 13 are
			// HOUR_OF_DAY, MINUTE and SECOND in the default time zone.
			this.date.setTime(l);
			this.calendar.setTime(this.date);
			int num = this.calendar.get(11);
			int num2 = this.calendar.get(12);
			int num3 = this.calendar.get(13);
			// Each field below 10 gets a leading zero: 9, 5 and 30 become "09:05:30 ".
			if (num < 10)
			{
				stringbuffer.append("0" + num + ":");
			}
			else
			{
				stringbuffer.append(num + ":");
			}
			if (num2 < 10)
			{
				stringbuffer.append("0" + num2 + ":");
			}
			else
			{
				stringbuffer.append(num2 + ":");
			}
			if (num3 < 10)
			{
				stringbuffer.append("0" + num3 + " ");
			}
			else
			{
				stringbuffer.append(num3 + " ");
			}
			// The raw millisecond value follows in brackets, giving full precision beside the
			// rounded clock time.
			stringbuffer.append("[" + l + "] ");
			return stringbuffer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 65, 142, 105, 101, 159, 13, 140, 110 })]
		public virtual void finallyBlock(int level, object parentClass, string parentClassName, string methodSignature, int exitIndex)
		{
			// The line reads as the signature, " <exitIndex n>" when exitIndex is not -1, then "
			// finally".
			StringBuffer baseMessage = this.getBaseMessage((parentClass != null) ? parentClass : parentClassName);
			baseMessage.append(methodSignature);
			if (exitIndex != -1)
			{
				baseMessage.append(" <exitIndex " + exitIndex + ">");
			}
			baseMessage.append(" finally");
			this.stream.println(baseMessage);
		}

		// This and the next three interface methods have empty bodies, so formatters and handlers
		// passed in are ignored.
		public virtual void close()
		{
		}

		public virtual void initialize()
		{
		}

		public virtual void setTraceFormatter(TraceFormatter newFormatter)
		{
		}

		public virtual void setTraceHandler(TraceHandler newHandler)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;Ljava/lang/String;)Ljava/lang/String;")]
		[LineNumberTable(new byte[] { 161, 29, 109 })]
		public virtual string FormatFfst(object sourceClass, string methodSignature, string probeID, HashMap data, string header)
		{
			// Only the header is printed; the data map is not written. The returned text names the
			// probe, the source object's toString and the signature.
			this.stream.println(header);
			return "FFST called for " + java.lang.String.valueOf(probeID) + " @ " + java.lang.String.valueOf(sourceClass) + ":" + java.lang.String.valueOf(methodSignature);
		}

		public virtual int getTraceLevel()
		{
			// Integer.MAX_VALUE; setTraceLevel does nothing, so this value never changes.
			return 2147483647;
		}

		public virtual void setTraceLevel(int traceLevel)
		{
		}
	}
}
