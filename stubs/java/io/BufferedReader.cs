// Stand-in for the Java class library (java.io.BufferedReader): members as the converted code calls them.
namespace java.io
{
	public class BufferedReader : Reader
	{
		private readonly Reader @in;
		private readonly char[] buf;
		private int pos, count;
		private bool skipLF;

		public BufferedReader(Reader @in) : this(@in, 8192) { }
		public BufferedReader(Reader @in, int size) : base(@in)
		{
			if (size <= 0) throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			this.@in = @in;
			buf = new char[size];
		}

		private bool Fill()
		{
			if (pos < count) return true;
			int n = @in.read(buf, 0, buf.Length);
			pos = 0;
			count = n < 0 ? 0 : n;
			return n > 0;
		}

		public override int read()
		{
			lock (@lock)
			{
				while (true)
				{
					if (!Fill()) return -1;
					char c = buf[pos++];
					if (skipLF) { skipLF = false; if (c == '\n') continue; }
					return c;
				}
			}
		}

		/// <summary>
		/// Unlike Java's, this read checks no bounds on off and len, and it stops after one refill
		/// of the buffer. Java keeps reading while the source is ready.
		/// </summary>
		public override int read(char[] cbuf, int off, int len)
		{
			if (len == 0) return 0;
			lock (@lock)
			{
				if (skipLF) { if (!Fill()) return -1; if (buf[pos] == '\n') pos++; skipLF = false; }
				if (!Fill()) return -1;
				int k = System.Math.Min(len, count - pos);
				System.Array.Copy(buf, pos, cbuf, off, k);
				pos += k;
				return k;
			}
		}

		public virtual string readLine()
		{
			lock (@lock)
			{
				System.Text.StringBuilder sb = null;
				while (true)
				{
					if (!Fill()) return sb?.ToString();
					if (skipLF) { skipLF = false; if (buf[pos] == '\n') { pos++; continue; } }
					int start = pos;
					while (pos < count && buf[pos] != '\n' && buf[pos] != '\r') pos++;
					(sb ??= new System.Text.StringBuilder()).Append(buf, start, pos - start);
					if (pos < count)
					{
						if (buf[pos++] == '\r') skipLF = true;
						return sb.ToString();
					}
				}
			}
		}

		public override bool ready()
		{
			lock (@lock) return pos < count || @in.ready();
		}

		public override void close() => @in.close();
	}
}
