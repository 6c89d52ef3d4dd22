using System;
using com.ibm.disthub2.impl.gd;

namespace com.ibm.disthub2.impl.durable.pfs
{
	/// <summary>
	/// A bounded buffer of tick ranges filled by FilteredReadStream.blockRead, which pushes from
	/// the newest tick backwards. The reader then takes them back from the last pushed, so they
	/// come out oldest first: resetCursor, then peek and nextElement while hasMoreElements.
	/// </summary>
	public class KnTickBuffer : java.lang.Object
	{
		private readonly KnTickRange[] ticks;
		private int size;
		private int cursor;

		public KnTickBuffer(int capacity)
		{
			this.ticks = new KnTickRange[capacity < 1 ? 1 : capacity];
			this.size = 0;
			this.cursor = -1;
		}

		/// <summary>
		/// Adds a range; when the buffer is full the range is refused and returned, otherwise
		/// null.
		/// </summary>
		public virtual object push(KnTickRange ktr)
		{
			if (this.size == this.ticks.Length)
			{
				return ktr;
			}
			this.ticks[this.size++] = ktr;
			return null;
		}

		public virtual int count()
		{
			return this.size;
		}

		public virtual void clear()
		{
			for (int i = 0; i < this.size; i++)
			{
				this.ticks[i] = null;
			}
			this.size = 0;
			this.cursor = -1;
		}

		/// <summary>
		/// Puts the cursor on the last range pushed.
		/// </summary>
		public virtual void resetCursor()
		{
			this.cursor = this.size - 1;
		}

		public virtual bool hasMoreElements()
		{
			return this.cursor >= 0;
		}

		public virtual object peek()
		{
			return this.cursor >= 0 ? this.ticks[this.cursor] : null;
		}

		public virtual object nextElement()
		{
			if (this.cursor < 0)
			{
				throw new java.util.NoSuchElementException();
			}
			return this.ticks[this.cursor--];
		}
	}
}
