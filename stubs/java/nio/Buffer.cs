// Stand-in for the Java class library (java.nio.Buffer): position, limit, capacity and mark of the heap buffers.
namespace java.nio
{
	public abstract class Buffer : java.lang.Object
	{
		private int _mark = -1;
		private int _position;
		private int _limit;
		private readonly int _capacity;

		internal Buffer(int mark, int pos, int lim, int cap)
		{
			if (cap < 0) throw new java.lang.IllegalArgumentException("capacity < 0: (" + cap + " < 0)");
			_capacity = cap;
			limit(lim);
			position(pos);
			// This stub keeps a mark that lies beyond the position, while Java's Buffer
			// constructor rejects it with IllegalArgumentException.
			if (mark >= 0) _mark = mark;
		}

		public int capacity() => _capacity;
		public int position() => _position;
		public int limit() => _limit;

		public virtual Buffer position(int newPosition)
		{
			if (newPosition > _limit || newPosition < 0) throw new java.lang.IllegalArgumentException("newPosition > limit: (" + newPosition + " > " + _limit + ")");
			if (_mark > newPosition) _mark = -1;
			_position = newPosition;
			return this;
		}

		public virtual Buffer limit(int newLimit)
		{
			if (newLimit > _capacity || newLimit < 0) throw new java.lang.IllegalArgumentException("newLimit > capacity: (" + newLimit + " > " + _capacity + ")");
			_limit = newLimit;
			if (_position > newLimit) _position = newLimit;
			if (_mark > newLimit) _mark = -1;
			return this;
		}

		public virtual Buffer clear() { _position = 0; _limit = _capacity; _mark = -1; return this; }
		public virtual Buffer flip() { _limit = _position; _position = 0; _mark = -1; return this; }
		public virtual Buffer rewind() { _position = 0; _mark = -1; return this; }
		public int remaining() => System.Math.Max(_limit - _position, 0);
		public abstract bool isReadOnly();
		public abstract bool hasArray();
		public abstract object array();
		public virtual bool isDirect() => false;

		internal int markValue() => _mark;

		internal int nextGetIndex(int n = 1)
		{
			if (_limit - _position < n) throw new BufferUnderflowException();
			int p = _position;
			_position += n;
			return p;
		}

		internal int nextPutIndex(int n = 1)
		{
			if (_limit - _position < n) throw new BufferOverflowException();
			int p = _position;
			_position += n;
			return p;
		}

		internal int checkIndex(int i, int n = 1)
		{
			if (i < 0 || n > _limit - i) throw new java.lang.IndexOutOfBoundsException();
			return i;
		}
	}
}
