// Stand-in for the Java class library (java.io.InputStream): members as the converted code calls them.
namespace java.io
{
	public abstract class InputStream : java.lang.Object
	{
		public abstract int read();

		public virtual int read(byte[] b) => read(b, 0, b.Length);

		public virtual int read(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
			if (len == 0) return 0;
			int c = read();
			if (c == -1) return -1;
			b[off] = (byte)c;
			int i = 1;
			try
			{
				for (; i < len; i++)
				{
					c = read();
					if (c == -1) break;
					b[off + i] = (byte)c;
				}
			}
			catch (IOException) { }
			return i;
		}

		public virtual long skip(long n)
		{
			long done = 0;
			byte[] buf = new byte[(int)System.Math.Min(n > 0 ? n : 0, 2048)];
			while (done < n)
			{
				int r = read(buf, 0, (int)System.Math.Min(buf.Length, n - done));
				if (r < 0) break;
				done += r;
			}
			return done;
		}

		public virtual int available() => 0;
		public virtual void close() { }
		public virtual void mark(int readlimit) { }
		public virtual void reset() => throw new IOException("mark/reset not supported");
	}
}
