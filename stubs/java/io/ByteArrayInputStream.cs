// Stand-in for the Java class library (java.io.ByteArrayInputStream): members as the converted code calls them.
namespace java.io
{
	public class ByteArrayInputStream : InputStream
	{
		protected byte[] buf;
		protected int pos;
		protected int count;
		protected int _mark;

		public ByteArrayInputStream(byte[] buf) : this(buf, 0, buf.Length) { }

		public ByteArrayInputStream(byte[] buf, int offset, int length)
		{
			this.buf = buf;
			pos = offset;
			count = System.Math.Min(offset + length, buf.Length);
			_mark = offset;
		}

		public override int read() => pos < count ? buf[pos++] : -1;

		public override int read(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
			if (pos >= count) return -1;
			int n = System.Math.Min(len, count - pos);
			System.Array.Copy(buf, pos, b, off, n);
			pos += n;
			return n;
		}

		public override long skip(long n)
		{
			long k = System.Math.Max(0, System.Math.Min(n, count - pos));
			pos += (int)k;
			return k;
		}

		public override int available() => count - pos;
		public override void mark(int readlimit) => _mark = pos;
		public override void reset() => pos = _mark;
	}
}
