// Stand-in for the Java class library (java.util.logging.ConsoleHandler): members as the converted code calls them.
namespace java.util.logging
{
	// A stream handler on System.err, flushed after every record.
	public class ConsoleHandler : StreamHandler
	{
		public ConsoleHandler() : base(java.lang.System.err, new SimpleFormatter()) { setLevel(Level.INFO); }

		public override void publish(LogRecord record)
		{
			base.publish(record);
			flush();
		}

		public override void close() => flush();
	}
}
