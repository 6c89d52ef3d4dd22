// Stand-in for the Java class library (java.util.logging.ConsoleHandler): members as the converted code calls them.
namespace java.util.logging
{
	// A stream handler on the standard error stream, flushed after every record.
	public class ConsoleHandler : StreamHandler
	{
		public ConsoleHandler() : base(new StdErr(), new SimpleFormatter()) { setLevel(Level.INFO); }

		public override void publish(LogRecord record)
		{
			base.publish(record);
			flush();
		}

		public override void close() => flush();

		private sealed class StdErr : java.io.OutputStream
		{
			private readonly System.IO.Stream s = System.Console.OpenStandardError();
			public override void write(int b) => s.WriteByte((byte)b);
			public override void write(byte[] b, int off, int len) => s.Write(b, off, len);
			public override void flush() => s.Flush();
		}
	}
}
