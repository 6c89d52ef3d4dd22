using System;
using com.ibm.msg.client.commonservices.provider.trace;
using com.ibm.msg.client.commonservices.propertystore;
using java.util.logging;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
	/// <summary>
	/// The tracer of this common-services implementation, built on a java.util.logging logger.
	/// Each trace call at or below the trace level becomes one log record whose message names its
	/// kind (METHOD_ENTRY, METHOD_EXIT, TRACE_DATA or the data description, CATCH_BLOCK, THROWING,
	/// FINALLY_BLOCK), whose source class is the class (with "@id" of the object traced) and whose
	/// parameters are the values traced; the formatters turn them into lines. Records go to the
	/// trace file named by the outputName property (%PID% replaced by the process id), or to the
	/// console for "stdout" and "stderr". First-failure reports go to files of their own.
	/// </summary>
	public class DefaultTracer : java.lang.Object, CSPTrace
	{
		public const string outputNameProperty = "com.ibm.msg.client.commonservices.trace.outputName";
		public const string countProperty = "com.ibm.msg.client.commonservices.trace.count";
		public const string limitProperty = "com.ibm.msg.client.commonservices.trace.limit";
		public const string appendProperty = "com.ibm.msg.client.commonservices.trace.append";
		public const string levelProperty = "com.ibm.msg.client.commonservices.trace.level";
		public const string compressProperty = "com.ibm.msg.client.commonservices.trace.compress";
		public const string maxBytesProperty = "com.ibm.msg.client.commonservices.trace.maxBytes";

		private const string defaultFileName = "mqjms_%PID%.trc";

		/// <summary>The process id written into trace and report file names and headers.</summary>
		public static readonly string PID = Environment.ProcessId.ToString();

		private static int maxTraceBytes = -1;

		private static int ffstCount;

		private Logger logger;

		private Handler traceHandler;

		private string traceHandlerTextFormat;

		private Handler fileHandler;

		private string outputFileName;

		private bool compress;

		private int limit;

		private int count = 1;

		private bool append = true;

		private int traceLevel = 10;

		private bool outputOpened;

		private readonly object ffstLock = new object();

		public DefaultTracer()
		{
		}

		/// <summary>The most bytes of a traced value written (-1: no limit).</summary>
		public static int getMaxTraceBytes()
		{
			return maxTraceBytes;
		}

		// Accessors used by the privileged actions beside this class.

		internal static Logger getLogger(DefaultTracer tracer)
		{
			return tracer.logger;
		}

		internal static Logger getLoggerForHandlers(DefaultTracer tracer)
		{
			return tracer.logger;
		}

		internal static Handler getTraceHandler(DefaultTracer tracer)
		{
			return tracer.traceHandler;
		}

		internal static Handler setTraceHandler(DefaultTracer tracer, Handler handler)
		{
			return tracer.traceHandler = handler;
		}

		internal static string setTraceHandlerTextFormat(DefaultTracer tracer, string format)
		{
			return tracer.traceHandlerTextFormat = format;
		}

		internal static Handler setFileHandler(DefaultTracer tracer, Handler handler)
		{
			return tracer.fileHandler = handler;
		}

		internal static string getOutputFileName(DefaultTracer tracer)
		{
			return tracer.outputFileName;
		}

		internal static string setOutputFileName(DefaultTracer tracer, string fileName)
		{
			return tracer.outputFileName = fileName;
		}

		internal static bool getCompress(DefaultTracer tracer)
		{
			return tracer.compress;
		}

		internal static int getLimit(DefaultTracer tracer)
		{
			return tracer.limit;
		}

		internal static int getCount(DefaultTracer tracer)
		{
			return tracer.count;
		}

		internal static bool getAppend(DefaultTracer tracer)
		{
			return tracer.append;
		}

		/// <summary>A new report file name.</summary>
		internal static string getFfstFileName(DefaultTracer tracer)
		{
			lock (tracer.ffstLock)
			{
				return "JMSCC" + PID + "." + (ffstCount + 1) + ".FDC";
			}
		}

		internal static string getPid(DefaultTracer tracer)
		{
			return PID;
		}

		/// <summary>The report body: the header lines built from the failure.</summary>
		internal static string getFfstBody(DefaultTracer tracer, string message)
		{
			return com.ibm.msg.client.commonservices.trace.Trace.lineSeparator + message;
		}

		/// <summary>The stack of the reporting thread, closing the report body.</summary>
		internal static string getReportingThreadStack(DefaultTracer tracer)
		{
			string separator = com.ibm.msg.client.commonservices.trace.Trace.lineSeparator;
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			text.Append(separator).Append("Stack trace of reporting thread:").Append(separator);
			text.Append(Environment.StackTrace.Replace(Environment.NewLine, separator));
			return text.ToString();
		}

		internal static string getFfstTimestamp()
		{
			return DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy");
		}

		/// <summary>Counts a written report, so the next one gets a new name.</summary>
		internal static void countFfst(DefaultTracer tracer)
		{
			lock (tracer.ffstLock)
			{
				ffstCount++;
			}
		}

		public virtual Logger getLogger()
		{
			return logger;
		}

		/// <summary>Reads the trace settings: output name, file count and size limit, append, level, compression and value size.</summary>
		protected internal virtual void getTracerOptionsFromProperties()
		{
			PropertyStore.register(outputNameProperty, defaultFileName);
			PropertyStore.register(countProperty, 1L, java.lang.Long.valueOf(1L), null);
			PropertyStore.register(limitProperty, 0L, java.lang.Long.valueOf(0L), java.lang.Long.valueOf(2147483647L));
			PropertyStore.register(appendProperty, true);
			PropertyStore.register(levelProperty, 10L, java.lang.Long.valueOf(0L), null);
			PropertyStore.register(compressProperty, false);
			PropertyStore.register(maxBytesProperty, -1L, java.lang.Long.valueOf(-1L), null);
			outputFileName = PropertyStore.getStringProperty(outputNameProperty);
			count = (int)PropertyStore.getLongProperty(countProperty);
			limit = (int)PropertyStore.getLongProperty(limitProperty);
			append = PropertyStore.getBooleanProperty(appendProperty);
			traceLevel = (int)PropertyStore.getLongProperty(levelProperty);
			compress = PropertyStore.getBooleanProperty(compressProperty);
			maxTraceBytes = (int)PropertyStore.getLongProperty(maxBytesProperty);
		}

		public virtual void initialize()
		{
			logger = Logger.getLogger("com.ibm.msg.client.commonservices.trace");
			java.security.AccessController.doPrivileged(new LoggerLevelSetter(this, Level.ALL));
			getTracerOptionsFromProperties();
			if (outputFileName == null || outputFileName.Trim().Length == 0)
			{
				outputFileName = defaultFileName;
			}
			outputFileName = outputFileName.Replace("%PID%", PID);
		}

		/// <summary>
		/// Opens the trace output on the first record, so a process that never traces makes no
		/// trace file.
		/// </summary>
		private void openOutput()
		{
			lock (this)
			{
				if (outputOpened)
				{
					return;
				}
				outputOpened = true;
			}
			Handler handler;
			if (string.Equals(outputFileName, "stdout", StringComparison.OrdinalIgnoreCase))
			{
				handler = new StreamHandler(java.lang.System.@out, new HumanFormatter());
			}
			else if (string.Equals(outputFileName, "stderr", StringComparison.OrdinalIgnoreCase))
			{
				handler = new StreamHandler(java.lang.System.err, new HumanFormatter());
			}
			else
			{
				java.security.AccessController.doPrivileged(new TraceDirectoryInitializer(this, defaultFileName.Replace("%PID%", PID)));
				if (outputFileName == null)
				{
					// The directory could not be used (a report says why): trace to the error stream.
					handler = new StreamHandler(java.lang.System.err, new HumanFormatter());
				}
				else
				{
					object failure = java.security.AccessController.doPrivileged(new TraceFileHandlerCreator(this, PID));
					if (failure != null || fileHandler == null)
					{
						java.lang.System.err.println("Trace file " + outputFileName + " could not be opened: " + failure);
						handler = new StreamHandler(java.lang.System.err, new HumanFormatter());
					}
					else
					{
						handler = fileHandler;
						handler.setFormatter(new HumanFormatter());
					}
				}
			}
			handler.setLevel(Level.ALL);
			setTraceHandler(handler);
		}

		/// <summary>Sends the records to the handler in place of the current one.</summary>
		public virtual void setTraceHandler(Handler handler)
		{
			outputOpened = true;
			java.security.AccessController.doPrivileged(new ReplaceHandlerAction(this, handler));
		}

		public virtual void setTraceHandler(com.ibm.msg.client.commonservices.trace.TraceHandler newHandler)
		{
			outputOpened = true;
			Handler wrapper = new TraceHandlerWrapper(newHandler);
			java.security.AccessController.doPrivileged(new AddTraceHandlerAction(this, wrapper));
			traceHandler = wrapper;
		}

		public virtual void setTraceFormatter(com.ibm.msg.client.commonservices.trace.TraceFormatter newFormatter)
		{
			if (traceHandler != null)
			{
				traceHandler.setFormatter(new TraceFormatterWrapper(newFormatter));
			}
		}

		public virtual void setTraceLevel(int level)
		{
			traceLevel = level;
		}

		public virtual int getTraceLevel()
		{
			return traceLevel;
		}

		public virtual void close()
		{
			if (traceHandler != null)
			{
				traceHandler.flush();
				traceHandler.close();
			}
		}

		private static string sourceName(object parentClass, string parentClassName)
		{
			if (parentClass == null)
			{
				return parentClassName;
			}
			if (parentClass is string)
			{
				return (string)parentClass;
			}
			return TraceUtils.objectToString(parentClass, parentClassName);
		}

		private void publish(int level, Level recordLevel, string message, object parentClass, string parentClassName, string methodSignature, object[] parameters, Exception thrown)
		{
			if (logger == null || level > traceLevel)
			{
				return;
			}
			if (!outputOpened)
			{
				openOutput();
			}
			LogRecord record = new LogRecord(recordLevel, message);
			record.setSourceClassName(sourceName(parentClass, parentClassName));
			record.setSourceMethodName(methodSignature);
			record.setParameters(parameters);
			record.setThrown(thrown);
			logger.log(record);
		}

		public virtual void methodEntry(int level, object parentClass, string parentClassName, string methodSignature, object[] parameters)
		{
			publish(level, Level.FINER, "METHOD_ENTRY", parentClass, parentClassName, methodSignature, parameters, null);
		}

		public virtual void methodExit(int level, object parentClass, string parentClassName, string methodSignature, object returnValue, int exitIndex)
		{
			publish(level, Level.FINER, "METHOD_EXIT", parentClass, parentClassName, methodSignature, (returnValue == null) ? null : new object[] { returnValue }, null);
		}

		public virtual void traceData(int level, object parentClass, string parentClassName, string methodSignature, string uniqueDescription, object data)
		{
			// Warnings and information stand out from plain data in the trace.
			Level recordLevel = (level <= 3) ? Level.WARNING : ((level <= 6) ? Level.INFO : Level.FINE);
			publish(level, recordLevel, uniqueDescription ?? "", parentClass, parentClassName, methodSignature, (data == null) ? null : new object[] { data }, null);
		}

		public virtual void catchBlock(int level, object parentClass, string parentClassName, string methodSignature, Exception thrown, int exitIndex)
		{
			publish(level, Level.FINER, "CATCH_BLOCK", parentClass, parentClassName, methodSignature, null, thrown);
		}

		public virtual void throwing(int level, object parentClass, string parentClassName, string methodSignature, Exception thrown, int exitIndex)
		{
			publish(level, Level.FINER, "THROWING", parentClass, parentClassName, methodSignature, null, thrown);
		}

		public virtual void finallyBlock(int level, object parentClass, string parentClassName, string methodSignature, int exitIndex)
		{
			publish(level, Level.FINER, "FINALLY_BLOCK", parentClass, parentClassName, methodSignature, null, null);
		}

		public virtual string FormatFfst(object sourceClass, string methodSignature, string probeID, java.util.HashMap data, string header)
		{
			return ffst(sourceClass, methodSignature, probeID, data, header);
		}

		public virtual string ffst(object sourceClass, string methodSignature, string probeID, java.util.HashMap data, string header)
		{
			return ffst(sourceClass, methodSignature, probeID, data, header, null);
		}

		/// <summary>
		/// Writes a first-failure report into the directory (by default an FFDC folder beside the
		/// trace file) and returns the report file's path, or "System.err" when it went there.
		/// </summary>
		public virtual string ffst(object sourceClass, string methodSignature, string probeID, java.util.HashMap data, string header, string ffdcDirectory)
		{
			string separator = com.ibm.msg.client.commonservices.trace.Trace.lineSeparator;
			System.Text.StringBuilder message = new System.Text.StringBuilder();
			if (header != null)
			{
				message.Append(header).Append(separator);
			}
			message.Append("Source Class:          ").Append(sourceName(sourceClass, null)).Append(separator);
			message.Append("Source Method:         ").Append(methodSignature).Append(separator);
			message.Append("ProbeID:               ").Append(probeID).Append(separator);
			message.Append("Thread:                ").Append(java.lang.Thread.currentThread().getName()).Append(separator);
			if (data != null)
			{
				message.Append("Data").Append(separator).Append("----").Append(separator);
				java.util.Iterator keys = data.keySet().iterator();
				while (keys.hasNext())
				{
					object key = keys.next();
					object value = data.get(key);
					message.Append("|   ").Append(key).Append(" :-  ");
					message.Append(value == null ? "<null>" : TraceUtils.formatObjectDetailed(value).toString()).Append(separator);
					System.Exception exception = value as System.Exception;
					if (exception != null)
					{
						message.Append(exception.ToString().Replace(Environment.NewLine, separator)).Append(separator);
					}
				}
			}
			if (outputFileName == null && ffdcDirectory == null)
			{
				ffdcDirectory = "FFDC";
			}
			return (string)java.security.AccessController.doPrivileged(new FfstReportWriter(this, ffdcDirectory, message.ToString()));
		}
	}
}
