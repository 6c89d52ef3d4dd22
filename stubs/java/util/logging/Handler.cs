// Stand-in for the Java class library (java.util.logging.Handler): members as the converted code calls them.
namespace java.util.logging
{
	public abstract class Handler : java.lang.Object
	{
		private volatile Formatter formatter;
		private volatile Level level = Level.ALL;

		protected Handler() { }

		public abstract void publish(LogRecord record);
		public abstract void flush();
		public abstract void close();

		public virtual void setFormatter(Formatter newFormatter) { formatter = newFormatter ?? throw new java.lang.NullPointerException(); }
		public virtual Formatter getFormatter() => formatter;
		public virtual void setLevel(Level newLevel) { level = newLevel ?? throw new java.lang.NullPointerException(); }
		public virtual Level getLevel() => level;

		public virtual bool isLoggable(LogRecord record)
		{
			if (record == null) return false;
			int v = level.intValue();
			return record.getLevel().intValue() >= v && v != Level.OFF.intValue();
		}

		// The failure is written to standard error, as the default error manager does.
		protected internal virtual void reportError(string msg, System.Exception ex, int code)
		{
			System.Console.Error.WriteLine("java.util.logging.ErrorManager: " + code + (msg != null ? ": " + msg : ""));
			if (ex != null) System.Console.Error.WriteLine(ex);
		}
	}
}
