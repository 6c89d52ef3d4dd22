// Stand-in for the Java class library (java.util.logging.StreamHandler): members as the converted code calls them.
namespace java.util.logging
{
	// Writes each formatted record to an output stream: the formatter's head before the first record, its tail on close.
	public class StreamHandler : Handler
	{
		private java.io.OutputStream output;
		private System.Text.Encoding charset = System.Text.Encoding.Default;
		private bool doneHeader;

		public StreamHandler() { setLevel(Level.INFO); setFormatter(new SimpleFormatter()); }

		public StreamHandler(java.io.OutputStream @out, Formatter formatter)
		{
			setLevel(Level.INFO);
			setFormatter(formatter);
			setOutputStream(@out);
		}

		protected internal virtual void setOutputStream(java.io.OutputStream @out)
		{
			if (@out == null) throw new java.lang.NullPointerException();
			lock (this)
			{
				// The old stream gets its tail and a flush but stays open, while Java's
				// setOutputStream also closes it.
				FlushAndClose(false);
				output = @out;
				doneHeader = false;
			}
		}

		private void Write(string s)
		{
			byte[] b = charset.GetBytes(s);
			output.write(b, 0, b.Length);
		}

		public override void publish(LogRecord record)
		{
			lock (this)
			{
				if (output == null || !isLoggable(record)) return;
				string msg;
				try { msg = getFormatter().format(record); }
				catch (System.Exception ex) { reportError(null, ex, 5); return; }
				try
				{
					if (!doneHeader) { Write(getFormatter().getHead(this)); doneHeader = true; }
					Write(msg);
				}
				catch (System.Exception ex) { reportError(null, ex, 1); }
			}
		}

		public override bool isLoggable(LogRecord record) => output != null && record != null && base.isLoggable(record);

		public override void flush()
		{
			lock (this)
			{
				if (output == null) return;
				try { output.flush(); }
				catch (System.Exception ex) { reportError(null, ex, 2); }
			}
		}

		private void FlushAndClose(bool close)
		{
			if (output == null) return;
			try
			{
				if (!doneHeader) { Write(getFormatter().getHead(this)); doneHeader = true; }
				Write(getFormatter().getTail(this));
				output.flush();
				if (close) output.close();
			}
			catch (System.Exception ex) { reportError(null, ex, 3); }
			output = null;
		}

		public override void close() { lock (this) FlushAndClose(true); }
	}
}
