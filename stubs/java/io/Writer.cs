// Stand-in for the Java class library (java.io.Writer): members as the converted code calls them.
namespace java.io
{
	/// <summary>
	/// The default single-char and string writes take no lock, unlike Java's, which hold the lock
	/// object around them.
	/// </summary>
	public abstract class Writer : java.lang.Object
	{
		protected object @lock;

		protected Writer() { @lock = this; }
		protected Writer(object @lock) { this.@lock = @lock; }

		public abstract void write(char[] cbuf, int off, int len);
		public abstract void flush();
		public abstract void close();

		public virtual void write(int c) => write(new[] { (char)c }, 0, 1);
		public virtual void write(string str) => write(str, 0, str.Length);
		public virtual void write(string str, int off, int len) => write(str.ToCharArray(off, len), 0, len);

		public virtual Writer append(char c)
		{
			write(c);
			return this;
		}

		public virtual Writer append(java.lang.CharSequence csq)
		{
			write(csq.ToObject() == null ? "null" : java.lang.Object.instancehelper_toString(csq.ToObject()));
			return this;
		}
	}
}
