// Stand-in for the Java class library (java.io.ByteArrayOutputStream): members as the converted code calls them.
namespace java.io
{
	/// <summary>
	/// Grows a byte array to hold what is written; unlike Java's synchronized methods, these take
	/// no lock.
	/// </summary>
	public class ByteArrayOutputStream : OutputStream
	{
		protected byte[] buf;
		protected int count;

		public ByteArrayOutputStream() : this(32) { }

		public ByteArrayOutputStream(int size)
		{
			if (size < 0) throw new java.lang.IllegalArgumentException("Negative initial size: " + size);
			buf = new byte[size];
		}

		private void Ensure(int n)
		{
			if (count + n > buf.Length) System.Array.Resize(ref buf, System.Math.Max(buf.Length * 2, count + n));
		}

		public override void write(int b)
		{
			Ensure(1);
			buf[count++] = (byte)b;
		}

		public override void write(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
			Ensure(len);
			System.Array.Copy(b, off, buf, count, len);
			count += len;
		}

		public virtual void writeTo(OutputStream @out) => @out.write(buf, 0, count);
		public virtual void reset() => count = 0;
		public virtual byte[] toByteArray() => System.MemoryExtensions.AsSpan(buf, 0, count).ToArray();
		public virtual int size() => count;
		public override string toString() => System.Text.Encoding.UTF8.GetString(buf, 0, count);
	}
}
