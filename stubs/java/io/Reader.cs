// Stand-in for the Java class library (java.io.Reader): members as the converted code calls them.
namespace java.io
{
	public abstract class Reader : java.lang.Object, Closeable
	{
		protected object @lock;

		protected Reader() { @lock = this; }
		protected Reader(object @lock) { this.@lock = @lock; }

		public abstract int read(char[] cbuf, int off, int len);
		public abstract void close();

		public virtual int read()
		{
			var c = new char[1];
			return read(c, 0, 1) == -1 ? -1 : c[0];
		}

		public virtual int read(char[] cbuf) => read(cbuf, 0, cbuf.Length);

		public virtual long skip(long n)
		{
			var buf = new char[(int)System.Math.Min(System.Math.Max(n, 0), 8192)];
			long done = 0;
			while (done < n)
			{
				int r = read(buf, 0, (int)System.Math.Min(buf.Length, n - done));
				if (r == -1) break;
				done += r;
			}
			return done;
		}

		public virtual bool ready() => false;
	}
}
