// Stand-in for the Java class library (java.io.BufferedInputStream): members as the converted code calls them.
namespace java.io
{
	public class BufferedInputStream : InputStream
	{
		protected volatile InputStream @in;
		protected volatile byte[] buf;
		protected int count, pos;
		protected int markpos = -1, marklimit;

		public BufferedInputStream(InputStream @in) : this(@in, 8192) { }
		public BufferedInputStream(InputStream @in, int size)
		{
			if (size <= 0) throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			this.@in = @in;
			buf = new byte[size];
		}

		private bool Fill()
		{
			if (pos < count) return true;
			if (markpos < 0) { pos = count = 0; }
			else if (count - markpos >= marklimit) { markpos = -1; pos = count = 0; }
			else
			{
				// keep the marked bytes, moving them to the start and growing the buffer if needed
				int keep = count - markpos;
				var nb = buf.Length - keep < 1024 ? new byte[buf.Length * 2] : buf;
				System.Array.Copy(buf, markpos, nb, 0, keep);
				buf = nb;
				markpos = 0;
				pos = count = keep;
			}
			int n = @in.read(buf, count, buf.Length - count);
			if (n > 0) count += n;
			return pos < count;
		}

		public override int read()
		{
			lock (this) return Fill() ? buf[pos++] : -1;
		}

		/// <summary>
		/// Unlike Java's, this read checks no bounds on off and len, and it returns after one
		/// refill. Java keeps reading while the wrapped stream reports bytes available.
		/// </summary>
		public override int read(byte[] b, int off, int len)
		{
			if (len == 0) return 0;
			lock (this)
			{
				if (!Fill()) return -1;
				int k = System.Math.Min(len, count - pos);
				System.Array.Copy(buf, pos, b, off, k);
				pos += k;
				return k;
			}
		}

		public override int available()
		{
			lock (this) return count - pos + @in.available();
		}

		public override void mark(int readlimit)
		{
			lock (this) { marklimit = readlimit; markpos = pos; }
		}

		public override void reset()
		{
			lock (this)
			{
				if (markpos < 0) throw new IOException("Resetting to invalid mark");
				pos = markpos;
			}
		}

		public override void close() => @in.close();
	}
}
