// Stand-in for the Java class library (java.io.PrintStream): members as the converted code calls them; System.out/err are PrintStreams over the console streams.
namespace java.io
{
	/// <summary>
	/// Swallows each IOException from the stream without setting the error flag that Java's
	/// PrintStream records for checkError, a member this stub does not offer.
	/// </summary>
	public class PrintStream : OutputStream
	{
		protected OutputStream @out;
		private readonly bool autoFlush;
		private readonly System.Text.Encoding encoding;

		public PrintStream(OutputStream @out) : this(@out, false) { }
		public PrintStream(OutputStream @out, bool autoFlush) : this(@out, autoFlush, new System.Text.UTF8Encoding(false)) { }

		/// <summary>For java.lang.System: a PrintStream over a .NET stream (Console.OpenStandardOutput/Error), flushed at each line.</summary>
		public PrintStream(System.IO.Stream stream) : this(new DotNetOutputStream(stream), true, new System.Text.UTF8Encoding(false)) { }

		private PrintStream(OutputStream @out, bool autoFlush, System.Text.Encoding encoding)
		{
			if (@out == null) throw new java.lang.NullPointerException("Null output stream");
			this.@out = @out;
			this.autoFlush = autoFlush;
			this.encoding = encoding;
		}

		public override void write(int b)
		{
			try
			{
				@out.write(b);
				if (b == '\n' && autoFlush) @out.flush();
			}
			catch (IOException) { }
		}

		public override void write(byte[] b, int off, int len)
		{
			try
			{
				@out.write(b, off, len);
				if (autoFlush) @out.flush();
			}
			catch (IOException) { }
		}

		public override void flush()
		{
			try { @out.flush(); } catch (IOException) { }
		}

		public override void close()
		{
			try { @out.close(); } catch (IOException) { }
		}

		private void Text(string s, bool newline)
		{
			lock (this)
			{
				byte[] b = encoding.GetBytes(newline ? s + System.Environment.NewLine : s);
				try
				{
					@out.write(b, 0, b.Length);
					if (autoFlush && (newline || s.IndexOf('\n') >= 0)) @out.flush();
				}
				catch (IOException) { }
			}
		}

		private static string Str(object o) => o == null ? "null" : java.lang.Object.instancehelper_toString(o);

		public virtual PrintStream append(java.lang.CharSequence csq)
		{
			print(csq.ToObject() == null ? "null" : java.lang.Object.instancehelper_toString(csq.ToObject()));
			return this;
		}

		public virtual void print(string s) => Text(s ?? "null", false);
		public virtual void println() => Text("", true);
		public virtual void println(string s) => Text(s ?? "null", true);
		public virtual void println(object o) => Text(Str(o), true);
	}
}
