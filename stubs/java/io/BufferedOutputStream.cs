// Stand-in for the Java class library (java.io.BufferedOutputStream): members as the converted code calls them.
namespace java.io
{
	public class BufferedOutputStream : OutputStream
	{
		protected OutputStream @out;
		protected byte[] buf;
		protected int count;

		public BufferedOutputStream(OutputStream @out) : this(@out, 8192) { }
		public BufferedOutputStream(OutputStream @out, int size)
		{
			if (size <= 0) throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			this.@out = @out;
			buf = new byte[size];
		}

		private void FlushBuffer()
		{
			if (count > 0) { @out.write(buf, 0, count); count = 0; }
		}

		public override void write(int b)
		{
			lock (this)
			{
				if (count >= buf.Length) FlushBuffer();
				buf[count++] = (byte)b;
			}
		}

		public override void write(byte[] b, int off, int len)
		{
			lock (this)
			{
				if (len >= buf.Length) { FlushBuffer(); @out.write(b, off, len); return; }
				if (len > buf.Length - count) FlushBuffer();
				System.Array.Copy(b, off, buf, count, len);
				count += len;
			}
		}

		public override void flush()
		{
			lock (this) { FlushBuffer(); @out.flush(); }
		}

		/// <summary>
		/// Unlike Java, a second close flushes and closes the stream again.
		/// </summary>
		public override void close()
		{
			try { flush(); } finally { @out.close(); }
		}
	}
}
