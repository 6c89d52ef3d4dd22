// Stand-in for the Java class library (java.io.Reader): members as the converted code calls them.
namespace java.io
{
	public abstract class Reader : java.lang.Object
	{
		protected object @lock;

		protected Reader(object @lock) { this.@lock = @lock; }

		public abstract int read(char[] cbuf, int off, int len);
		public abstract void close();

		public virtual int read()
		{
			var c = new char[1];
			return read(c, 0, 1) == -1 ? -1 : c[0];
		}

		public virtual bool ready() => false;
	}
}
