// Stand-in for the Java class library (java.io.InputStreamReader): bytes of an InputStream decoded by a Java charset name.
namespace java.io
{
	public class InputStreamReader : Reader
	{
		private readonly InputStream @in;
		private readonly System.Text.Decoder decoder;
		private readonly string encodingName;
		private readonly byte[] bytes = new byte[8192];
		private char[] chars = new char[8192 + 8];
		private int pos, count;
		private bool eof;

		public InputStreamReader(InputStream @in) : this(@in, new System.Text.UTF8Encoding(false), "UTF8") { }
		public InputStreamReader(InputStream @in, string charsetName) : this(@in, java.nio.charset.Charset.encodingFor(charsetName), charsetName) { }

		private InputStreamReader(InputStream @in, System.Text.Encoding enc, string name) : base(@in)
		{
			this.@in = @in;
			decoder = enc.GetDecoder();
			encodingName = name;
		}

		/// <summary>
		/// Returns the charset name exactly as the caller passed it; Java returns the charset's
		/// historical name, such as ISO8859_1 for ISO-8859-1.
		/// </summary>
		public virtual string getEncoding() => encodingName;

		private bool Fill()
		{
			while (pos >= count)
			{
				if (eof) return false;
				int n = @in.read(bytes, 0, bytes.Length);
				pos = 0;
				if (n < 0)
				{
					eof = true;
					count = decoder.GetChars(bytes, 0, 0, chars, 0, true);
				}
				else
				{
					int need = decoder.GetCharCount(bytes, 0, n, false);
					if (need > chars.Length) chars = new char[need];
					count = decoder.GetChars(bytes, 0, n, chars, 0, false);
				}
			}
			return true;
		}

		public override int read(char[] cbuf, int off, int len)
		{
			if (len == 0) return 0;
			lock (@lock)
			{
				if (!Fill()) return -1;
				int k = System.Math.Min(len, count - pos);
				System.Array.Copy(chars, pos, cbuf, off, k);
				pos += k;
				return k;
			}
		}

		public override bool ready() => pos < count || @in.available() > 0;
		public override void close() => @in.close();
	}
}
