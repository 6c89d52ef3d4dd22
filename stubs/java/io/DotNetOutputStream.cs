// Stand-in for the Java class library: a java.io.OutputStream over a .NET System.IO.Stream (sockets, files, console).
namespace java.io
{
	public class DotNetOutputStream : OutputStream
	{
		internal readonly System.IO.Stream stream;

		protected internal DotNetOutputStream(System.IO.Stream stream) { this.stream = stream; }

		public override void write(int b) => DotNetInputStream.Wrap(() => { stream.WriteByte((byte)b); return 0; });

		public override void write(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
			DotNetInputStream.Wrap(() => { stream.Write(b, off, len); return 0; });
		}

		public override void flush() => DotNetInputStream.Wrap(() => { stream.Flush(); return 0; });
		public override void close() => stream.Dispose();
	}
}
