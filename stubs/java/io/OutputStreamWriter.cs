// Stand-in for the Java class library (java.io.OutputStreamWriter): characters encoded by a Java charset name onto an OutputStream.
namespace java.io
{
	/// <summary>
	/// Encodes each write at once and hands the bytes straight to the stream, where Java's writer
	/// first collects them in a buffer.
	/// </summary>
	public class OutputStreamWriter : Writer
	{
		private readonly OutputStream @out;
		private readonly System.Text.Encoder encoder;
		private readonly string encodingName;

		public OutputStreamWriter(OutputStream @out) : this(@out, new System.Text.UTF8Encoding(false), "UTF8") { }
		public OutputStreamWriter(OutputStream @out, string charsetName) : this(@out, java.nio.charset.Charset.encodingFor(charsetName), charsetName) { }

		private OutputStreamWriter(OutputStream @out, System.Text.Encoding enc, string name) : base(@out)
		{
			this.@out = @out;
			encoder = enc.GetEncoder();
			encodingName = name;
		}

		public override void write(char[] cbuf, int off, int len)
		{
			lock (@lock)
			{
				var bytes = new byte[encoder.GetByteCount(cbuf, off, len, false)];
				int n = encoder.GetBytes(cbuf, off, len, bytes, 0, false);
				@out.write(bytes, 0, n);
			}
		}

		public override void flush()
		{
			lock (@lock)
			{
				var bytes = new byte[16];
				int n = encoder.GetBytes(new char[0], 0, 0, bytes, 0, true);
				if (n > 0) @out.write(bytes, 0, n);
				@out.flush();
			}
		}

		public override void close()
		{
			try { flush(); } finally { @out.close(); }
		}
	}
}
