using System;
using com.ibm.msg.client.commonservices.provider.log;
using com.ibm.msg.client.commonservices.propertystore;
using java.util.logging;

namespace com.ibm.msg.client.commonservices.j2se.log
{
	/// <summary>
	/// The logger of this common-services implementation, built on a java.util.logging logger.
	/// A message logged by key becomes a record whose message is the key and whose parameter is
	/// the map of inserts; an already translated message becomes a LOG_MSG_NLS record carrying
	/// the text. The log formatter resolves and lays them out; the records go to the log file
	/// named by the outputName property (a directory gets mqjms.log inside it).
	/// </summary>
	public class DefaultLogger : java.lang.Object, CSPLog
	{
		public const string outputNameProperty = "com.ibm.msg.client.commonservices.log.outputName";
		public const string maxBytesProperty = "com.ibm.msg.client.commonservices.log.maxBytes";

		private const string defaultFileName = "mqjms.log";

		private static int maxLogBytes = -1;

		private Logger logger;

		private string outputFileName;

		public DefaultLogger()
		{
		}

		/// <summary>Called from subclasses' static initializers so that this class is initialized first.</summary>
		internal static void btd()
		{
		}

		internal static Logger getLogger(DefaultLogger defaultLogger)
		{
			return defaultLogger.logger;
		}

		/// <summary>The most bytes of a byte[] insert written (-1: no limit).</summary>
		public static int getMaxLogBytes()
		{
			return maxLogBytes;
		}

		/// <summary>Reads the log settings: output name and insert size.</summary>
		protected internal virtual void getTracerOptionsFromProperties()
		{
			PropertyStore.register(outputNameProperty, defaultFileName);
			PropertyStore.register(maxBytesProperty, -1L, java.lang.Long.valueOf(-1L), null);
			outputFileName = PropertyStore.getStringProperty(outputNameProperty);
			maxLogBytes = (int)PropertyStore.getLongProperty(maxBytesProperty);
		}

		public virtual void initialize()
		{
			logger = Logger.getLogger("com.ibm.msg.client.commonservices.log");
			logger.setUseParentHandlers(false);
			logger.setLevel(Level.ALL);
			getTracerOptionsFromProperties();
			if (outputFileName == null || outputFileName.Trim().Length == 0)
			{
				outputFileName = defaultFileName;
			}
			Handler handler;
			if (string.Equals(outputFileName, "stdout", StringComparison.OrdinalIgnoreCase))
			{
				handler = new StreamHandler(java.lang.System.@out, new DefaultFormatter());
			}
			else if (string.Equals(outputFileName, "stderr", StringComparison.OrdinalIgnoreCase))
			{
				handler = new StreamHandler(java.lang.System.err, new DefaultFormatter());
			}
			else
			{
				object path = java.security.AccessController.doPrivileged(new LogFilePathAction(this, new java.io.File(outputFileName), outputFileName));
				try
				{
					handler = new FileHandler((path as string) ?? outputFileName, true);
					handler.setFormatter(new DefaultFormatter());
				}
				catch (java.io.IOException e)
				{
					java.lang.System.err.println("Log file " + outputFileName + " could not be opened: " + e);
					handler = new StreamHandler(java.lang.System.err, new DefaultFormatter());
				}
			}
			handler.setLevel(Level.ALL);
			java.util.HashSet handlers = new java.util.HashSet();
			handlers.add(handler);
			setLogHandlers(handlers);
		}

		/// <summary>Makes the handlers in the set the logger's only handlers.</summary>
		public virtual void setLogHandlers(java.util.Set handlers)
		{
			java.security.AccessController.doPrivileged(new HandlerSetSynchronizer(this, handlers));
		}

		private static string sourceName(object parentClass, string parentClassName)
		{
			if (parentClass == null || parentClass is string)
			{
				return (parentClass as string) ?? parentClassName;
			}
			return com.ibm.msg.client.commonservices.j2se.trace.TraceUtils.objectToString(parentClass, parentClassName);
		}

		public virtual void log(object parentClass, string parentClassName, string methodSignature, string key, java.util.HashMap inserts)
		{
			if (logger == null)
			{
				return;
			}
			LogRecord record = new LogRecord(Level.INFO, key);
			record.setSourceClassName(sourceName(parentClass, parentClassName));
			record.setSourceMethodName(methodSignature);
			record.setParameters(new object[] { inserts });
			logger.log(record);
		}

		public virtual void logNLS(object parentClass, string parentClassName, string methodSignature, string message)
		{
			if (logger == null)
			{
				return;
			}
			LogRecord record = new LogRecord(Level.INFO, "LOG_MSG_NLS");
			record.setSourceClassName(sourceName(parentClass, parentClassName));
			record.setSourceMethodName(methodSignature);
			record.setParameters(new object[] { message });
			logger.log(record);
		}

		public virtual void close()
		{
			if (logger == null)
			{
				return;
			}
			foreach (Handler handler in logger.getHandlers())
			{
				handler.flush();
				handler.close();
			}
		}
	}
}
