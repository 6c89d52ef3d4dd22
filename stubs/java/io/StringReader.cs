// Stand-in for the Java class library (java.io.StringReader): members as the converted code calls them.
namespace java.io
{
	public class StringReader : Reader
	{
		private readonly string str;
		private int next;

		public StringReader(string s) : base(new object()) { str = s; }

		public override int read(char[] cbuf, int off, int len)
		{
			if (next >= str.Length) return -1;
			int n = System.Math.Min(len, str.Length - next);
			str.CopyTo(next, cbuf, off, n);
			next += n;
			return n;
		}

		public override void close() { }
	}
}
