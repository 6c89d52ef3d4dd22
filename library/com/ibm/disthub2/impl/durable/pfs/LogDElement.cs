/*
 * Holds one logged D element both as a byte image and as parsed fields. The layout is a timestamp,
 * a pair count, then one (subscriber id, previous index) pair per subscriber. An element is built
 * either by writing fields into a fresh buffer or by wrapping read bytes and calling unmarshal. It
 * links into a doubly linked list through prev and next.
 */
using java.lang;

namespace com.ibm.disthub2.impl.durable.pfs
{
	public class LogDElement : object, com.ibm.disthub2.impl.gd.DoublyLinkedListElement
	{
		public com.ibm.disthub2.impl.formats.ByteSequence data;

		internal int writePos;

		internal int arrayPos;

		public long t;

		public long[] prevIndex;

		public long[] subId;

		private com.ibm.disthub2.impl.gd.DoublyLinkedListElement prev;

		private com.ibm.disthub2.impl.gd.DoublyLinkedListElement next;

		/// <summary>
		/// Set by StreamReadCache to the element's cache key so eviction can remove it from the
		/// table.
		/// </summary>
		public Long ixl;

		/// <summary>
		/// Writes the 12-byte header (8-byte t, 4-byte count) and sizes the arrays for i pairs.
		/// Exactly i write calls fill it, each adding 16 bytes, so 2 pairs give 44 bytes.
		/// </summary>
		public LogDElement(long l, int i)
		{
			this.data = new com.ibm.disthub2.impl.formats.ByteSequence();
			this.writePos = 0;
			this.data.writeLong(this.writePos, l);
			this.writePos += 8;
			this.data.writeInt(this.writePos, i);
			this.writePos += 4;
			this.t = l;
			this.prevIndex = new long[i];
			this.subId = new long[i];
			this.arrayPos = 0;
		}

		/// <summary>
		/// t and the arrays stay unset until unmarshal is called.
		/// </summary>
		public LogDElement(com.ibm.disthub2.impl.formats.ByteSequence bs)
		{
			this.data = bs;
		}

		public virtual void unmarshal()
		{
			int pos = 0;
			this.t = this.data.readLong(pos);
			pos += 8;
			int count = this.data.readInt(pos);
			pos += 4;
			this.prevIndex = new long[count];
			this.subId = new long[count];
			int index = 0;
			while (true)
			{
				if (index >= count)
				{
					break;
				}
				this.subId[index] = this.data.readLong(pos);
				pos += 8;
				this.prevIndex[index] = this.data.readLong(pos);
				pos += 8;
				index++;
			}
		}

		/// <summary>
		/// Appends one pair to both the bytes and the arrays; a call beyond the count given to the
		/// constructor overruns the arrays.
		/// </summary>
		public virtual void write(long l1, long l2)
		{
			this.data.writeLong(this.writePos, l1);
			this.writePos += 8;
			this.data.writeLong(this.writePos, l2);
			this.writePos += 8;
			this.subId[this.arrayPos] = l1;
			this.prevIndex[this.arrayPos] = l2;
			this.arrayPos++;
		}

		public virtual com.ibm.disthub2.impl.gd.DoublyLinkedListElement getPrev()
		{
			return this.prev;
		}

		public virtual com.ibm.disthub2.impl.gd.DoublyLinkedListElement getNext()
		{
			return this.next;
		}

		public virtual void setPrev(com.ibm.disthub2.impl.gd.DoublyLinkedListElement dlle)
		{
			this.prev = dlle;
		}

		public virtual void setNext(com.ibm.disthub2.impl.gd.DoublyLinkedListElement dlle)
		{
			this.next = dlle;
		}
	}
}
