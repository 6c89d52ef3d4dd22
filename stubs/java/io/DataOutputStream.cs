// Stand-in for the Java class library (java.io.DataOutputStream): big-endian primitives and modified UTF-8 over an OutputStream.
namespace java.io
{
	public class DataOutputStream : OutputStream, DataOutput
	{
		protected OutputStream @out;
		/// <summary>
		/// Java's written count stops at Integer.MAX_VALUE once it reaches it, but this count wraps
		/// negative past int.MaxValue. These writes also take no lock, where Java's are
		/// synchronized.
		/// </summary>
		protected int written;
		private readonly byte[] buf8 = new byte[8];

		public DataOutputStream(OutputStream @out) { this.@out = @out; }

		public override void write(int b) { @out.write(b); written++; }
		public override void write(byte[] b) => write(b, 0, b.Length);
		public override void write(byte[] b, int off, int len) { @out.write(b, off, len); written += len; }
		public override void flush() => @out.flush();
		public override void close() { try { flush(); } finally { @out.close(); } }
		public int size() => written;

		public void writeBoolean(bool v) => write(v ? 1 : 0);
		public void writeByte(int v) => write(v);
		public void writeShort(int v) { buf8[0] = (byte)(v >> 8); buf8[1] = (byte)v; write(buf8, 0, 2); }
		public void writeChar(int v) => writeShort(v);
		public void writeInt(int v) { System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(buf8, v); write(buf8, 0, 4); }
		public void writeLong(long v) { System.Buffers.Binary.BinaryPrimitives.WriteInt64BigEndian(buf8, v); write(buf8, 0, 8); }
		public void writeFloat(float v) => writeInt(System.BitConverter.SingleToInt32Bits(v));
		public void writeDouble(double v) => writeLong(System.BitConverter.DoubleToInt64Bits(v));

		public void writeBytes(string s)
		{
			var b = new byte[s.Length];
			for (int i = 0; i < b.Length; i++) b[i] = (byte)s[i];
			write(b, 0, b.Length);
		}

		public void writeUTF(string s) => write(EncodeModifiedUtf8(s));

		/// <summary>The 2-byte length followed by the modified UTF-8 bytes of s, as DataOutput.writeUTF writes them.</summary>
		internal static byte[] EncodeModifiedUtf8(string s)
		{
			int len = 0;
			foreach (char c in s) len += (c >= 1 && c <= 0x7F) ? 1 : c <= 0x7FF ? 2 : 3;
			if (len > 65535) throw new UTFDataFormatException("encoded string too long: " + len + " bytes");
			var b = new byte[len + 2];
			b[0] = (byte)(len >> 8);
			b[1] = (byte)len;
			int n = 2;
			foreach (char c in s)
			{
				if (c >= 1 && c <= 0x7F) b[n++] = (byte)c;
				else if (c <= 0x7FF) { b[n++] = (byte)(0xC0 | (c >> 6)); b[n++] = (byte)(0x80 | (c & 0x3F)); }
				else { b[n++] = (byte)(0xE0 | (c >> 12)); b[n++] = (byte)(0x80 | ((c >> 6) & 0x3F)); b[n++] = (byte)(0x80 | (c & 0x3F)); }
			}
			return b;
		}
	}
}
