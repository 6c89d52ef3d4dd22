/*
 * Writes a boxed failure report to a file, to standard error, or to both, depending on the tracing
 * flags in the supplied properties. The constructor opens the writers once. writeFFST stores the
 * ids and inserts in fields, then runs generateHeader, generateStack and generateHistory in that
 * order, and each of these sends every line through write. It then flushes both writers and closes
 * the file writer. The history section replays a caller-owned array of four-int trace records and
 * turns component and method numbers into names through getFullName, which caches the name table
 * of the last component it looked up.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.utils;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.mq.commonservices.@internal.trace
{
	public class FFST : Object
	{
		public const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/trace/FFST.java";

		public const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		/// <summary>
		/// Inner width of the report box. formatString adds a symbol and a separator on each side,
		/// so each header line comes out 80 characters long; the header code passes the literal 76
		/// rather than this constant.
		/// </summary>
		private const int LINE_LENGTH = 76;

		private RASProperties properties;

		private int componentID;

		private int functionID;

		private int probeID;

		private int reasonCode;

		private int insert1;

		private int insert2;

		private string insert3;

		private string insert4;

		private string insert5;

		/// <summary>
		/// Opened in append mode by the constructor. It is null when file tracing is off, the FFDC
		/// path is invalid or opening failed, and write then skips file output.
		/// </summary>
		private OutputStreamWriter fileStreamWriter;

		/// <summary>
		/// Wraps standard error in UTF-8; null when console tracing is off or the encoding is
		/// rejected.
		/// </summary>
		private PrintWriter consoleWriter;

		/// <summary>
		/// The caller's array, held by reference. Each record is four ints: kind (0 prints as an
		/// opening brace, 1 as a closing brace with rc), component id, method id and return code. A
		/// zero component id makes generateHistory skip the record.
		/// </summary>
		private int[] traceHistory;

		/// <summary>
		/// generateHistory starts reading here, runs to index 250, then wraps to zero and stops
		/// just before this index, treating the array as a ring.
		/// </summary>
		private int nextTraceHistory;

		/// <summary>
		/// Component whose names are held in currentNames; starting at -1 forces a load on the
		/// first lookup.
		/// </summary>
		public int currentCompId;

		public string[] currentNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void generateHeader(Trace trace)
		{
			trace.entry(64, "FFST.generateHeader");
			write(trace, this.formatString("-", 76, "+", "-"));
			write(trace, this.formatString(" ", 76, "|", " "));
			write(trace, this.formatString("WebSphere MQ First Failure Sympton Report", 76, "|", " "));
			write(trace, this.formatString("=========================================", 76, "|", " "));
			write(trace, this.formatString(" ", 76, "|", " "));
			// The timestamp is taken when the header is written, not when the failure was
			// detected.
			write(trace, this.formatString("Date/Time       :- " + new Date().toString(), 76, "|", " "));
			write(trace, this.formatString("Host name       :- localhost", 76, "|", " "));
			write(trace, this.formatString("Vendor          :- IBM", 76, "|", " "));
			write(trace, this.formatString(new StringBuilder().append("Probe id        :- ").append(this.probeID).toString(), 76, "|", " "));
			write(trace, this.formatString(new StringBuilder().append("Component id    :- ").append(this.componentID).toString(), 76, "|", " "));
			write(trace, this.formatString(new StringBuilder().append("Function id     :- ").append(this.functionID).toString(), 76, "|", " "));
			write(trace, this.formatString(new StringBuilder().append("Reason code     :- ").append(this.reasonCode).toString(), 76, "|", " "));
			// Numeric inserts print only when non-zero and string inserts only when non-null and
			// non-empty, so a zero insert looks the same as an absent one.
			if (this.insert1 != 0)
			{
				write(trace, this.formatString(new StringBuilder().append("Arith1          :- ").append(this.insert1).toString(), 76, "|", " "));
			}
			if (this.insert2 != 0)
			{
				write(trace, this.formatString(new StringBuilder().append("Arith2          :- ").append(this.insert2).toString(), 76, "|", " "));
			}
			if (this.insert3 != null && !String.instancehelper_equals(this.insert3, ""))
			{
				write(trace, this.formatString(new StringBuilder().append("Comment1        :- ").append(this.insert3).toString(), 76, "|", " "));
			}
			if (this.insert4 != null && !String.instancehelper_equals(this.insert4, ""))
			{
				write(trace, this.formatString(new StringBuilder().append("Comment2        :- ").append(this.insert4).toString(), 76, "|", " "));
			}
			if (this.insert5 != null && !String.instancehelper_equals(this.insert5, ""))
			{
				write(trace, this.formatString(new StringBuilder().append("Comment3        :- ").append(this.insert5).toString(), 76, "|", " "));
			}
			write(trace, this.formatString(" ", 76, "|", " "));
			write(trace, this.formatString("-", 76, "+", "-"));
			trace.exit(64, "FFST.generateHeader");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void generateStack(Trace trace)
		{
			trace.entry(64, "FFST.generateStack");
			write(trace, "");
			write(trace, "Java function stack");
			write(trace, trace.getJavaStack());
			trace.exit(64, "FFST.generateStack");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void generateHistory(Trace trace)
		{
			trace.entry(64, "FFST.generateHistory");
			write(trace, "");
			write(trace, "Java trace history");
			// Depth counter for the dash prefix. An entry raises it before printing and an exit
			// lowers it after, so a matching pair gets equal dashes: an entry then its exit print
			// "--{ name" and "--} name rc=0".
			int num = 1;
			for (int i = this.nextTraceHistory; i < 250; i += 4)
			{
				switch (this.traceHistory[i])
				{
				case 0:
					if (this.traceHistory[i + 1] != 0)
					{
						num++;
						write(trace, this.formatString("-", num, "-") + "{ " + this.getFullName(this.traceHistory[i + 1], this.traceHistory[i + 2]));
					}
					break;
				case 1:
					if (this.traceHistory[i + 1] != 0)
					{
						write(trace, new StringBuilder().append(this.formatString("-", num, "-")).append("} ").append(this.getFullName(this.traceHistory[i + 1], this.traceHistory[i + 2])).append(" rc=").append(this.traceHistory[i + 3]).toString());
						num--;
					}
					break;
				}
			}
			// Second pass over the records before nextTraceHistory, carrying on the same depth
			// count from the first pass.
			for (int j = 0; j < this.nextTraceHistory; j += 4)
			{
				switch (this.traceHistory[j])
				{
				case 0:
					if (this.traceHistory[j + 1] != 0)
					{
						num++;
						write(trace, this.formatString("-", num, "-") + "{ " + this.getFullName(this.traceHistory[j + 1], this.traceHistory[j + 2]));
					}
					break;
				case 1:
					if (this.traceHistory[j + 1] != 0)
					{
						write(trace, new StringBuilder().append(this.formatString("-", num, "-")).append("} ").append(this.getFullName(this.traceHistory[j + 1], this.traceHistory[j + 2])).append(" rc=").append(this.traceHistory[j + 3]).toString());
						num--;
					}
					break;
				}
			}
			trace.exit(64, "FFST.generateHistory");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string formatString(string str, int prefixLen, string symbol, string separator)
		{
			// Example: ("-", 76, "+", "-") pads to 76 dashes and returns "+-", those dashes, then
			// "-+", which is the 80-character border.
			StringBuffer stringBuffer = new StringBuffer(str);
			int num = String.instancehelper_length(str);
			// Text longer than prefixLen keeps only its last prefixLen characters, so long values
			// lose their beginning.
			if (num > prefixLen)
			{
				return symbol + separator + String.instancehelper_substring(str, num - prefixLen) + separator + symbol;
			}
			for (int i = num; i < prefixLen; i++)
			{
				stringBuffer.append(separator);
			}
			return symbol + separator + stringBuffer.toString() + separator + symbol;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void write(Trace trace, string line)
		{
			trace.entry(64, "FFST.write");
			// Both the property flag and the writer are checked on every line. A file IOException
			// is swallowed, so console output still goes ahead.
			if (this.properties.isTracingToFile() && this.fileStreamWriter != null)
			{
				try
				{
                    fileStreamWriter.write(line + Common.LINE_SEPARATOR);
				}
				catch (IOException)
				{
				}
			}
			if (this.properties.isTracingToConsole() && this.consoleWriter != null)
			{
				this.consoleWriter.println(line);
			}
			trace.exit(64, "FFST.write");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string formatString(string str, int length, string format)
		{
			int num = length;
			StringBuffer stringBuffer = new StringBuffer(str);
			int num2 = String.instancehelper_length(str);
			// A length below 1 means "use the text's own length", so the text comes back
			// unchanged. In generateHistory, if exits outnumber entries and num falls to 0 or
			// below, a single dash is printed.
			if (num < 1)
			{
				num = num2;
			}
			if (num2 > num)
			{
				return String.instancehelper_substring(str, num2 - num);
			}
			for (int i = num2; i < num; i++)
			{
				stringBuffer.append(format);
			}
			return stringBuffer.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getFullName(int componentID, int methodID)
		{
			// Reloads only when the component changes, so a run of records from one component
			// reuses the cached array.
			if (this.currentCompId != componentID)
			{
				this.currentNames = CommonServices.getListOfNames(componentID);
				if (this.currentNames == null)
				{
					// Fallback: inverts a name-to-index map into an array indexed by method id.
					HashMap hashMapOfNames = CommonServices.getHashMapOfNames(componentID);
					if (hashMapOfNames != null)
					{
						this.currentNames = new string[hashMapOfNames.size()];
						Set set = hashMapOfNames.keySet();
						Iterator iterator = set.iterator();
						while (iterator.hasNext())
						{
							string text = (string)iterator.next();
							Integer integer = (Integer)hashMapOfNames.@get(text);
							this.currentNames[integer.intValue()] = text;
						}
					}
					else
					{
						// The cache is left untouched here, so the next lookup for this component
						// tries again.
						return "***Unknown class/method name (" + componentID + "/" + methodID + ") ***";
					}
				}
				this.currentCompId = componentID;
			}
			// Out-of-range ids and a null table both give the placeholder text rather than an
			// exception.
			try
			{
				return this.currentNames[methodID];
			}
			catch (global::System.IndexOutOfRangeException)
			{
			}
			catch (global::System.NullReferenceException)
			{
			}
			return "***Unknown class/method name (" + componentID + "/" + methodID + ") ***";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FFST(Trace trace, RASProperties props, int[] traceHistory, int nextTraceHistory)
		{
			this.properties = null;
			this.componentID = 0;
			this.functionID = 0;
			this.probeID = 0;
			this.reasonCode = 0;
			this.insert1 = 0;
			this.insert2 = 0;
			this.insert3 = "";
			this.insert4 = "";
			this.insert5 = "";
			this.fileStreamWriter = null;
			this.consoleWriter = null;
			this.traceHistory = null;
			this.nextTraceHistory = 0;
			this.currentCompId = -1;
			this.currentNames = null;
			trace.entry(64, "FFST.constructor");
			this.properties = props;
			this.traceHistory = traceHistory;
			this.nextTraceHistory = nextTraceHistory;
			// The file is opened for append, so successive reports build up in one file. An open
			// failure prints a stack trace and leaves the writer null.
			if (this.properties.isTracingToFile() && this.properties.isFFDCPathnameValid())
			{
				try
				{
					this.fileStreamWriter = new OutputStreamWriter(new FileOutputStream(this.properties.getFFDCFilename(), true), "UTF8");
				}
				catch (UnsupportedEncodingException ex)
				{
					ex.printStackTrace();
				}
				catch (FileNotFoundException ex2)
				{
					ex2.printStackTrace();
				}
			}
			if (this.properties.isTracingToConsole())
			{
				try
				{
					this.consoleWriter = new PrintWriter(new OutputStreamWriter(java.lang.System.err, "UTF8"));
				}
				catch (UnsupportedEncodingException ex3)
				{
					ex3.printStackTrace();
				}
			}
			trace.exit(64, "FFST.constructor");
		}

		/// <summary>
		/// Synchronized so that two reports can't interleave lines or overwrite the shared fields
		/// mid-report.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void writeFFST(Trace trace, int compID, int funID, int pID, int rc, int ins1, int ins2, string ins3, string ins4, string ins5)
		{
			trace.entry(64, "FFST.writeFFST");
			this.componentID = compID;
			this.functionID = funID;
			this.probeID = pID;
			this.reasonCode = rc;
			this.insert1 = ins1;
			this.insert2 = ins2;
			this.insert3 = ins3;
			this.insert4 = ins4;
			this.insert5 = ins5;
			// With neither writer open the report is skipped, though the fields above have already
			// been updated.
			if (this.fileStreamWriter == null && this.consoleWriter == null)
			{
				trace.exit(64, "FFST.writeFFST");
			}
			else
			{
				this.generateHeader(trace);
				this.generateStack(trace);
				this.generateHistory(trace);
				// The file writer is flushed and closed after the report. The console writer is
				// only flushed, which leaves standard error open.
				if (this.fileStreamWriter != null)
				{
					try
					{
                        fileStreamWriter.flush();
                        fileStreamWriter.close();
					}
					catch (IOException)
					{
					}
				}
				if (this.consoleWriter != null)
				{
					this.consoleWriter.flush();
				}
				trace.exit(64, "FFST.writeFFST");
			}
		}
	}
}
