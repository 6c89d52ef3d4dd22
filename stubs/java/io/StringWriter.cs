// Stand-in for the Java class library (java.io.StringWriter): members as the converted code calls them.
namespace java.io
{
	public class StringWriter : Writer
	{
		private readonly System.Text.StringBuilder buf;

		public StringWriter() { buf = new System.Text.StringBuilder(); @lock = buf; }

		public override void write(int c) => buf.Append((char)c);
		public override void write(char[] cbuf, int off, int len) => buf.Append(cbuf, off, len);
		public override void write(string str) => buf.Append(str);
		public override void write(string str, int off, int len) => buf.Append(str, off, len);
		public override void flush() { }
		public override void close() { }
		public override string toString() => buf.ToString();
	}
}
