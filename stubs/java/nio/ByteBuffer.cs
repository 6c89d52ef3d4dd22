// Stand-in for the Java class library (java.nio.ByteBuffer): a heap byte buffer with big/little-endian primitive access.
namespace java.nio
{
	public class ByteBuffer : Buffer
	{
		internal readonly byte[] hb;
		internal readonly int offset;
		private readonly bool readOnly;
		private bool bigEndian = true;

		internal ByteBuffer(int mark, int pos, int lim, int cap, byte[] hb, int offset, bool readOnly) : base(mark, pos, lim, cap)
		{
			this.hb = hb;
			this.offset = offset;
			this.readOnly = readOnly;
		}

		public static ByteBuffer allocate(int capacity)
		{
			if (capacity < 0) throw new java.lang.IllegalArgumentException("capacity < 0: (" + capacity + " < 0)");
			return new ByteBuffer(-1, 0, capacity, capacity, new byte[capacity], 0, false);
		}

		public static ByteBuffer wrap(byte[] array) => wrap(array, 0, array.Length);

		public static ByteBuffer wrap(byte[] array, int offset, int length)
		{
			if (offset < 0 || length < 0 || offset > array.Length - length) throw new java.lang.IndexOutOfBoundsException();
			return new ByteBuffer(-1, offset, offset + length, array.Length, array, 0, false);
		}

		/// <summary>
		/// The copy keeps this buffer's byte order; Java's duplicate always starts big-endian.
		/// </summary>
		public virtual ByteBuffer duplicate() => new ByteBuffer(markValue(), position(), limit(), capacity(), hb, offset, readOnly) { bigEndian = bigEndian };

		public override bool isReadOnly() => readOnly;
		public override bool hasArray() => !readOnly;
		public override byte[] array()
		{
			if (readOnly) throw new ReadOnlyBufferException();
			return hb;
		}

		public ByteBuffer order(ByteOrder bo)
		{
			bigEndian = bo == ByteOrder.BIG_ENDIAN;
			return this;
		}

		public override ByteBuffer position(int newPosition) { base.position(newPosition); return this; }
		public override ByteBuffer limit(int newLimit) { base.limit(newLimit); return this; }
		public override ByteBuffer clear() { base.clear(); return this; }
		public override ByteBuffer flip() { base.flip(); return this; }
		public override ByteBuffer rewind() { base.rewind(); return this; }

		private int W(int i)
		{
			if (readOnly) throw new ReadOnlyBufferException();
			return offset + i;
		}

		public virtual byte get() => hb[offset + nextGetIndex()];
		public virtual byte get(int index) => hb[offset + checkIndex(index)];

		public virtual ByteBuffer get(byte[] dst) => get(dst, 0, dst.Length);

		public virtual ByteBuffer get(byte[] dst, int off, int length)
		{
			if (off < 0 || length < 0 || off > dst.Length - length) throw new java.lang.IndexOutOfBoundsException();
			if (length > remaining()) throw new BufferUnderflowException();
			System.Array.Copy(hb, offset + nextGetIndex(length), dst, off, length);
			return this;
		}

		public virtual ByteBuffer put(byte b)
		{
			if (readOnly) throw new ReadOnlyBufferException();
			hb[offset + nextPutIndex()] = b;
			return this;
		}

		public ByteBuffer put(byte[] src) => put(src, 0, src.Length);

		public virtual ByteBuffer put(byte[] src, int off, int length)
		{
			if (off < 0 || length < 0 || off > src.Length - length) throw new java.lang.IndexOutOfBoundsException();
			if (readOnly) throw new ReadOnlyBufferException();
			if (length > remaining()) throw new BufferOverflowException();
			System.Array.Copy(src, off, hb, offset + nextPutIndex(length), length);
			return this;
		}

		public virtual ByteBuffer put(ByteBuffer src)
		{
			if (src == this) throw new java.lang.IllegalArgumentException("The source buffer is this buffer");
			if (readOnly) throw new ReadOnlyBufferException();
			int n = src.remaining();
			if (n > remaining()) throw new BufferOverflowException();
			System.Array.Copy(src.hb, src.offset + src.nextGetIndex(n), hb, offset + nextPutIndex(n), n);
			return this;
		}

		private long Read(int at, int n)
		{
			long v = 0;
			if (bigEndian) for (int i = 0; i < n; i++) v = (v << 8) | hb[at + i];
			else for (int i = n - 1; i >= 0; i--) v = (v << 8) | hb[at + i];
			return v;
		}

		private void Write(int at, int n, long v)
		{
			if (bigEndian) for (int i = n - 1; i >= 0; i--) { hb[at + i] = (byte)v; v >>= 8; }
			else for (int i = 0; i < n; i++) { hb[at + i] = (byte)v; v >>= 8; }
		}

		public virtual char getChar() => (char)Read(offset + nextGetIndex(2), 2);
		public virtual short getShort() => (short)Read(offset + nextGetIndex(2), 2);
		public virtual int getInt() => (int)Read(offset + nextGetIndex(4), 4);
		public virtual int getInt(int index) => (int)Read(offset + checkIndex(index, 4), 4);
		public virtual long getLong() => Read(offset + nextGetIndex(8), 8);
		public virtual float getFloat() => System.BitConverter.Int32BitsToSingle(getInt());
		public virtual double getDouble() => System.BitConverter.Int64BitsToDouble(getLong());

		private ByteBuffer PutRel(int n, long v)
		{
			if (readOnly) throw new ReadOnlyBufferException();
			Write(offset + nextPutIndex(n), n, v);
			return this;
		}

		private ByteBuffer PutAbs(int index, int n, long v)
		{
			Write(W(checkIndex(index, n)), n, v);
			return this;
		}

		public virtual ByteBuffer putChar(char v) => PutRel(2, v);
		public virtual ByteBuffer putShort(short v) => PutRel(2, v);
		public virtual ByteBuffer putInt(int v) => PutRel(4, v);
		public virtual ByteBuffer putInt(int index, int v) => PutAbs(index, 4, v);
		public virtual ByteBuffer putLong(long v) => PutRel(8, v);
		public virtual ByteBuffer putFloat(float v) => PutRel(4, System.BitConverter.SingleToInt32Bits(v));
		public virtual ByteBuffer putDouble(double v) => PutRel(8, System.BitConverter.DoubleToInt64Bits(v));

		public override string toString() => "java.nio.HeapByteBuffer[pos=" + position() + " lim=" + limit() + " cap=" + capacity() + "]";

		public override int hashCode()
		{
			int h = 1;
			for (int i = limit() - 1; i >= position(); i--) h = 31 * h + (sbyte)hb[offset + i];
			return h;
		}

		public override bool equals(object ob)
		{
			if (ob == this) return true;
			if (!(ob is ByteBuffer that) || remaining() != that.remaining()) return false;
			return compareTo(that) == 0;
		}

		public virtual int compareTo(object o)
		{
			var that = (ByteBuffer)o;
			int n = System.Math.Min(remaining(), that.remaining());
			for (int i = 0; i < n; i++)
			{
				int c = ((sbyte)hb[offset + position() + i]).CompareTo((sbyte)that.hb[that.offset + that.position() + i]);
				if (c != 0) return c;
			}
			return remaining() - that.remaining();
		}
	}
}
