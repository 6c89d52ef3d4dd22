// Stand-in for the Java class library: a java.io.InputStream over a .NET System.IO.Stream (sockets, files, console).
namespace java.io
{
	public class DotNetInputStream : InputStream
	{
		internal readonly System.IO.Stream stream;
		private readonly byte[] one = new byte[1];

		protected internal DotNetInputStream(System.IO.Stream stream) { this.stream = stream; }

		public override int read()
		{
			int n = Wrap(() => stream.Read(one, 0, 1));
			return n <= 0 ? -1 : one[0];
		}

		public override int read(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
			if (len == 0) return 0;
			int n = Wrap(() => stream.Read(b, off, len));
			return n <= 0 ? -1 : n;
		}

		public override int available()
		{
			if (stream is System.Net.Sockets.NetworkStream ns) return Wrap(() => ns.Socket.Available);
			if (stream.CanSeek) return (int)System.Math.Min(int.MaxValue, System.Math.Max(0, stream.Length - stream.Position));
			return 0;
		}

		public override long skip(long n)
		{
			// For a seekable stream the skip stops at the end of the data. Java's FileInputStream
			// may skip past end of file and count those bytes too.
			if (stream.CanSeek && n > 0)
			{
				long k = System.Math.Min(n, stream.Length - stream.Position);
				if (k < 0) k = 0;
				stream.Position += k;
				return k;
			}
			return base.skip(n);
		}

		public override void close() => stream.Dispose();

		internal static T Wrap<T>(System.Func<T> f)
		{
			try { return f(); }
			catch (System.IO.IOException e) when (e.InnerException is System.Net.Sockets.SocketException se && se.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut)
			{ throw new java.net.SocketTimeoutException("Read timed out"); }
			catch (System.IO.IOException e) when (e.InnerException is System.Net.Sockets.SocketException se)
			{ throw new java.net.SocketException(se.Message, se); }
			catch (System.Net.Sockets.SocketException e) { throw new java.net.SocketException(e.Message, e); }
			catch (System.ObjectDisposedException e) { throw new java.net.SocketException("Socket closed", e); }
			catch (System.IO.IOException e) { throw new IOException(e.Message, e); }
		}
	}
}
