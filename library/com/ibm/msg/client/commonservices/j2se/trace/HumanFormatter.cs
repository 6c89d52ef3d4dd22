/*
 * Formats java.util.logging records into fixed-column trace lines for people to read. On the first
 * record it also writes a header with the date, process id, sorted system properties, runtime
 * memory figures and the current call stack. format picks a MessageFormatAdapter by the record's
 * message text (entry, exit, catch, finally, throwing or data) and falls back to the data adapter.
 * Each adapter writes a prefix of timestamp, four-digit thread number, object id, folded class
 * name and method, followed by an indentation branch that reflects the thread's call depth.
 * Timestamp pieces, the last multi-line value and folded class names are cached on the formatter;
 * call-depth state lives in a per-thread ThreadContext.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using ikvm.extensions;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
	/// <summary>
	/// This class formats a LogRecord into a form that is easy for a human being
	/// to read.
	/// </summary>
	public class HumanFormatter : java.util.logging.Formatter, com.ibm.msg.client.commonservices.trace.TraceFormatter
	{
		public static void NoOp()
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/trace/HumanFormatter.java";
		
		
		/// <summary>
		/// Symbols used to write the sub-millisecond counter as two base-36 characters; with 36
		/// symbols per position the pair covers counter values 0 to 1295.
		/// </summary>
		private static char[] base36chars;
		
		/// <summary>
		/// One calendar is shared by every HumanFormatter instance: newStartOfRecord sets it to the
		/// record's time and appendTimeStamp then reads its fields, so those two steps must stay
		/// back to back.
		/// </summary>
		private static java.util.Calendar calendar;
		
		// Formatting constants.
		private const string spacesBetweenColumns = "  ";
		
		/// <summary>
		/// Read once in the static constructor and used for every line break the formatter and its
		/// adapters write.
		/// </summary>
		private static string lineSeparator;
		
		/// <summary>
		/// True until the first call to format, which clears it and writes the header ahead of that
		/// record's line.
		/// </summary>
		private bool firstRecord;
		
		/// <summary>Hashtable to map from LogRecord message to relevant method </summary>
		private java.util.HashMap messageFormatAdapters;

		/// <summary>
		/// Byte limit passed to data dumps and object formatting; with -1, the constructor's
		/// starting value, processByteBuffers dumps the buffer's own length instead.
		/// </summary>
		private int maxTraceBytes;

		/// <summary>
		/// Cached "hh:mm:ss" characters, rebuilt by appendTimeStamp only when the hour, minute or
		/// second differs from the cached fields below.
		/// </summary>
		private char[] cachedHourMinuteSecond;

		private int cachedHour;

		private int cachedMilliSecond;

		private int cachedMinute;

		private int cachedSecond;

		/// <summary>
		/// Counts records that appendTimeStamp treats as sharing a millisecond; it returns to 0
		/// when the millisecond changes and wraps to 0 at 1296.
		/// </summary>
		private int subMilliSecsCounter;

		/// <summary>
		/// Cached ten-character "[dd/mm/yy " prefix, rebuilt only when the day of month changes or
		/// nothing is cached yet.
		/// </summary>
		private char[] cachedDateStamp;

		private int cachedDay;

		/// <summary>
		/// Starts with the header pending, the byte limit at -1 and empty caches. It then registers
		/// one adapter per recognised message key and finally takes the byte limit from
		/// DefaultTracer. The adapters are created once here and reused for every record this
		/// formatter handles.
		/// </summary>
		public HumanFormatter() : base()
		{
			firstRecord = true;
			maxTraceBytes = - 1;
			cachedClassNames = null;
			cachedHourMinuteSecond = null;
			subMilliSecsCounter = 0;
			tid = 0;
			cachedDateStamp = null;
			cachedMultiLinePrimitive = null;
			localThreadContext = new ThreadContextLocal(this);
			if (this.messageFormatAdapters == null)
			{
				this.messageFormatAdapters = new java.util.HashMap();
				// A record whose message equals one of these keys goes to the matching adapter;
				// format sends any other message to the TRACE_DATA adapter.
				this.messageFormatAdapters.put("CATCH_BLOCK", new CatchFormatAdapter(this));
				this.messageFormatAdapters.put("TRACE_DATA", new DataFormatAdapter(this));
				this.messageFormatAdapters.put("METHOD_ENTRY", new EntryFormatAdapter(this));
				this.messageFormatAdapters.put("METHOD_EXIT", new ExitFormatAdapter(this));
				this.messageFormatAdapters.put("FINALLY_BLOCK", new FinallyFormatAdapter(this));
				this.messageFormatAdapters.put("THROWING", new ThrowFormatAdapter(this));
			}
			this.cachedClassNames = new FastHashMap();
			this.maxTraceBytes = DefaultTracer.getMaxTraceBytes();
		}
		
		/// <summary>Last number handed out to a thread </summary>
		private int tid;

		/// <summary>
		/// Hands out thread numbers for this formatter; the counter is incremented before it is
		/// returned, so the first number is 1.
		/// </summary>
		internal static int NextThreadId(HumanFormatter formatter)
		{
			int next = formatter.tid + 1;
			formatter.tid = next;
			return next;
		}
		
		
		/// <summary>This stores a shared character buffer for our colossal MultiLine formatting effort </summary>
		private string cachedMultiLinePrimitive;

		/// <summary>
		/// Holds the last multi-line value printed by appendPrimitiveInfo, which compares it with
		/// the next one so that a repeat can be written as "&lt;as-before&gt;".
		/// </summary>
		internal static string GetCachedMultiLinePrimitive(HumanFormatter formatter)
		{
			return formatter.cachedMultiLinePrimitive;
		}
		
		
		/// <summary>
		/// Stores the value and returns it, as every Set helper below does, so a caller can use the
		/// stored value in the same expression.
		/// </summary>
		internal static string SetCachedMultiLinePrimitive(HumanFormatter formatter, string value)
		{
			formatter.cachedMultiLinePrimitive = value;
			return value;
		}
		
		
		internal static string GetLineSeparator()
		{
			return lineSeparator;
		}
		
		
		/// <summary> Caches the results of folding the package names of class names.
		/// </summary>
		private FastHashMap cachedClassNames;

		/// <summary>
		/// Keyed by full class name, with the folded name as value; it is filled through
		/// SimpleFormatAdapter.fold.
		/// </summary>
		internal static FastHashMap GetCachedClassNames(HumanFormatter formatter)
		{
			return formatter.cachedClassNames;
		}
		
		
		/// <summary>Holds the state of the working threads </summary>
		private java.lang.ThreadLocal localThreadContext;

		/// <summary>
		/// The adapters cast get() on this ThreadLocal to ThreadContext, which gives each thread
		/// its own call stack, collapse state and thread number.
		/// </summary>
		internal static java.lang.ThreadLocal GetLocalThreadContext(HumanFormatter formatter)
		{
			return formatter.localThreadContext;
		}

		internal static java.util.Calendar GetCalendar()
		{
			return calendar;
		}

		internal static int GetCachedDay(HumanFormatter formatter)
		{
			return formatter.cachedDay;
		}
		
		
		internal static char[] GetCachedDateStamp(HumanFormatter formatter)
		{
			return formatter.cachedDateStamp;
		}
		
		internal static int SetCachedDay(HumanFormatter formatter, int value)
		{
			formatter.cachedDay = value;
			return value;
		}
		
		internal static char[] SetCachedDateStamp(HumanFormatter formatter, char[] value)
		{
			formatter.cachedDateStamp = value;
			return value;
		}
		
		internal static int GetCachedSecond(HumanFormatter formatter)
		{
			return formatter.cachedSecond;
		}
		
		internal static int GetCachedMinute(HumanFormatter formatter)
		{
			return formatter.cachedMinute;
		}
		
		internal static int GetCachedHour(HumanFormatter formatter)
		{
			return formatter.cachedHour;
		}
		
		internal static char[] GetCachedHourMinuteSecond(HumanFormatter formatter)
		{
			return formatter.cachedHourMinuteSecond;
		}
		
		internal static int SetCachedSecond(HumanFormatter formatter, int value)
		{
			formatter.cachedSecond = value;
			return value;
		}
		
		internal static int SetCachedMinute(HumanFormatter formatter, int value)
		{
			formatter.cachedMinute = value;
			return value;
		}
		
		internal static int SetCachedHour(HumanFormatter formatter, int value)
		{
			formatter.cachedHour = value;
			return value;
		}
		
		internal static char[] SetCachedHourMinuteSecond(HumanFormatter formatter, char[] value)
		{
			formatter.cachedHourMinuteSecond = value;
			return value;
		}
		
		internal static int GetCachedMilliSecond(HumanFormatter formatter)
		{
			return formatter.cachedMilliSecond;
		}
		
		/// <summary>
		/// Returns the counter's value from before the increment. appendTimeStamp ignores that
		/// return value and reads the counter again, so it sees the incremented value.
		/// </summary>
		internal static int NextSubMilliSecond(HumanFormatter formatter)
		{
			int previous = formatter.subMilliSecsCounter;
			formatter.subMilliSecsCounter = previous + 1;
			return previous;
		}
		
		internal static int GetSubMilliSecsCounter(HumanFormatter formatter)
		{
			return formatter.subMilliSecsCounter;
		}
		
		internal static int SetSubMilliSecsCounter(HumanFormatter formatter, int value)
		{
			formatter.subMilliSecsCounter = value;
			return value;
		}
		
		internal static char[] GetBase36Chars()
		{
			return base36chars;
		}
		
		internal static int SetCachedMilliSecond(HumanFormatter formatter, int value)
		{
			formatter.cachedMilliSecond = value;
			return value;
		}

		/// <summary>
		/// Builds the one-time header in this order: the date, the process id, system properties
		/// sorted by name and laid out by TableBuilder, processor and memory figures from Runtime,
		/// the stack of the call that produced the first record, and last the column titles with a
		/// rule line. The titles line up with the prefix built in newStartOfRecord.
		/// </summary>
		private static void  writeHeaderInfo(java.lang.StringBuilder buffer)
		{
			// Prepare output variables
			java.util.Date now = new java.util.Date();
			// Print current date and system details
			buffer.append("Date: ");
			buffer.append(now.toString());
			buffer.append(lineSeparator);
			buffer.append(lineSeparator);
			// Print the PID of this process for process separation.
			buffer.append("Process ID:").append(DefaultTracer.PID);
			// An id that begins with "f" is labelled as a fake process id in the header.
			if (DefaultTracer.PID.StartsWith("f", StringComparison.Ordinal))
			{
				buffer.append("  (fake process id)");
			}
			buffer.append(lineSeparator);
			buffer.append(lineSeparator);
			// Print all system properties sorted into a table so that it is readable
			java.util.Properties systemProperties = java.lang.System.getProperties();
			// Property names are copied into a Vector and sorted, so the table lists them
			// alphabetically rather than in the enumeration order of Properties.
			java.util.Enumeration enumeration = systemProperties.propertyNames();
			java.util.Vector sortedSystemProperties = new java.util.Vector();
			while (enumeration.hasMoreElements())
			{
				string token = enumeration.nextElement().ToString();
				sortedSystemProperties.add(token);
			}
			java.util.Collections.sort(sortedSystemProperties);
			// Print system properties
			com.ibm.msg.client.commonservices.trace.TableBuilder sysPropsTable = new com.ibm.msg.client.commonservices.trace.TableBuilder();
			buffer.append("System properties:");
			buffer.append(lineSeparator);
			for (int i = 0; i < sortedSystemProperties.size(); i++)
			{
				string attribute = (string) sortedSystemProperties.get(i);
				sysPropsTable.append(attribute, systemProperties.getProperty(attribute));
			}
			buffer.append(sysPropsTable.toStringBuilder());
			buffer.append(lineSeparator);
			buffer.append(lineSeparator);
			// Print runtime properties
			java.lang.Runtime runtime = java.lang.Runtime.getRuntime();
			buffer.append(lineSeparator);
			buffer.append("Runtime properties:");
			buffer.append(lineSeparator);
			buffer.append("  Available processors: ");
			buffer.append(runtime.availableProcessors());
			buffer.append(lineSeparator);
			buffer.append("  Total memory in bytes (now): ");
			buffer.append(runtime.totalMemory());
			buffer.append(lineSeparator);
			buffer.append("  Free memory in bytes (now): ");
			buffer.append(runtime.freeMemory());
			buffer.append(lineSeparator);
			buffer.append("  Max memory in bytes: ");
			buffer.append(runtime.maxMemory());
			buffer.append(lineSeparator);
			buffer.append(lineSeparator);
			// Print out a stack trace to indicate caller to java
			buffer.append("Stack trace of initiating call:").append(lineSeparator);
			// This exception is created only to capture the current stack; its elements show the
			// path from the caller down to writeHeaderInfo.
			java.lang.Exception e = new java.lang.Exception();
			java.lang.StackTraceElement[] ex = e.getStackTrace();
			for (int i = 0; i < ex.Length; i++)
			{
				buffer.append(HumanFormatter.spacesBetweenColumns).append(ex[i]).append(lineSeparator);
			}
			buffer.append("Version information in main body of trace");
			buffer.append(lineSeparator);
			buffer.append("TimeStamp                   TID   ObjectId   Class                                                                                      Data");
			buffer.append(lineSeparator);
			buffer.append("======================================================================================================================================================================");
			buffer.append(lineSeparator);
		}

		/// <summary>
		/// Picks the adapter from the record's message text. A record whose message is
		/// "METHOD_ENTRY" is laid out as an entry, while ordinary free text goes through the
		/// TRACE_DATA adapter. On the first record the header goes into the same buffer ahead of
		/// the line. An exception thrown while formatting is appended inline with its stack trace
		/// instead of being propagated, so the caller still gets a string.
		/// </summary>
		public override string format(java.util.logging.LogRecord record)
		{
			com.ibm.msg.client.commonservices.trace.FlightRecorder.entry("HumanFormatter.formatRecord");
			java.lang.StringBuilder buffer = new java.lang.StringBuilder(256);
			// Check for our special messages and dispose of them appropriately
			MessageFormatAdapter messageFormatter = (MessageFormatAdapter) this.messageFormatAdapters.get(record.getMessage());
			if (messageFormatter == null)
			{
				messageFormatter = (MessageFormatAdapter) this.messageFormatAdapters.get("TRACE_DATA");
			}
			try
			{
				// The flag is cleared before the header is written, so even if the header or the
				// record throws, later calls do not write the header again.
				if (this.firstRecord)
				{
					this.firstRecord = false;
					writeHeaderInfo(buffer);
				}
				// Dispatch messages to specialised methods
				messageFormatter.formatRecord(record, buffer);
			}
			catch (System.Exception t)
			{
				// The problem report starts on a new line and sits between " *** " markers, which
				// separates it from the partial record written before the failure.
				buffer.append(lineSeparator);
				buffer.append(" *** Problem occurred formatting trace line: ");
				try
				{
					// Format problem reported in trace line
					buffer.append(t);
					// printStackTrace needs a writer, so the trace is captured in a StringWriter
					// and then copied into the buffer.
					java.io.StringWriter sw = new java.io.StringWriter();
					java.io.PrintWriter pw = new java.io.PrintWriter(sw);
					t.printStackTrace(pw);
					pw.flush();
					sw.flush();
					buffer.append(sw.toString());
					pw.close();
					sw.close();
				}
				catch (System.Exception)
				{
					// Nothing we can do, but this is very bad, and we definately want to print
					// out diagnostics because the format() method is throwing exceptions
					buffer.append(" Could not retrieve message from Throwable");
				}
				buffer.append(" ***");
				buffer.append(lineSeparator);
			}
			string result = buffer.toString();
			com.ibm.msg.client.commonservices.trace.FlightRecorder.exit("HumanFormatter.formatRecord: " + result);
			return result;
		}
		
		/// <summary> Other way of getting a formatted record. The current
		/// implementation returns null.
		/// </summary>
		/// <param name="record">the record to format
		/// </param>
		/// <returns> null
		/// </returns>
		public virtual string format(com.ibm.msg.client.commonservices.trace.TraceRecord record)
		{
			return null;
		}
		
		/// <summary> Create a formatted representation of the trace stream header. The current
		/// implementation returns null.
		/// </summary>
		/// <param name="h">a handle used to indicate the output stream
		/// </param>
		/// <returns> null
		/// </returns>
		public virtual string getHead(com.ibm.msg.client.commonservices.trace.TraceHandler h)
		{
			return null;
		}
		
		
		/// <summary> Create a formatted representation of the trace stream footer. The current
		/// implementation returns null.
		/// </summary>
		/// <param name="h">a handle used to indicate the output stream
		/// </param>
		/// <returns> null
		/// </returns>
		public virtual string getTail(com.ibm.msg.client.commonservices.trace.TraceHandler h)
		{
			return null;
		}

		internal static int GetMaxTraceBytes(HumanFormatter formatter)
		{
			return formatter.maxTraceBytes;
		}
		
		/// <summary>
		/// Runs once for all instances. It builds the base-36 table and the shared calendar, then
		/// registers "\n" with the property store under "line.separator" and reads that key back as
		/// the line separator.
		/// </summary>
		static HumanFormatter()
 		{
			base36chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();
			calendar = new java.util.GregorianCalendar();
			string key = "line.separator";
			com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(key, "\n");
			lineSeparator = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(key);
		}

		/// <summary>
		/// Formats CATCH_BLOCK records. The first line names the method; after it come the thrown
		/// exception's message and class, its stack frames and its class-loader details, and the
		/// same again for each cause in the chain. Every continuation line starts with the
		/// 33-character prefix, so it lines up under the timestamp and thread columns.
		/// </summary>
		internal sealed class CatchFormatAdapter:SimpleFormatAdapter
		{
			internal HumanFormatter ownerFormatter3;

			/// <summary>
			/// Created on first use by GetCallerId and then reused for every getClassLoader call
			/// this adapter makes.
			/// </summary>
			private static ikvm.@internal.CallerID callerId;
			
			/// <summary>
			/// Writes one prefixed, indented line per stack frame; an exception with an empty stack
			/// trace adds nothing.
			/// </summary>
			private void  appendStackTrace(System.Exception t)
			{
				java.lang.StackTraceElement[] elements = t.getStackTrace();
				for (int i = 0; i < elements.Length; i++)
				{
					this.buffer.append(this.prefix);
					this.buffer.append(HumanFormatter.spacesBetweenColumns);
					this.buffer.append(elements[i]);
					this.buffer.append(HumanFormatter.GetLineSeparator());
				}
			}
			
			/// <summary>
			/// Prints the class loader of the object's class and the current thread's context class
			/// loader, with a placeholder text when the context loader is null. Exceptions raised
			/// while gathering this are swallowed, so a failure leaves at most a partial entry and
			/// never stops the record.
			/// </summary>
			private void  appendClassLoaderInfo(object o)
			{
				try
				{
					java.lang.ClassLoader objectCL = o.getClass().getClassLoader(GetCallerId());
					java.lang.ClassLoader threadCL = java.lang.Thread.currentThread().getContextClassLoader();
					string threadCL_String = "<ContextClassLoader is null>";
					if (threadCL != null)
					{
						threadCL_String = threadCL.ToString();
					}
					this.buffer.append(this.prefix);
					this.buffer.append("Object ClassLoader = ");
					this.buffer.append(objectCL);
					this.buffer.append(HumanFormatter.GetLineSeparator());
					this.buffer.append(this.prefix);
					this.buffer.append("CurrentThread ClassLoader = ");
					this.buffer.append(threadCL_String);
					this.buffer.append(HumanFormatter.GetLineSeparator());
				}
				catch (java.lang.Exception)
				{
				}
			}
			
			internal CatchFormatAdapter(HumanFormatter formatter):base(formatter)
			{
				this.ownerFormatter3 = formatter;
			}
			
			internal override void  formatRecord()
			{
				this.prefix = newStartOfRecord(true);
				buffer.append(catchTag);
				buffer.append(record.getSourceMethodName());
				buffer.append(HumanFormatter.GetLineSeparator());
				// A record without a Throwable still gets a full entry, built from a placeholder
				// Throwable whose message is "Unknown Throwable".
				System.Exception t = this.record.getThrown();
				if (t == null)
				{
					t = new java.lang.Throwable("Unknown Throwable"); //$NON-NLS-1$
				}
				this.buffer.append(this.prefix);
				appendMessage(t.getMessage());
				this.buffer.append(" [");
				this.buffer.append(t.getClass().getName());
				this.buffer.append("] at:");
				this.buffer.append(HumanFormatter.GetLineSeparator());
				appendStackTrace(t);
				appendClassLoaderInfo(t);
				// Follows getCause until it returns null. Each cause gets a " Cause:" line and the
				// same message, class, stack and class-loader lines as the top-level exception.
				System.Exception cause = t.getCause();
				while (cause != null)
				{
					this.buffer.append(this.prefix);
					this.buffer.append(" Cause:");
					this.buffer.append(HumanFormatter.GetLineSeparator());
					this.buffer.append(this.prefix);
					appendMessage(cause.getMessage());
					this.buffer.append(" [");
					this.buffer.append(cause.getClass().getName());
					this.buffer.append("] at:");
					this.buffer.append(HumanFormatter.GetLineSeparator());
					appendStackTrace(cause);
					appendClassLoaderInfo(cause);
					cause = cause.getCause();
				}
			}

			private static ikvm.@internal.CallerID GetCallerId()
			{
				if (callerId == null)
				{
					callerId = new CallerIdImpl();
				}
				return callerId;
			}

			internal sealed class CallerIdImpl : ikvm.@internal.CallerID
			{
				internal CallerIdImpl()
				{
				}
			}
		}

        /// <summary>
        /// Formats TRACE_DATA records and every record whose message is not a known key. The output
        /// is a tag chosen from the level, the method name, the message, and then each parameter.
        /// Byte arrays and ByteBuffers become hex dumps with duplicate-row suppression; int arrays,
        /// object arrays and other objects are written inline.
        /// </summary>
        internal sealed class DataFormatAdapter : SimpleFormatAdapter
        {
            /// <summary>
            /// One reusable array for direct buffers whose limit equals
            /// cachedDirectByteBufferBytesLength; a buffer with any other limit gets a new array on
            /// each dump.
            /// </summary>
            private byte[] cachedDirectByteBufferBytes;

            private int cachedDirectByteBufferBytesLength;

            internal HumanFormatter ownerFormatter4;

            internal DataFormatAdapter(HumanFormatter formatter)
                : base(formatter)
            {
                this.ownerFormatter4 = formatter;
                this.cachedDirectByteBufferBytes = null;
                this.cachedDirectByteBufferBytesLength = 32758;
            }

            /// <summary>
            /// Left-pads with '0' to padlen characters.
            /// </summary>
            private string pad(string str, int padlen)
            {
                return pad(str, padlen, '0');
            }

            private void duplicateLinesSuppressed(int duplicatesCount)
            {
                this.buffer.append(this.prefix);
                this.buffer.append("                          ");
                this.buffer.append(java.lang.Integer.toString(duplicatesCount));
                this.buffer.append(" duplicate line(s) suppressed");
                this.buffer.append(HumanFormatter.GetLineSeparator());
            }

            /// <summary>
            /// Returns exactly padlen characters: shorter strings are padded on the left, and
            /// longer ones keep only their last padlen characters. For a byte of -1,
            /// Integer.toHexString gives "ffffffff" and pad(..., 2) returns "ff"; for 10 it gives
            /// "a" and pad returns "0a".
            /// </summary>
            private string pad(string str, int padlen, char padder)
            {
                int length = str.Length;
                string padded;
                if (length < padlen)
                {
                    char[] chars = new char[padlen];
                    int padCount = padlen - length;
                    java.util.Arrays.fill(chars, 0, padCount, padder);
                    str.CopyTo(0, chars, padCount, length);
                    padded = new string(chars);
                }
                else
                {
                    padded = str.Substring(length - padlen);
                }
                return padded;
            }

            /// <summary>
            /// Writes a "&lt;data&gt;" line (with the buffer description when one is given), a
            /// length line, a column header, and then 16-byte rows. Only offsets from cursor up to
            /// cursor+count are shown; other positions in a row print as blanks, and a row with no
            /// shown bytes is skipped. A row whose hex columns match the last printed row is
            /// counted instead of printed, and the count is written before the next different row
            /// or at the end. Exceptions are swallowed, which leaves whatever was already written.
            /// </summary>
            private void dumpBytes(byte[] data, int cursor, int count, string backingBufferName)
            {
                if (backingBufferName == null)
                {
                    this.buffer.append(" <data>");
                    this.buffer.append(HumanFormatter.GetLineSeparator());
                }
                else
                {
                    this.buffer.append(" <data>");
                    this.buffer.append(" ");
                    this.buffer.append(backingBufferName);
                    this.buffer.append(HumanFormatter.GetLineSeparator());
                }
                try
                {
                    if (data != null)
                    {
                        int length = data.Length;
                        this.buffer.append(this.prefix);
                        this.buffer.append("Length = 0x");
                        this.buffer.append(java.lang.Integer.toHexString(length));
                        this.buffer.append(" (");
                        this.buffer.append(length);
                        this.buffer.append(") bytes start=");
                        this.buffer.append(cursor);
                        this.buffer.append(" count=");
                        this.buffer.append(count);
                        this.buffer.append(HumanFormatter.GetLineSeparator());
                        this.buffer.append(this.prefix);
                        // The column labels give positions within a 16-byte row, grouped in fours
                        // to match the spaces placed between hex groups below.
                        this.buffer.append("            offset    : 0 1 2 3  4 5 6 7  8 9 A B  C D E F");
                        this.buffer.append(HumanFormatter.GetLineSeparator());
                        int duplicateLineCount = 0;
                        // lastRow is one past the last offset to show. With cursor 4 and count 8,
                        // offsets 4 to 11 are shown, so row 0 prints four blanks, eight bytes and
                        // then four blanks.
                        int lastRow = cursor + count;
                        string[] newpart = new string[16];
                        // oldpart holds the hex columns of the last printed row. It starts all
                        // null, so the first non-empty row never compares equal and is always
                        // printed.
                        string[] oldpart = new string[16];
                        int j = 0;
                        while (j < 16)
                        {
                            newpart[j] = null;
                            j++;
                        }
                        for (int i = 0; i < length; i += 16)
                        {
                            bool rowEmpty = true;
                            for (int k = 0; k < 16; k++)
                            {
                                int baseaddr = i + k;
                                // The baseaddr < length test stops the last, partial row from
                                // reading past the end of the array; its missing positions print
                                // as blanks.
                                if (baseaddr >= cursor && baseaddr < lastRow && baseaddr < length)
                                {
                                    newpart[k] = this.pad(java.lang.Integer.toHexString((sbyte)data[baseaddr]), 2);
                                    rowEmpty = false;
                                }
                                else
                                {
                                    newpart[k] = HumanFormatter.spacesBetweenColumns;
                                }
                            }
                            // An empty row writes out any pending duplicate count and restarts the
                            // count, and it leaves oldpart unchanged.
                            if (rowEmpty)
                            {
                                if (duplicateLineCount > 0)
                                {
                                    duplicateLinesSuppressed(duplicateLineCount);
                                }
                                duplicateLineCount = 0;
                                newpart[0] = null;
                            }
                            else if (newpart[0].Equals(oldpart[0]) 
                				&& newpart[1].Equals(oldpart[1]) && newpart[2].Equals(oldpart[2])
                				&& newpart[3].Equals(oldpart[3]) && newpart[4].Equals(oldpart[4]) 
                				&& newpart[5].Equals(oldpart[5]) && newpart[6].Equals(oldpart[6])
                				&& newpart[7].Equals(oldpart[7]) && newpart[8].Equals(oldpart[8]) 
                				&& newpart[9].Equals(oldpart[9]) && newpart[10].Equals(oldpart[10]) 
                				&& newpart[11].Equals(oldpart[11]) && newpart[12].Equals(oldpart[12]) 
                				&& newpart[13].Equals(oldpart[13]) && newpart[14].Equals(oldpart[14]) 
                				&& newpart[15].Equals(oldpart[15]))
                            {
                                duplicateLineCount++;
                            }
                            else
                            {
                                if (duplicateLineCount > 0)
                                {
                                    duplicateLinesSuppressed(duplicateLineCount);
                                }
                                // The row label gives the row's start offset as eight hex digits
                                // and as a space-padded decimal; for i = 32 it reads "0x00000020 (
                                // 32) : ".
                                this.buffer.append(this.prefix);
                                this.buffer.append("0x");
                                this.buffer.append(this.pad(java.lang.Integer.toHexString(i), 8));
                                this.buffer.append(" (");
                                this.buffer.append(this.pad(java.lang.Integer.toString(i), 8, ' '));
                                this.buffer.append(") : ");
                                this.buffer.append(newpart[0]);
                                this.buffer.append(newpart[1]);
                                this.buffer.append(newpart[2]);
                                this.buffer.append(newpart[3]);
                                this.buffer.append(" ");
                                this.buffer.append(newpart[4]);
                                this.buffer.append(newpart[5]);
                                this.buffer.append(newpart[6]);
                                this.buffer.append(newpart[7]);
                                this.buffer.append(" ");
                                this.buffer.append(newpart[8]);
                                this.buffer.append(newpart[9]);
                                this.buffer.append(newpart[10]);
                                this.buffer.append(newpart[11]);
                                this.buffer.append(" ");
                                this.buffer.append(newpart[12]);
                                this.buffer.append(newpart[13]);
                                this.buffer.append(newpart[14]);
                                this.buffer.append(newpart[15]);
                                this.buffer.append(" : ");
                                // The text column uses the row's bytes decoded as ASCII. Bytes 32
                                // to 126 print as themselves and other bytes as '.'. In-range
                                // positions before cursor print as a space, and positions past the
                                // range print nothing.
                                char[] ascii = Encoding.ASCII.GetString(data, i, i + 16 > length ? length - i : 16).ToCharArray();
                                for (int k = i; k < i + 16; k++)
                                {
                                    if (k < length && k - cursor < count)
                                    {
                                        if (k >= cursor)
                                        {
                                            int bb = (sbyte)data[k];
                                            if (bb >= 32 && bb <= 126)
                                            {
                                                this.buffer.append(ascii[k % 16]);
                                            }
                                            else
                                            {
                                                this.buffer.append(".");
                                            }
                                        }
                                        else
                                        {
                                            this.buffer.append(" ");
                                        }
                                    }
                                }
                                this.buffer.append(HumanFormatter.GetLineSeparator());
                                // Keeps this row's hex columns for comparison with the next row
                                // and restarts the duplicate count at zero.
                                for (int k = 0; k < 16; k++)
                                {
                                    oldpart[k] = newpart[k];
                                }
                                duplicateLineCount = 0;
                            }
                        }
                        // A run of duplicates that reaches the last row is reported here, because
                        // no later row would write it out.
                        if (duplicateLineCount > 0)
                        {
                            duplicateLinesSuppressed(duplicateLineCount);
                        }
                    }
                    else
                    {
                        this.buffer.append(this.prefix);
                        this.buffer.append("data is null");
                    }
                }
                catch (java.lang.Exception)
                {
                }
            }

            /// <summary>
            /// Turns a byte[] or ByteBuffer into an array, a start index and a length, and then
            /// dumps it. A byte[] is dumped whole from index 0. A direct buffer is read through a
            /// duplicate, so its own position does not move; bytes 0 to limit are copied and the
            /// dump starts at its position. A heap buffer dumps its backing array from index 0 up
            /// to limit, capped at the array length. Returns true only when a dump was written; a
            /// direct-less buffer without an array returns false and writes nothing.
            /// </summary>
            private bool processByteBuffers(object rawData)
            {
                bool done = false;
                string backingBufferName = null;
                byte[] data = null;
                int bufferLength = 0;
                int baseIndex = 0;
                if (rawData is byte[])
                {
                    data = (byte[])rawData;
                    bufferLength = data.Length;
                    baseIndex = 0;
                }
                else if (rawData is java.nio.ByteBuffer)
                {
                    java.nio.ByteBuffer bb = (java.nio.ByteBuffer)rawData;
                    backingBufferName = bb.toString();
                    if (bb.isDirect())
                    {
                        java.nio.ByteBuffer dup = bb.duplicate();
                        int limit = dup.limit();
                        int position = dup.position();
                        int length = limit - position;
                        if (limit == this.cachedDirectByteBufferBytesLength)
                        {
                            if (this.cachedDirectByteBufferBytes == null)
                            {
                                this.cachedDirectByteBufferBytes = new byte[this.cachedDirectByteBufferBytesLength];
                            }
                            data = this.cachedDirectByteBufferBytes;
                        }
                        else
                        {
                            data = new byte[limit];
                        }
                        bufferLength = length;
                        baseIndex = position;
                        // rewind sets the duplicate's position to 0, so get copies from the start
                        // up to limit; the original position is already kept in baseIndex.
                        dup.rewind();
                        dup.get(data, 0, limit);
                    }
                    else if (bb.hasArray())
                    {
                        int limit = bb.limit();
                        data = bb.array();
                        bufferLength = limit >= data.Length? data.Length: limit;
                        baseIndex = 0;
                    }
                }
                if (data != null)
                {
                    // With no byte limit (-1) the count is the length worked out above; otherwise
                    // the configured limit is passed as count, and dumpBytes still stops at the
                    // end of the array.
                    int amount = HumanFormatter.GetMaxTraceBytes(this.ownerFormatter4) != - 1 ? HumanFormatter.GetMaxTraceBytes(this.ownerFormatter4) : bufferLength;
                    dumpBytes(data, baseIndex, amount, backingBufferName);
                    done = true;
                }
                return done;
            }

            /// <summary>
            /// WARNING and above get the warning tag, INFO and above the info tag, and anything
            /// lower the data tag. Parameters are written in order, and null ones appear as "
            /// &lt;null&gt;".
            /// </summary>
            internal override void formatRecord()
            {
                com.ibm.msg.client.commonservices.trace.FlightRecorder.entry("HumanFormatter" + "$DataFormatAdapter.formatRecord"); //$NON-NLS-1$ //$NON-NLS-2$
                this.prefix = newStartOfRecord(true);
                int level = this.record.getLevel().intValue();
                string tag;
                if (level >= java.util.logging.Level.WARNING.intValue())
                {
                    tag = warningTag;
                }
                else if (level >= java.util.logging.Level.INFO.intValue())
                {
                    tag = infoTag;
                }
                else
                {
                    tag = dataTag;
                }
                this.buffer.append(tag);
                this.buffer.append(this.record.getSourceMethodName());
                this.buffer.append(" ");
                appendMessage(this.record.getMessage());
                bool done = false;
                object[] parameters = this.record.getParameters();
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        object parameter = parameters[i];
                        // done is reset for each parameter, so it reflects only the last one. When
                        // that parameter was dumped as bytes, the record ends with the dump's own
                        // line breaks and appendEndOfRecord is skipped.
                        done = false;
                        if (parameter != null)
                        {
                            if (parameter is byte[] || parameter is java.nio.ByteBuffer)
                            {
                                done = processByteBuffers(parameter);
                            }
                            else if (parameter is int[])
                            {
                                appendIntArrayInfo((int[])parameter);
                            }
                            else if (parameter is object[])
                            {
                                appendObjectArrayInfo((object[])parameter);
                            }
                            else
                            {
                                // Any other object is rendered by TraceUtils.formatObject with the
                                // formatter's byte limit, and appendPrimitiveInfo then brackets or
                                // indents the result.
                                java.lang.StringBuilder sb = TraceUtils.formatObject(parameter, HumanFormatter.GetMaxTraceBytes(this.ownerFormatter4));
                                this.buffer.append(' ');
                                appendPrimitiveInfo(sb.toString());
                            }
                        }
                        else
                        {
                            this.buffer.append(" <null>");
                        }
                    }
                }
                if (!done)
                {
                    appendEndOfRecord();
                }
                com.ibm.msg.client.commonservices.trace.FlightRecorder.exit("HumanFormatter" + "$DataFormatAdapter.formatRecord"); //$NON-NLS-1$ //$NON-NLS-2$
            }
        }

		/// <summary>
		/// Formats METHOD_ENTRY records: the prefix, the entry tag, the method name and then each
		/// argument inline. Unlike the data adapter, a byte array shows only its length here, and a
		/// ByteBuffer goes through formatObject like any other object.
		/// </summary>
		internal sealed class EntryFormatAdapter:SimpleFormatAdapter
		{
			internal HumanFormatter ownerFormatter5;
			
			internal EntryFormatAdapter(HumanFormatter formatter):base(formatter)
			{
				this.ownerFormatter5 = formatter;
			}
			
			internal override void  formatRecord()
			{
				this.prefix = newStartOfRecord(true);
				this.buffer.append(entryTag);
				this.buffer.append(this.record.getSourceMethodName());
				object[] p = record.getParameters();
				if (p != null)
				{
					for (int i = 0; i < p.Length; i++)
					{
						object o = p[i];
						if (o != null)
						{
							if (o is byte[])
							{
								appendByteArrayInfo((byte[]) o);
							}
							else if (o is int[])
							{
								appendIntArrayInfo((int[]) o);
							}
							else if (o is object[])
							{
								appendObjectArrayInfo((object[]) o);
							}
							else
							{
								java.lang.StringBuilder sb = TraceUtils.formatObject(o, HumanFormatter.GetMaxTraceBytes(this.ownerFormatter5));
								this.buffer.append(' ');
								appendPrimitiveInfo(sb.toString());
							}
						}
						else
						{
							this.buffer.append(" <null>");
						}
					}
				}
				// Ends with a line break, or with the thread description line on the thread's
				// first record that ends this way.
				appendEndOfRecord();
			}
		}

		/// <summary>
		/// Formats METHOD_EXIT records, treating only the first parameter as the return value. The
		/// line always ends with a plain line separator, so exit records never carry the thread
		/// description line.
		/// </summary>
		internal sealed class ExitFormatAdapter:SimpleFormatAdapter
		{
			internal HumanFormatter ownerFormatter6;
			
			internal ExitFormatAdapter(HumanFormatter formatter):base(formatter)
			{
				this.ownerFormatter6 = formatter;
			}
			
			internal override void  formatRecord()
			{
				this.prefix = newStartOfRecord(true);
				this.buffer.append(exitTag);
				this.buffer.append(this.record.getSourceMethodName());
				object[] p = record.getParameters();
				if (p != null)
				{
					if (p[0] != null)
					{
						object o = p[0];
						java.lang.StringBuilder sb;
						if (o is byte[])
						{
							this.buffer.append(" returns ");
							appendByteArrayInfo((byte[]) o);
						}
						else if (o is int[])
						{
							this.buffer.append(" returns ");
							appendIntArrayInfo((int[]) o);
						}
						else if (o is object[])
						{
							this.buffer.append(" returns ");
							appendObjectArrayInfo((object[]) o);
						}
						else
						{
							sb = TraceUtils.formatObject(o, HumanFormatter.GetMaxTraceBytes(this.ownerFormatter6));
							this.buffer.append(" returns ");
							appendPrimitiveInfo(sb.toString());
						}
						// Appends the short type name when the return value's class name contains
						// "java.lang."; dropping the first ten characters turns
						// "java.lang.Integer" into "Integer". Other types get no suffix.
						java.lang.Class clazz = o.getClass();
						string className = clazz.getName();
						int index = className.IndexOf("java.lang.", StringComparison.Ordinal);
						if (index != - 1)
						{
							className = className.Substring(10);
							this.buffer.append(' ');
							this.buffer.append(className);
						}
					}
				}
				this.buffer.append(HumanFormatter.GetLineSeparator());
			}
		}

		/// <summary>
		/// A map with a one-entry cache in front of a WeakHashMap. The last key and value passed
		/// through get or put are kept in fields, so a repeated lookup of the same key skips the
		/// map. All three methods throw NullPointerException for a null key. Because the map is
		/// weak, an entry can drop out once its key string is no longer referenced anywhere else.
		/// </summary>
		internal sealed class FastHashMap:java.lang.Object
		{
			
			private string cachedKey;
			
			private string cachedValue;
			
			/// <summary>The underlying map </summary>
			protected internal java.util.Map map;
			
			internal bool containsKey(string key)
			{
				if (key == null)
				{
					throw new java.lang.NullPointerException();
				}
				// A key equal to the cached one is reported present without consulting the map.
				if (this.cachedKey != null && this.cachedKey.Equals(key))
				{
					return true;
				}
				return this.map.containsKey(key);
			}
			
			internal string get(string key)
			{
				if (key == null)
				{
					throw new java.lang.NullPointerException();
				}
				// For a key other than the cached one, the cache moves to this key and stores null
				// when the map lacks it, so the next get of the same key is answered from the
				// fields.
				if (!this.cachedKey.Equals(key))
				{
					this.cachedKey = key;
					if (this.map.containsKey(key))
					{
						this.cachedValue = (string) this.map.get(key);
					}
					else
					{
						this.cachedValue = null;
					}
					return this.cachedValue;
				}
				return this.cachedValue;
			}
			
			internal void  put(string key, string value)
			{
				if (key == null)
				{
					throw new java.lang.NullPointerException();
				}
				// Updates the cache and the map together, so an immediate get of the same key is
				// answered from the fields.
				this.cachedKey = key;
				this.cachedValue = value;
				this.map.put(this.cachedKey, this.cachedValue);
			}
			
			public FastHashMap()
			{
				cachedKey = null;
				cachedValue = null;
				this.map = null;
				this.map = new java.util.WeakHashMap();
			}
		}
		
		/// <summary>
		/// Formats FINALLY_BLOCK records as a single line: the prefix and depth branch, the finally
		/// tag and the method name. It keeps no continuation prefix and never prints the thread
		/// description.
		/// </summary>
		internal sealed class FinallyFormatAdapter:SimpleFormatAdapter
		{
			internal HumanFormatter ownerFormatter7;
			
			internal FinallyFormatAdapter(HumanFormatter formatter):base(formatter)
			{
				this.ownerFormatter7 = formatter;
			}
			
			internal override void  formatRecord()
			{
				appendStartOfRecord();
				this.buffer.append(finallyTag);
				this.buffer.append(this.record.getSourceMethodName());
				this.buffer.append(HumanFormatter.GetLineSeparator());
			}
		}

		/// <summary>
		/// Base class for every adapter. One instance per message key is reused for all records, so
		/// the record, buffer and prefix fields hold state only for the call in progress:
		/// formatRecord(record, buff) sets them and then runs the subclass's formatRecord().
		/// </summary>
		internal abstract class MessageFormatAdapter:java.lang.Object
		{
			/// <summary>Stores the currently active log record </summary>
			internal java.util.logging.LogRecord record;
			
			/// <summary>Stores the output buffer to use for the trace record </summary>
			internal java.lang.StringBuilder buffer;
			
			/// <summary>Tag which can be emitted at the start of all lines </summary>
			internal char[] prefix;
			
			/// <summary>The tag used to denote a catch trace point </summary>
			protected internal const string catchTag = "  X  ";
			
			/// <summary>The tag used to denote a warning trace point </summary>
			protected internal const string warningTag = "  W  ";
			
			/// <summary>The tag used to denote an info trace point </summary>
			protected internal const string infoTag = "  i  ";
			
			/// <summary>The tag used to denote a data trace point </summary>
			protected internal const string dataTag = "  d  ";
			
			/// <summary>The tag used to denote a method entry trace point </summary>
			protected internal const string entryTag = "  {  ";
			
			/// <summary>The tag used to denote a method exit trace point </summary>
			protected internal const string exitTag = "  }  ";
			
			/// <summary>The tag used to denote a finally block trace point </summary>
			protected internal const string finallyTag = "  f  ";
			
			/// <summary>The tag used to denote a throwing trace point </summary>
			protected internal const string throwTag = "  !  ";
			
			/// <summary>Folded forms of the package name fragments below </summary>
			internal string[] packageNamesFolded;
			
			/// <summary>List of package name fragments which we can fold away from the output </summary>
			internal string[] packageNamesToFold;
			
			/// <summary>Lengths of the package name fragments which we can fold away </summary>
			internal int[] packageNamesToFoldLength;

			internal HumanFormatter ownerFormatter;
			
			/// <summary> Formats the current record into the current buffer.
			/// </summary>
			internal abstract void  formatRecord();
			
			
			/// <summary> Normal constructor</summary>
			internal MessageFormatAdapter(HumanFormatter formatter)
			{
				this.ownerFormatter = formatter;
				// Index i of these three arrays belongs together. Each length equals the length of
				// its fragment, and the longer fragment (18 characters) is listed first so it is
				// tried before its shorter, 7-character prefix.
				this.packageNamesFolded = new string[]{ "c.i.m.c", "c.i" };
				this.packageNamesToFold = new string[]{"com.ibm.msg.client", "com.ibm"};
				this.packageNamesToFoldLength = new int[]{ 18, 7 };
			}
			
			
			/// <summary> Delegate method to be passed a byte array to format.</summary>
			internal virtual void  appendByteArrayInfo(byte[] parameter)
			{
				this.buffer.append(" <len=");
				this.buffer.append(parameter.Length);
				this.buffer.append(" bytes>");
			}
			
			
			/// <summary> Delegate method to be passed an int array to format.</summary>
			internal virtual void  appendIntArrayInfo(int[] parameter)
			{
				// Every element is followed by a comma, so {1, 2} prints " <len=2 array=1,2,>".
				this.buffer.append(" <len=");
				this.buffer.append(parameter.Length);
				this.buffer.append(" array=");
				for (int i = 0; i < parameter.Length; i++)
				{
					this.buffer.append(java.lang.Integer.toString(parameter[i]) + ",");
				}
				this.buffer.append(">");
			}
			
			
			/// <summary> Delegate method to be passed an array of objects, to format.</summary>
			internal virtual void  appendObjectArrayInfo(object[] parameter)
			{
				// Every element is preceded by ", ", so two elements a and b print " <len=2
				// array=, a, b>".
				this.buffer.append(" <len=");
				this.buffer.append(parameter.Length);
				this.buffer.append(" array=");
				for (int i = 0; i < parameter.Length; i++)
				{
					this.buffer.append(", " + java.lang.String.valueOf(parameter[i]));
				}
				this.buffer.append(">");
			}
			
			
			/// <summary> Delegate method to be passed a primitive object(String, Integer etc),
			/// to format.
			/// </summary>
			internal virtual void  appendPrimitiveInfo(string message)
			{
				// Only text that contains '@' and starts with one of the listed package fragments
				// is shortened. The matched fragment is replaced by its folded form and the rest
				// of the text is kept, and at most one fragment is replaced because the loop stops
				// at the first match.
				string newMessage = message;
				if (message.IndexOf('@') != - 1)
				{
					for (int i = 0; i < this.packageNamesToFold.Length; i++)
					{
						if (message.StartsWith(this.packageNamesToFold[i], StringComparison.Ordinal))
						{
							newMessage = this.packageNamesFolded[i] + message.Substring(this.packageNamesToFoldLength[i]);
							break;
						}
					}
				}
				// Single-line text is bracketed inline. Multi-line text equal to the last
				// multi-line value printed by this formatter becomes "<as-before>". Otherwise the
				// text is stored and written on its own lines, with the prefix after every line
				// separator, so continuation lines start after the timestamp and thread columns.
				if (newMessage.IndexOf('\n') == - 1)
				{
					buffer.append("[");
					buffer.append(newMessage);
					buffer.append("]");
				}
				else if (HumanFormatter.GetCachedMultiLinePrimitive(this.ownerFormatter) == null || !HumanFormatter.GetCachedMultiLinePrimitive(this.ownerFormatter).Equals(newMessage))
				{
					HumanFormatter.SetCachedMultiLinePrimitive(this.ownerFormatter, newMessage);
					string indented;
					indented = Regex.Replace(newMessage, HumanFormatter.GetLineSeparator(), HumanFormatter.GetLineSeparator() + new string(this.prefix));
					buffer.append(HumanFormatter.GetLineSeparator());
					buffer.append(this.prefix);
					buffer.append("[");
					buffer.append(indented);
					buffer.append(HumanFormatter.GetLineSeparator());
					buffer.append(this.prefix);
					buffer.append("]");
				}
				else
				{
					buffer.append("<as-before>");
				}
			}
			
			
			/// <summary> Delegate method to be passed a message, to format.</summary>
			internal virtual void  appendMessage(string message)
			{
				// Null prints "<null>" and single-line text prints as it is. Multi-line text is
				// bracketed on its own lines, with the prefix after every "\n". Unlike
				// appendPrimitiveInfo, there is no "<as-before>" shortcut.
				if (null == message)
				{
					this.buffer.append("<null>");
				}
				else if (message.IndexOf('\n') == - 1)
				{
					this.buffer.append(message);
				}
				else
				{
					//
					// For multi lined messages perform formatting to indent them
					//
					this.buffer.append(HumanFormatter.GetLineSeparator());
					this.buffer.append(this.prefix);
					this.buffer.append("[");
					string indentedMessage = message.Replace("\n", HumanFormatter.GetLineSeparator() + new string(this.prefix));
					this.buffer.append(indentedMessage);
					this.buffer.append(HumanFormatter.GetLineSeparator());
					this.buffer.append(this.prefix);
					this.buffer.append("]");
				}
			}

			internal virtual void formatRecord(java.util.logging.LogRecord record, java.lang.StringBuilder buff)
			{
				com.ibm.msg.client.commonservices.trace.FlightRecorder.entry("HumanFormatter$MessageFormatAdapter" + ".formatRecord"); //$NON-NLS-1$ //$NON-NLS-2$
				this.record = record;
				this.buffer = buff;
				// The prefix is cleared first, so an adapter that builds none, such as
				// FinallyFormatAdapter, never sees the prefix left over from an earlier record.
				this.prefix = null;
				formatRecord();
				com.ibm.msg.client.commonservices.trace.FlightRecorder.exit("HumanFormatter$MessageFormatAdapter" + ".formatRecord"); //$NON-NLS-1$ //$NON-NLS-2$
			}
		}
		
		/// <summary>
		/// Builds the parts every record line shares: at the start, the fixed-width prefix followed
		/// by the depth branch; at the close, the line end or the thread description.
		/// </summary>
		internal abstract class SimpleFormatAdapter:MessageFormatAdapter
		{
			
			/// <summary>Amount we want to indent records by </summary>
			private const int majorUnit = 25;
			
			/// <summary>Maximum size of a class name </summary>
			private const int maxClassNameLength = 80;
			
			/// <summary>Size estimate for the start of a record </summary>
			internal const int recordStartSize = 116;

			internal HumanFormatter ownerFormatter2;
			
			/// <summary> Folds the package name of a class name, caching the result.
			/// </summary>
			private string fold(string text)
			{
				// Checks the formatter's cache before calling TraceUtils.foldPackageName and
				// stores each new result. When the key is the one used last, the
				// containsKey-then-get pair never reaches the map.
				if (HumanFormatter.GetCachedClassNames(this.ownerFormatter2).containsKey(text))
				{
					return HumanFormatter.GetCachedClassNames(this.ownerFormatter2).get(text);
				}
				string newText = TraceUtils.foldPackageName(text);
				HumanFormatter.GetCachedClassNames(this.ownerFormatter2).put(text, newText);
				return newText;
			}
			
			
			/// <summary> Appends the full description of the given thread.
			/// </summary>
			private void  appendThreadFullName(string threadNum, java.lang.Thread thread)
			{
				// Writes the thread number, name, priority, group name and context class loader,
				// with a placeholder when that loader is null, and ends the line.
				string threadName = thread.getName();
				int priority = thread.getPriority();
				string threadGroup = thread.getThreadGroup().getName();
				java.lang.ClassLoader threadCL = thread.getContextClassLoader();
				string threadCL_String = "<ContextClassLoader is null>";
				if (threadCL != null)
				{
					threadCL_String = threadCL.ToString();
				}
				this.buffer.append(" (thread '");
				this.buffer.append(threadNum);
				this.buffer.append("'='");
				this.buffer.append(threadName);
				this.buffer.append("' priority=");
				this.buffer.append(priority);
				this.buffer.append(" group=");
				this.buffer.append(threadGroup);
				this.buffer.append(" ");
				this.buffer.append(threadCL_String);
				this.buffer.append(")");
				this.buffer.append(HumanFormatter.GetLineSeparator());
			}
			
			/// <summary>
			/// Fills 116 spaces by columns: 0-25 the timestamp, 28-31 the thread number, and from
			/// 34 the object id, class and method (at most 80 characters). It appends them to the
			/// buffer, followed by the depth branch. When forNotices is true it returns the first
			/// 33 characters as the prefix for continuation lines; otherwise it returns null.
			/// </summary>
			internal virtual char[] newStartOfRecord(bool forNotices)
			{
				com.ibm.msg.client.commonservices.trace.FlightRecorder.entry("HumanFormatter$SimpleFormatAdapter" + ".newStartOfRecord: " + java.lang.Boolean.toString(forNotices)); //$NON-NLS-1$ //$NON-NLS-2$
				char[] buf = new char[recordStartSize];
				java.util.Arrays.fill(buf, ' ');
				//
				// TimeStamps
				//
				HumanFormatter.GetCalendar().setTimeInMillis(this.record.getMillis());
				appendTimeStamp(buf);
				//
				// ThreadData
				//
				string threadNum = ((HumanFormatter.ThreadContext) HumanFormatter.GetLocalThreadContext(this.ownerFormatter2).get()).numericName;
				// Exactly four characters are copied, so a thread number of five or more digits
				// shows only its first four.
				Array.Copy(threadNum.ToCharArray(), 0, buf, 28, 4);
				//
				// THE CLASSNAME!
				//
				string className = this.record.getSourceClassName();
				appendClassName(buf, 34, maxClassNameLength, className);
				// All 116 characters are appended, trailing spaces included, so the depth branch
				// always starts at the same column.
				this.buffer.append(buf);
				//
				// Entry/Exit Depth
				//
				string lmethod = this.record.getSourceMethodName();
				if (null == lmethod)
				{
					lmethod = "";
				}
				// A method name with text after its closing parenthesis is cut just after the
				// first ')', so "run() suffix" becomes "run()". That result, prefixed with the
				// class name, identifies the method on the thread's call stack.
				if (!lmethod.EndsWith(")", StringComparison.Ordinal) && - 1 != lmethod.IndexOf(')'))
				{
					lmethod = lmethod.Substring(0, lmethod.IndexOf(')') + 1);
				}
				lmethod = className + lmethod;
				int tabDepth = updateAndGetDepthCounter(record.getMessage(), lmethod);
				appendIndentationString(tabDepth);
				com.ibm.msg.client.commonservices.trace.FlightRecorder.exit("HumanFormatter$SimpleFormatAdapter" + ".newStartOfRecord"); //$NON-NLS-1$ //$NON-NLS-2$
				char[] prefixResult = null;
				if (forNotices)
				{
					int prefixLength = 33;
					prefixResult = new char[prefixLength];
					Array.Copy(buf, 0, prefixResult, 0, prefixLength);
				}
				return prefixResult;
			}

			/// <summary>
			/// Writes "[dd/mm/yy hh:mm:ss.mmm.cc]" into the first 26 characters, where cc is the
			/// sub-millisecond counter in base 36. The date and time parts are rebuilt only when
			/// they change, and each digit comes from division and remainder: hour 9, minute 5,
			/// second 42 give "09:05:42". The month is 1-based after adding 1 to Calendar.MONTH,
			/// and the year keeps only its last two digits.
			/// </summary>
			private void  appendTimeStamp(char[] charBuffer)
			{
				int hour = HumanFormatter.GetCalendar().get(java.util.Calendar.HOUR_OF_DAY);
				int minute = HumanFormatter.GetCalendar().get(java.util.Calendar.MINUTE);
				int second = HumanFormatter.GetCalendar().get(java.util.Calendar.SECOND);
				int milliSecond = HumanFormatter.GetCalendar().get(java.util.Calendar.MILLISECOND);
				int year = HumanFormatter.GetCalendar().get(java.util.Calendar.YEAR);
				int month = HumanFormatter.GetCalendar().get(java.util.Calendar.MONTH) + 1;
				int day = HumanFormatter.GetCalendar().get(java.util.Calendar.DAY_OF_MONTH);
				
				// Count index with respect to prefixBuffer = buf
				int prefixIndex;
				int j;
				
				// Rebuilds the ten-character date prefix when the day of month differs from the
				// cached day or when no prefix has been built yet.
				if (day != HumanFormatter.GetCachedDay(this.ownerFormatter2) || null == HumanFormatter.GetCachedDateStamp(this.ownerFormatter2) || 0 == HumanFormatter.GetCachedDateStamp(this.ownerFormatter2).Length)
				{
					HumanFormatter.SetCachedDay(this.ownerFormatter2, day);
					HumanFormatter.SetCachedDateStamp(this.ownerFormatter2, new char[10]);
					j = 0;
					HumanFormatter.GetCachedDateStamp(this.ownerFormatter2)[j++] = '[';
					HumanFormatter.GetCachedDateStamp(this.ownerFormatter2)[j++] = (char) ('0' + day / 10);
					day = day % 10;
					HumanFormatter.GetCachedDateStamp(this.ownerFormatter2)[j++] = (char) ('0' + day);
					HumanFormatter.GetCachedDateStamp(this.ownerFormatter2)[j++] = '/';
					HumanFormatter.GetCachedDateStamp(this.ownerFormatter2)[j++] = (char) ('0' + month / 10);
					month = month % 10;
					HumanFormatter.GetCachedDateStamp(this.ownerFormatter2)[j++] = (char) ('0' + month);
					HumanFormatter.GetCachedDateStamp(this.ownerFormatter2)[j++] = '/';
					year = year % 1000;
					year = year % 100;
					HumanFormatter.GetCachedDateStamp(this.ownerFormatter2)[j++] = (char) ('0' + year / 10);
					year = year % 10;
					HumanFormatter.GetCachedDateStamp(this.ownerFormatter2)[j++] = (char) ('0' + year);
					HumanFormatter.GetCachedDateStamp(this.ownerFormatter2)[j++] = ' ';
				}
				
				// Rebuilds the eight-character time part when any of hour, minute or second
				// changed or when it has not been built yet.
				if (second != HumanFormatter.GetCachedSecond(this.ownerFormatter2) || minute != HumanFormatter.GetCachedMinute(this.ownerFormatter2) || hour != HumanFormatter.GetCachedHour(this.ownerFormatter2) || HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2) == null)
				{
					HumanFormatter.SetCachedSecond(this.ownerFormatter2, second);
					HumanFormatter.SetCachedMinute(this.ownerFormatter2, minute);
					HumanFormatter.SetCachedHour(this.ownerFormatter2, hour);
					HumanFormatter.SetCachedHourMinuteSecond(this.ownerFormatter2, new char[8]);
					j = 0;
					HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2)[j++] = (char) ('0' + hour / 10);
					hour = hour % 10;
					HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2)[j++] = (char) ('0' + hour);
					HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2)[j++] = ':';
					HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2)[j++] = (char) ('0' + minute / 10);
					minute = minute % 10;
					HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2)[j++] = (char) ('0' + minute);
					HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2)[j++] = ':';
					HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2)[j++] = (char) ('0' + second / 10);
					second = second % 10;
					HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2)[j++] = (char) ('0' + second);
				}
				
				// The cached date and time fill columns 0 to 17, and prefixIndex then continues at
				// 18 with the milliseconds.
				Array.Copy(HumanFormatter.GetCachedDateStamp(this.ownerFormatter2), 0, charBuffer, 0, HumanFormatter.GetCachedDateStamp(this.ownerFormatter2).Length);
				Array.Copy(HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2), 0, charBuffer, HumanFormatter.GetCachedDateStamp(this.ownerFormatter2).Length, HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2).Length);
				
				prefixIndex = HumanFormatter.GetCachedDateStamp(this.ownerFormatter2).Length + HumanFormatter.GetCachedHourMinuteSecond(this.ownerFormatter2).Length;
				charBuffer[prefixIndex++] = '.';
				// Milliseconds are written as three digits (hundreds, tens, units), so 7 ms gives
				// "007".
				charBuffer[prefixIndex++] = (char) ('0' + milliSecond / 100);
				milliSecond = milliSecond % 100;
				charBuffer[prefixIndex++] = (char) ('0' + milliSecond / 10);
				milliSecond = milliSecond % 10;
				charBuffer[prefixIndex++] = (char) ('0' + milliSecond);
				
				char c1, c2; // second and third symbols
				
				// Sub-millisecond counter to tell apart records with the same timestamp
				if (milliSecond == HumanFormatter.GetCachedMilliSecond(this.ownerFormatter2))
				{
					// Advances the counter and wraps it to 0 at 1296, because two base-36
					// characters hold at most 36 * 36 = 1296 values.
					HumanFormatter.NextSubMilliSecond(this.ownerFormatter2);
					if (HumanFormatter.GetSubMilliSecsCounter(this.ownerFormatter2) >= 1296)
						HumanFormatter.SetSubMilliSecsCounter(this.ownerFormatter2, 0);
				}
				else
				{
					HumanFormatter.SetSubMilliSecsCounter(this.ownerFormatter2, 0);
				}
				
				// Splits the counter into two base-36 digits: 37 gives "11", and 100 gives 100 /
				// 36 = 2 and 100 % 36 = 28, written as "2S".
				c1 = HumanFormatter.GetBase36Chars()[HumanFormatter.GetSubMilliSecsCounter(this.ownerFormatter2) / 36];
				c2 = HumanFormatter.GetBase36Chars()[HumanFormatter.GetSubMilliSecsCounter(this.ownerFormatter2) % 36];
				
				charBuffer[prefixIndex++] = '.';
				charBuffer[prefixIndex++] = c1;
				charBuffer[prefixIndex++] = c2;
				charBuffer[prefixIndex++] = ']';
				
				HumanFormatter.SetCachedMilliSecond(this.ownerFormatter2, milliSecond);
			}
			
			/// <summary> Writes the object id, the folded class name and the method
			/// signature into the prefix.
			/// </summary>
			private void  appendClassName(char[] prefix, int start, int length, string theClassName)
			{
				// Splits the text at '@' into an object id (from '@' onward) and a class part,
				// using "   static" when there is no '@'; anything from '(' onward is then split
				// off as the method. The id takes up to 9 characters plus two spare columns and
				// the folded class name up to the next 69. The method fills what is left, but only
				// when more than two columns remain. For start 34 and length 80, everything stays
				// within columns 34 to 113 of the 116-character buffer.
				string tempClassName2 = theClassName;
				string method = null;
				int remainingChars = length;
				int pointer = start;
				if (tempClassName2 == null)
				{
					tempClassName2 = "Unknown Class";
				}
				// Ok, a little tricky - Check to see if there is method name around,
				// Trim accordingly
				// Use the '@' from the class id instead of appending our own.
				int atIndex = tempClassName2.IndexOf('@');
				string classId;
				if (atIndex != - 1)
				{
					classId = tempClassName2.Substring(atIndex);
					tempClassName2 = tempClassName2.Substring(0, atIndex);
				}
				else
				{
					classId = "   static"; // $NON-NLS-1$
				}
				int methodIndex = tempClassName2.IndexOf('(');
				if (methodIndex != - 1)
				{
					method = tempClassName2.Substring(methodIndex);
					tempClassName2 = tempClassName2.Substring(0, methodIndex);
				}
				tempClassName2 = fold(tempClassName2);
				
				//
				// ObjexctID (9 characters)
				//
				Array.Copy(classId.ToCharArray(), 0, prefix, pointer, java.lang.Math.min(classId.Length, 9));
				pointer += 11;
				remainingChars -= 11;
				//
				// Remainder of the package.class (up to 80)
				//
				int localclassNameLenth = java.lang.Math.min(tempClassName2.Length, remainingChars);
				Array.Copy(tempClassName2.ToCharArray(), 0, prefix, pointer, localclassNameLenth);
				pointer += localclassNameLenth;
				remainingChars -= localclassNameLenth;
				//
				// Method name and signature (rest of available space)
				//
				if (method != null && remainingChars > 2)
				{
					Array.Copy(method.ToCharArray(), 0, prefix, pointer, java.lang.Math.min(remainingChars, method.Length));
				}
			}

			/// <summary> Updates the call stack of the current thread for the given message
			/// and returns the depth at which the method is shown.
			/// </summary>
			private int updateAndGetDepthCounter(string msg, string method)
			{
				// Keeps a per-thread stack of class-plus-method strings that are pushed on
				// METHOD_ENTRY. A thread's first record is depth 0. A method not on the stack, or
				// a new entry of one already on it, is shown at the current stack size. Otherwise
				// the stack is popped back to the newest matching entry, dropping entries whose
				// exits were never traced, and an exit also removes that entry. Example: with
				// stack [A, B, C], an exit of B removes C and then B and returns 1, the depth at
				// which B's entry was shown.
				int depth;
				HumanFormatter.ThreadContext context = (HumanFormatter.ThreadContext) HumanFormatter.GetLocalThreadContext(this.ownerFormatter2).get();
				
				if (!context.seenThread)
				{
					if ("METHOD_ENTRY".Equals(msg))
						context.stack.add(method);
					context.seenThread = true;
					return 0;
				}
				else
				{
					
					if (!context.stack.contains(method))
					{
						depth = context.stack.size();
						if ("METHOD_ENTRY".Equals(msg))
							context.stack.add(method);
						return depth;
					}
					else
					{
						
						if ("METHOD_ENTRY".Equals(msg))
						{
							depth = context.stack.size();
							context.stack.add(method);
							return depth;
						}
						
						// The hard case. Pop the stack down to the entry of this method,
						// dropping any entries whose exits were not traced.
						for (int i = context.stack.size() - 1; i >= 0; i--)
						{
							string s = (string) context.stack.get(i);
							if (s.Equals(method))
								break;
							context.stack.remove(i);
						}
						if ("METHOD_EXIT".Equals(msg))
						{
							context.stack.remove(context.stack.size() - 1);
						}
						return context.stack.size();
					}
				}
			}
			
			
			/// <summary> Appends a "tree" branch showing how deep we are in the call stack
			/// and updates the collapse parameters of the thread context. Deep
			/// levels are collapsed into ":" columns of 25 levels each.
			/// </summary>
			private void  appendIndentationString(int tabDepth)
			{
				// Each record at or past the next 25-level threshold adds a collapse request and
				// any other record removes one; 32 net requests collapse one more column of 25
				// levels. When the collapsed levels exceed the depth, one column is restored. The
				// output is one ':' per collapsed column, then dashes with a '+' at every fifth
				// level. Depth 7 with no collapse prints "----+--", and depth 30 with one column
				// collapsed prints ":----+".
				int tabs = tabDepth;
				HumanFormatter.ThreadContext context = (HumanFormatter.ThreadContext) HumanFormatter.GetLocalThreadContext(this.ownerFormatter2).get();
				int cr = context.collapseRequests;
				int cl = context.collapsedLevels;
				
				if (tabs >= majorUnit * (cl + 1))
				{
					cr++;
				}
				else
				{
					cr--;
				}
				
				if (cr < 0) // Ensure non-negative
					cr = 0;
				
				if (cr >= 32)
				{
					cr = 0;
					cl += 1;
				}
				
				// Ensure that we cannot go off the edge of the screen in the case
				// where the job has had loads of crussing around the stack
				if (cl * majorUnit > tabs)
				{
					cl--;
				}
				
				for (int totemVar = cl; totemVar > 0 && tabs >= majorUnit; totemVar--)
				{
					this.buffer.append(":");
					tabs -= majorUnit;
				}
				
				while (tabs > 0)
				{
					switch (tabs>5?5:tabs)
					{
						
						case 1: 
							this.buffer.append("-");
							tabs -= 1;
							break;
						case 2: 
							this.buffer.append("--");
							tabs -= 2;
							break;
						case 3: 
							this.buffer.append("---");
							tabs -= 3;
							break;
						case 4: 
							this.buffer.append("----");
							tabs -= 4;
							break;
						default: 
							this.buffer.append("----+");
							tabs -= 5;
							break;
						
					}
				}
				
				// The updated counts are stored back only after output, so they take effect on
				// this thread's next record.
				context.collapseRequests = cr;
				context.collapsedLevels = cl;
			}
			
			/// <summary> Normal constructor format adapter</summary>
			internal SimpleFormatAdapter(HumanFormatter formatter):base(formatter)
			{
				this.ownerFormatter2 = formatter;
			}
			
			
			/// <summary> Method which a trace point can use to emit the end information for a
			/// trace point.
			/// </summary>
			internal virtual void  appendEndOfRecord()
			{
				// On a thread, the first record that ends here gets the thread description line in
				// place of a bare line break; later records get only the break.
				HumanFormatter.ThreadContext context = (HumanFormatter.ThreadContext) HumanFormatter.GetLocalThreadContext(this.ownerFormatter2).get();
				if (context.shownThreadData)
				{
					this.buffer.append(HumanFormatter.GetLineSeparator());
				}
				else
				{
					appendThreadFullName(context.numericName, java.lang.Thread.currentThread());
					context.shownThreadData = true;
				}
			}
			
			/// <summary> Method which a trace point can use to emit the start information for
			/// a trace point.
			/// </summary>
			internal virtual void  appendStartOfRecord()
			{
				// Writes the prefix and depth branch without keeping a prefix, for records that
				// print no continuation lines.
				newStartOfRecord(false);
			}
		}

		/// <summary>
		/// Per-thread state reached through the formatter's ThreadLocal: the depth stack, the
		/// collapse counters, whether the thread has been seen and described, and the padded thread
		/// number.
		/// </summary>
		internal sealed class ThreadContext:java.lang.Object
		{
			
			/// <summary>Number of pending requests to collapse a further level </summary>
			internal int collapseRequests;
			
			/// <summary>Tha amount of levels we have chosen to collapse to a single column </summary>
			internal int collapsedLevels;
			
			/// <summary>Determines if we have output the thread name yet </summary>
			internal bool shownThreadData;
			
			/// <summary>Determines if the current thread has already been, you know, seen </summary>
			internal bool seenThread;
			
			/// <summary>List of deep operation names </summary>
			internal java.util.ArrayList stack;
			
			/// <summary>Contains a reference to a string of the numeric name of our thread </summary>
			internal string numericName;
			
			internal ThreadContext(int tid)
			{
				collapseRequests = 0;
				collapsedLevels = 0;
				shownThreadData = false;
				seenThread = false;
				this.stack = new java.util.ArrayList();
				this.numericName = null;
				// Pads the number to four digits: 7 becomes "0007", 42 becomes "0042" and 123
				// becomes "0123"; 1000 and above are used as they are.
				if (tid < 10)
				{
					this.numericName = "" + "000" + tid;
				}
				else if (tid < 100)
				{
					this.numericName = "" + "00" + tid;
				}
				else if (tid < 1000)
				{
					this.numericName = "" + "0" + tid;
				}
				else
				{
					this.numericName = "" + tid;
				}
			}
		}

		/// <summary>
		/// Formats THROWING records as one entry: the tag, the method name, the Throwable's message
		/// and its class in brackets, using a placeholder Throwable when the record has none.
		/// Unlike catch records, no stack trace or cause chain is written.
		/// </summary>
		internal sealed class ThrowFormatAdapter:SimpleFormatAdapter
		{
			internal HumanFormatter ownerFormatter8;
			
			internal ThrowFormatAdapter(HumanFormatter formatter):base(formatter)
			{
				this.ownerFormatter8 = formatter;
			}
			
			internal override void  formatRecord()
			{
				this.prefix = newStartOfRecord(true);
				this.buffer.append(throwTag);
				this.buffer.append(this.record.getSourceMethodName());
				this.buffer.append(", ");
				System.Exception t = this.record.getThrown();
				if (t == null)
				{
					t = new java.lang.Throwable("Unknown Throwable");
				}
				appendMessage(t.getMessage());
				this.buffer.append(" [");
				this.buffer.append(t.getClass().getName());
				this.buffer.append("]");
				this.buffer.append(HumanFormatter.GetLineSeparator());
			}
		}
	}
}
