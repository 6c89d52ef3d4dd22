// Stand-in for the Java class library (java.io.OutputStream): members as the converted code calls them.
namespace java.io
{
	public abstract class OutputStream : java.lang.Object
	{
		public abstract void write(int b);

		public virtual void write(byte[] b) => write(b, 0, b.Length);

		public virtual void write(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
			for (int i = 0; i < len; i++) write(b[off + i]);
		}

		public virtual void flush() { }
		public virtual void close() { }
	}
}
