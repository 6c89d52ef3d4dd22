// Stand-in for the Java class library (java.util.zip.Deflater): members as the converted code calls them.
using System.IO;
using System.IO.Compression;

namespace java.util.zip
{
	// ZLIB (or raw, with nowrap) compression: input given by setInput is compressed as it comes; after finish()
	// the stream is completed and deflate() hands the compressed bytes out.
	public class Deflater : java.lang.Object
	{
		public const int DEFAULT_COMPRESSION = -1;

		private readonly bool nowrap;
		private int level;
		private MemoryStream output;
		private Stream compressor;
		private byte[] input = System.Array.Empty<byte>();
		private int inOff, inLen, outPos;
		private bool finishRequested, finishedWriting;
		private long bytesRead, bytesWritten;

		public Deflater(int level) : this(level, false) { }

		public Deflater(int level, bool nowrap)
		{
			if ((level < 0 || level > 9) && level != DEFAULT_COMPRESSION) throw new java.lang.IllegalArgumentException("invalid compression level");
			this.level = level;
			this.nowrap = nowrap;
			reset();
		}

		/// <summary>
		/// Java levels 1 to 9 map onto only three .NET levels (1 to 3 fastest, 4 to 6 and the
		/// default optimal, 7 to 9 smallest), so some levels give the same output here, unlike
		/// Java.
		/// </summary>
		private static CompressionLevel Level(int level) =>
			level == 0 ? CompressionLevel.NoCompression : level < 0 ? CompressionLevel.Optimal
			: level <= 3 ? CompressionLevel.Fastest : level <= 6 ? CompressionLevel.Optimal : CompressionLevel.SmallestSize;

		public virtual void setInput(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off > b.Length - len) throw new java.lang.ArrayIndexOutOfBoundsException();
			input = b;
			inOff = off;
			inLen = len;
		}

		public virtual void finish() { finishRequested = true; }

		public virtual int deflate(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off > b.Length - len) throw new java.lang.ArrayIndexOutOfBoundsException();
			if (compressor == null) compressor = nowrap ? new DeflateStream(output, Level(level), true) : new ZLibStream(output, Level(level), true);
			if (inLen > 0)
			{
				compressor.Write(input, inOff, inLen);
				bytesRead += inLen;
				inOff += inLen;
				inLen = 0;
			}
			if (finishRequested && !finishedWriting)
			{
				compressor.Dispose();
				finishedWriting = true;
			}
			int n = (int)System.Math.Min(len, output.Length - outPos);
			System.Array.Copy(output.GetBuffer(), outPos, b, off, n);
			outPos += n;
			bytesWritten += n;
			return n;
		}

		public virtual void reset()
		{
			compressor?.Dispose();
			compressor = null;
			output = new MemoryStream();
			inLen = inOff = outPos = 0;
			finishRequested = finishedWriting = false;
			bytesRead = bytesWritten = 0;
		}
	}
}
