// Stand-in for the Java class library (java.io.DataInputStream): big-endian primitives and modified UTF-8 over an InputStream.
namespace java.io
{
	public class DataInputStream : InputStream, DataInput
	{
		protected volatile InputStream @in;
		private readonly byte[] buf8 = new byte[8];

		public DataInputStream(InputStream @in) { this.@in = @in; }

		// one byte read ahead by readLine after a '\r'
		private int pushback = -1;

		public override int read()
		{
			if (pushback < 0) return @in.read();
			int c = pushback;
			pushback = -1;
			return c;
		}

		public override int read(byte[] b) => read(b, 0, b.Length);

		public override int read(byte[] b, int off, int len)
		{
			if (pushback < 0 || len == 0) return @in.read(b, off, len);
			b[off] = (byte)pushback;
			pushback = -1;
			return 1;
		}
		public override long skip(long n)
		{
			if (pushback < 0 || n <= 0) return @in.skip(n);
			pushback = -1;
			return 1 + @in.skip(n - 1);
		}
		public override int available() => @in.available() + (pushback >= 0 ? 1 : 0);
		public override void close() => @in.close();
		public override void mark(int readlimit) => @in.mark(readlimit);
		public override void reset() => @in.reset();

		public void readFully(byte[] b) => readFully(b, 0, b.Length);

		public void readFully(byte[] b, int off, int len)
		{
			if (len < 0) throw new java.lang.IndexOutOfBoundsException();
			int n = 0;
			while (n < len)
			{
				int c = read(b, off + n, len - n);
				if (c < 0) throw new EOFException();
				n += c;
			}
		}

		public int skipBytes(int n)
		{
			int total = 0;
			int cur;
			while (total < n && (cur = (int)skip(n - total)) > 0) total += cur;
			return total;
		}

		private int Next()
		{
			int c = read();
			if (c < 0) throw new EOFException();
			return c;
		}

		public bool readBoolean() => Next() != 0;
		public byte readByte() => (byte)Next();
		public int readUnsignedByte() => Next();
		public short readShort() => (short)readUnsignedShort();
		public int readUnsignedShort() { readFully(buf8, 0, 2); return (buf8[0] << 8) | buf8[1]; }
		public char readChar() => (char)readUnsignedShort();
		public int readInt() { readFully(buf8, 0, 4); return System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(buf8); }
		public long readLong() { readFully(buf8, 0, 8); return System.Buffers.Binary.BinaryPrimitives.ReadInt64BigEndian(buf8); }
		public float readFloat() => System.BitConverter.Int32BitsToSingle(readInt());
		public double readDouble() => System.BitConverter.Int64BitsToDouble(readLong());

		public string readUTF() => readUTF(this);

		public static string readUTF(DataInput @in)
		{
			int len = @in.readUnsignedShort();
			byte[] b = new byte[len];
			@in.readFully(b, 0, len);
			return DecodeModifiedUtf8(b, 0, len);
		}

		internal static string DecodeModifiedUtf8(byte[] b, int off, int len)
		{
			var chars = new char[len];
			int n = 0, i = off, end = off + len;
			while (i < end)
			{
				int c = b[i];
				if (c < 0x80) { chars[n++] = (char)c; i++; }
				else if ((c & 0xE0) == 0xC0)
				{
					if (i + 1 >= end || (b[i + 1] & 0xC0) != 0x80) throw new UTFDataFormatException("malformed input around byte " + (i - off));
					chars[n++] = (char)(((c & 0x1F) << 6) | (b[i + 1] & 0x3F));
					i += 2;
				}
				else if ((c & 0xF0) == 0xE0)
				{
					if (i + 2 >= end || (b[i + 1] & 0xC0) != 0x80 || (b[i + 2] & 0xC0) != 0x80) throw new UTFDataFormatException("malformed input around byte " + (i - off));
					chars[n++] = (char)(((c & 0x0F) << 12) | ((b[i + 1] & 0x3F) << 6) | (b[i + 2] & 0x3F));
					i += 3;
				}
				else throw new UTFDataFormatException("malformed input around byte " + (i - off));
			}
			return new string(chars, 0, n);
		}
	}
}
