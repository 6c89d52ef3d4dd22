// Stand-in for the Java class library (java.util.logging.LogRecord): members as the converted code calls them.
using System.Threading;

namespace java.util.logging
{
	[System.Serializable]
	public class LogRecord : java.lang.Object, java.io.Serializable.__Interface
	{
		private static long globalSequence;

		private Level level;
		private long sequenceNumber;
		private string sourceClassName, sourceMethodName, message, loggerName, resourceBundleName;
		private int threadID;
		private long millis;
		private System.Exception thrown;
		/// <summary>
		/// Parameters are dropped on serialization, while Java's LogRecord writes each parameter's
		/// string form so a deserialized record keeps them.
		/// </summary>
		[System.NonSerialized] private object[] parameters;
		[System.NonSerialized] private ResourceBundle resourceBundle;

		public LogRecord(Level level, string msg)
		{
			this.level = level ?? throw new java.lang.NullPointerException();
			message = msg;
			sequenceNumber = Interlocked.Increment(ref globalSequence) - 1;
			threadID = System.Environment.CurrentManagedThreadId;
			millis = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		public virtual Level getLevel() => level;
		public virtual string getLoggerName() => loggerName;
		public virtual void setLoggerName(string name) { loggerName = name; }
		public virtual ResourceBundle getResourceBundle() => resourceBundle;
		public virtual void setResourceBundle(ResourceBundle bundle) { resourceBundle = bundle; }
		/// <summary>
		/// The name is stored but never read, as this stub has no getResourceBundleName.
		/// </summary>
		public virtual void setResourceBundleName(string name) { resourceBundleName = name; }
		public virtual long getSequenceNumber() => sequenceNumber;
		public virtual void setSequenceNumber(long seq) { sequenceNumber = seq; }
		public virtual string getSourceClassName() => sourceClassName;
		public virtual void setSourceClassName(string name) { sourceClassName = name; }
		public virtual string getSourceMethodName() => sourceMethodName;
		public virtual void setSourceMethodName(string name) { sourceMethodName = name; }
		public virtual string getMessage() => message;
		public virtual void setMessage(string message) { this.message = message; }
		public virtual object[] getParameters() => parameters;
		public virtual void setParameters(object[] parameters) { this.parameters = parameters; }
		public virtual int getThreadID() => threadID;
		public virtual void setThreadID(int threadID) { this.threadID = threadID; }
		public virtual long getMillis() => millis;
		public virtual void setMillis(long millis) { this.millis = millis; }
		public virtual System.Exception getThrown() => thrown;
		public virtual void setThrown(System.Exception thrown) { this.thrown = thrown; }
	}
}
