// Stand-in for the Java class library (java.io.PrintWriter): members as the converted code calls them.
namespace java.io
{
	/// <summary>
	/// Catches each IOException as Java does but keeps no error flag, so Java's checkError has no
	/// counterpart here.
	/// </summary>
	public class PrintWriter : Writer
	{
		protected Writer @out;
		private readonly bool autoFlush;

		public PrintWriter(Writer @out) : this(@out, false) { }
		public PrintWriter(Writer @out, bool autoFlush) : base(@out) { this.@out = @out; this.autoFlush = autoFlush; }
		public PrintWriter(OutputStream @out, bool autoFlush) : this(new OutputStreamWriter(@out), autoFlush) { }

		public override void write(char[] cbuf, int off, int len)
		{
			try { @out.write(cbuf, off, len); } catch (IOException) { }
		}

		public override void write(string s, int off, int len)
		{
			try { @out.write(s, off, len); } catch (IOException) { }
		}

		public override void write(int c)
		{
			try { @out.write(c); } catch (IOException) { }
		}

		public override void write(string s) => write(s, 0, s.Length);

		public override void flush()
		{
			try { @out.flush(); } catch (IOException) { }
		}

		public override void close()
		{
			try { @out.close(); } catch (IOException) { }
		}

		private void Line()
		{
			write(System.Environment.NewLine);
			if (autoFlush) flush();
		}

		private static string Str(object o) => o == null ? "null" : java.lang.Object.instancehelper_toString(o);

		public virtual void print(string s) => write(s ?? "null");
		public virtual void print(object o) => write(Str(o));
		public virtual void println() => Line();
		public virtual void println(string s) { lock (@lock) { print(s); Line(); } }
		public virtual void println(object o) { lock (@lock) { print(o); Line(); } }
	}
}
