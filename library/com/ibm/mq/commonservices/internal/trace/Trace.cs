using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.utils;

namespace com.ibm.mq.commonservices.@internal.trace
{
	/// <summary>
	/// Trace of these services. Every entry and exit is kept in a ring of recent records (kind
	/// 0 entry or 1 exit, component id, method id, rc), which a failure report prints as its
	/// history; while isTracing is on, entries, exits and data lines also go to the trace file
	/// and/or the console that RASProperties names. A method id is the position of the
	/// "Class.method" name in Names. Tracing is on when RASProperties enables a destination.
	/// </summary>
	public class Trace : java.lang.Object
	{
		public static bool isTracing;

		private static Trace defaultTrace;

		/// <summary>
		/// 63 records of 4 ints; FFST reads the ring up to index 250 in steps of 4.
		/// </summary>
		private const int HISTORY_SIZE = 252;

		private RASProperties properties;

		private int[] traceHistory;

		private int nextTraceHistory;

		private java.io.PrintWriter traceWriter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal Trace()
		{
			properties = new RASProperties();
			traceHistory = new int[HISTORY_SIZE];
			nextTraceHistory = 0;
			traceWriter = null;
			if (properties.isTracingToFile() && properties.isTracePathnameValid())
			{
				try
				{
					traceWriter = new java.io.PrintWriter(new java.io.OutputStreamWriter(new java.io.FileOutputStream(properties.getTraceFilename(), true), "UTF8"), true);
				}
				catch (java.io.IOException)
				{
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public static Trace getDefault()
		{
			if (defaultTrace == null)
			{
				defaultTrace = new Trace();
				isTracing = defaultTrace.properties.isTracingToFile() || defaultTrace.properties.isTracingToConsole();
			}
			return defaultTrace;
		}

		/// <summary>
		/// Whether tracing of these services is on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool queryWMQTrace()
		{
			getDefault();
			return isTracing;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void entry(int compId, string name)
		{
			record(0, compId, name, 0);
			if (isTracing)
			{
				write(compId, new java.lang.StringBuilder().append("{ ").append(name).toString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void exit(int compId, string name)
		{
			record(1, compId, name, 0);
			if (isTracing)
			{
				write(compId, new java.lang.StringBuilder().append("} ").append(name).toString());
			}
		}

		/// <summary>
		/// A data line; id tells the lines of one method apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void data(int compId, string name, int id, string text)
		{
			if (isTracing)
			{
				write(compId, new java.lang.StringBuilder().append("  ").append(name).append(" (").append(id).append(") ").append(text).toString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void data(int compId, string name, string text)
		{
			if (isTracing)
			{
				write(compId, new java.lang.StringBuilder().append("  ").append(name).append(" ").append(text).toString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void FFST(int compId, string name, int probeId, int rc, string comment)
		{
			FFST(compId, name, probeId, rc, 0, 0, comment, "", "");
		}

		/// <summary>
		/// Writes a failure report with the recent trace history, as RASProperties directs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void FFST(int compId, string name, int probeId, int rc, int insert1, int insert2, string insert3, string insert4, string insert5)
		{
			int[] history;
			int next;
			lock (traceHistory)
			{
				history = (int[])traceHistory.Clone();
				next = nextTraceHistory;
			}
			new global::com.ibm.mq.commonservices.@internal.trace.FFST(this, properties, history, next).writeFFST(this, compId, getMethodId(name), probeId, rc, insert1, insert2, insert3, insert4, insert5);
		}

		/// <summary>
		/// The calling thread's stack, one frame a line.
		/// </summary>
		public virtual string getJavaStack()
		{
			return global::System.Environment.StackTrace;
		}

		private static int getMethodId(string name)
		{
			java.lang.Integer id = (java.lang.Integer)Names.getMethodNames().get(name);
			return id == null ? -1 : id.intValue();
		}

		private void record(int kind, int compId, string name, int rc)
		{
			int methodId = getMethodId(name);
			lock (traceHistory)
			{
				traceHistory[nextTraceHistory] = kind;
				traceHistory[nextTraceHistory + 1] = compId;
				traceHistory[nextTraceHistory + 2] = methodId;
				traceHistory[nextTraceHistory + 3] = rc;
				nextTraceHistory = (nextTraceHistory + 4) % HISTORY_SIZE;
			}
		}

		private void write(int compId, string line)
		{
			string text = new java.lang.StringBuilder().append(new java.util.Date().toString()).append(" ").append(java.lang.Thread.currentThread().getName()).append(" ").append(compId).append(" ").append(line).toString();
			lock (this)
			{
				if (traceWriter != null)
				{
					traceWriter.println(text);
				}
				if (properties.isTracingToConsole())
				{
					java.lang.System.err.println(text);
				}
			}
		}
	}
}
