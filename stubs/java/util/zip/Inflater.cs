// Stand-in for the Java class library (java.util.zip.Inflater): members as the converted code calls them.
using System.IO;
using System.IO.Compression;

namespace java.util.zip
{
	// ZLIB (or raw, with nowrap) decompression of the input given by setInput; the input is expected to hold the
	// whole compressed stream, which is decoded at the first inflate() and handed out until finished().
	public class Inflater : java.lang.Object
	{
		private readonly bool nowrap;
		private MemoryStream pending = new MemoryStream();
		private byte[] output;
		private int outPos;
		private long bytesRead, bytesWritten;

		public Inflater() : this(false) { }
		public Inflater(bool nowrap) { this.nowrap = nowrap; }

		public virtual void setInput(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off > b.Length - len) throw new java.lang.ArrayIndexOutOfBoundsException();
			pending.Write(b, off, len);
		}

		public virtual bool finished() => output != null && outPos == output.Length;

		private void Decode()
		{
			byte[] data = pending.ToArray();
			if (!nowrap && (data.Length < 2 || (data[0] & 0x0f) != 8 || ((data[0] << 8) | data[1]) % 31 != 0))
				throw new DataFormatException("incorrect header check");
			try
			{
				using var src = new MemoryStream(data);
				using Stream z = nowrap ? new DeflateStream(src, CompressionMode.Decompress) : new ZLibStream(src, CompressionMode.Decompress);
				var dst = new MemoryStream();
				z.CopyTo(dst);
				output = dst.ToArray();
			}
			catch (InvalidDataException e) { throw new DataFormatException(e.Message); }
			bytesRead += data.Length;
			pending = new MemoryStream();
			outPos = 0;
		}

		public virtual int inflate(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off > b.Length - len) throw new java.lang.ArrayIndexOutOfBoundsException();
			if (output == null)
			{
				if (pending.Length == 0) return 0;
				Decode();
			}
			int n = System.Math.Min(len, output.Length - outPos);
			System.Array.Copy(output, outPos, b, off, n);
			outPos += n;
			bytesWritten += n;
			return n;
		}

		public virtual void reset()
		{
			pending = new MemoryStream();
			output = null;
			outPos = 0;
			bytesRead = bytesWritten = 0;
		}
	}
}
