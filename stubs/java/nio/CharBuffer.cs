// Stand-in for the Java class library (java.nio.CharBuffer): a heap char buffer.
namespace java.nio
{
	public class CharBuffer : Buffer, java.lang.CharSequence.__Interface
	{
		internal readonly char[] hb;
		internal readonly int offset;
		private readonly bool readOnly;

		internal CharBuffer(int mark, int pos, int lim, int cap, char[] hb, int offset, bool readOnly) : base(mark, pos, lim, cap)
		{
			this.hb = hb;
			this.offset = offset;
			this.readOnly = readOnly;
		}

		public static CharBuffer allocate(int capacity)
		{
			if (capacity < 0) throw new java.lang.IllegalArgumentException("capacity < 0: (" + capacity + " < 0)");
			return new CharBuffer(-1, 0, capacity, capacity, new char[capacity], 0, false);
		}

		public override bool isReadOnly() => readOnly;
		public override bool hasArray() => !readOnly;

		public override char[] array()
		{
			if (readOnly) throw new ReadOnlyBufferException();
			return hb;
		}

		public override CharBuffer position(int newPosition) { base.position(newPosition); return this; }
		public override CharBuffer limit(int newLimit) { base.limit(newLimit); return this; }
		public override CharBuffer clear() { base.clear(); return this; }
		public override CharBuffer flip() { base.flip(); return this; }
		public override CharBuffer rewind() { base.rewind(); return this; }

		public virtual char get(int index) => hb[offset + checkIndex(index)];

		public virtual CharBuffer put(CharBuffer src)
		{
			if (src == this) throw new java.lang.IllegalArgumentException();
			if (readOnly) throw new ReadOnlyBufferException();
			int n = src.remaining();
			if (n > remaining()) throw new BufferOverflowException();
			System.Array.Copy(src.hb, src.offset + src.nextGetIndex(n), hb, offset + nextPutIndex(n), n);
			return this;
		}

		public int length() => remaining();
		public char charAt(int index) => get(position() + checkIndex(index));

		public virtual CharBuffer subSequence(int start, int end)
		{
			int pos = position();
			if (start < 0 || end > remaining() || start > end) throw new java.lang.IndexOutOfBoundsException();
			return new CharBuffer(-1, pos + start, pos + end, capacity(), hb, offset, readOnly);
		}

		public override string toString() => new string(hb, offset + position(), remaining());

		public static implicit operator java.lang.CharSequence(CharBuffer b) => java.lang.CharSequence.Cast(b);
	}
}
