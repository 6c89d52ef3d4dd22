/*
 * Keeps a growable ring buffer of objects that works as a FIFO queue, with pop methods that can
 * also take items off the tail end. Items sit in m_array from m_head (oldest) up to m_tail (next
 * free slot). Head equal to tail always means empty, because any enqueue that fills the last free
 * slot doubles the array at once. The class takes no lock of its own; SafeDispatchQueue calls it
 * only from its synchronized methods.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;
namespace com.ibm.disthub2.impl.util
{
	[Implements(new string[] { "com.ibm.disthub2.spi.ExceptionConstants" })]
	public class Queue : java.lang.Object, com.ibm.disthub2.spi.ExceptionConstants
	{
		public string name;
		// toString lists at most dump_limit + 1 items before ending with " ...]"; with the default
		// 4 that is five items.
		public int dump_limit;
		// Name counter shared by all queues; getName increments it before use, so the first
		// generated name is Queue_1.
		private static int ic;
		// A removed item's slot is set to null so the array does not keep holding the reference.
		protected internal volatile object[] m_array;
		protected internal volatile int m_head;
		// Slot the next enqueue writes; the newest item sits just before it, wrapping to the last
		// slot when tail is 0.
		protected internal volatile int m_tail;
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		[LineNumberTable(new byte[] { 20, 232, 49, 103, 167, 105, 238, 75, 100, 99, 117 }), MethodImpl(MethodImplOptions.NoInlining)]
		public Queue(int i)
		{
			this.name = null;
			this.dump_limit = 4;
			this.m_head = 0;
			this.m_tail = 0;
			Thread.MemoryBarrier();
			// A capacity below 1 becomes 3, and one slot is added, so Queue(0) and Queue(3) both
			// start with an array of length 4.
			if (i < 1)
			{
				i = 3;
			}
			this.m_array = new object[i + 1];
			Thread.MemoryBarrier();
		}
		[LineNumberTable(new byte[] { 92, 114, 98, 114, 127, 7, 115, 110 })]
		public object dequeueOrNull()
		{
			// An empty queue yields null instead of an exception; a stored null item also comes
			// back as null, so the two cases look alike.
			if (this.m_head == this.m_tail)
			{
				return null;
			}
			object result = this.m_array[this.m_head];
			this.m_array[this.m_head++] = null;
			Thread.MemoryBarrier();
			if (this.m_head == this.m_array.Length)
			{
				this.m_head = 0;
				Thread.MemoryBarrier();
			}
			return result;
		}
		[LineNumberTable(new byte[]
		{
			56,
			127,
			7,
			115,
			110,
			114,
			102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public object enqueue(object obj)
		{
			this.m_array[this.m_tail++] = obj;
			Thread.MemoryBarrier();
			if (this.m_tail == this.m_array.Length)
			{
				this.m_tail = 0;
				Thread.MemoryBarrier();
			}
			// Tail meeting head here means every slot is filled, so the array doubles at once.
			// Example: length 4, head 1, items in slots 1 to 3, tail 0; enqueue writes slot 0,
			// tail becomes 1 == head, and expand_array runs.
			if (this.m_head == this.m_tail)
			{
				this.expand_array();
			}
			return obj;
		}
		[LineNumberTable(new byte[] { 16, 232, 53, 103, 167, 105, 233, 71, 115 }), MethodImpl(MethodImplOptions.NoInlining)]
		public Queue()
		{
			this.name = null;
			this.dump_limit = 4;
			this.m_head = 0;
			this.m_tail = 0;
			this.m_array = new object[4];
			Thread.MemoryBarrier();
		}
		public bool isEmpty()
		{
			return this.m_head == this.m_tail;
		}
		public void makeEmpty()
		{
			// Drops all items by moving head onto tail; the slots keep their references until
			// overwritten, while makeEmptyAndClean also nulls every slot.
			this.m_head = this.m_tail;
			Thread.MemoryBarrier();
		}
		[LineNumberTable(new byte[] { 80, 114, 118, 114, 127, 7, 115, 110 }), Throws(new string[] { "java.util.NoSuchElementException" }), MethodImpl(MethodImplOptions.NoInlining)]
		public object dequeue()
		{
			if (this.m_head == this.m_tail)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(327978919, null);
				throw new java.util.NoSuchElementException(message);
			}
			object result = this.m_array[this.m_head];
			this.m_array[this.m_head++] = null;
			Thread.MemoryBarrier();
			if (this.m_head == this.m_array.Length)
			{
				this.m_head = 0;
				Thread.MemoryBarrier();
			}
			return result;
		}
		[LineNumberTable(new byte[] { 160, 75, 114, 98, 106, 118, 119, 114, 114 })]
		public object popOrNull()
		{
			// Removes the newest item from the tail instead of the head, so this end behaves as a
			// stack.
			if (this.m_head == this.m_tail)
			{
				return null;
			}
			// Tail at 0 means the newest item is in the last slot, so step back from the array
			// length.
			if (this.m_tail == 0)
			{
				this.m_tail = this.m_array.Length;
				Thread.MemoryBarrier();
			}
			this.m_tail--;
			Thread.MemoryBarrier();
			object result = this.m_array[this.m_tail];
			this.m_array[this.m_tail] = null;
			return result;
		}
		[LineNumberTable(new byte[]
		{
			106,
			114,
			162,
			114,
			127,
			7,
			115,
			110,
			127,
			7,
			115,
			142
		})]
		public object enqueueAndDequeue(object obj)
		{
			// On an empty queue the given object would be dequeued at once, so it comes straight
			// back and the buffer is untouched.
			if (this.m_head == this.m_tail)
			{
				return obj;
			}
			// The head item leaves before obj is stored, so the count stays the same and no
			// expansion check is needed; with a and b queued, passing c returns a and leaves b, c.
			object result = this.m_array[this.m_head];
			this.m_array[this.m_head++] = null;
			Thread.MemoryBarrier();
			if (this.m_head == this.m_array.Length)
			{
				this.m_head = 0;
				Thread.MemoryBarrier();
			}
			this.m_array[this.m_tail++] = obj;
			Thread.MemoryBarrier();
			if (this.m_tail == this.m_array.Length)
			{
				this.m_tail = 0;
				Thread.MemoryBarrier();
			}
			return result;
		}
		[LineNumberTable(new byte[] { 45, 102, 127, 0 }), MethodImpl(MethodImplOptions.NoInlining)]
		public void makeEmptyAndClean()
		{
			this.makeEmpty();
			int i = 0;
			while (true)
			{
				if (i >= this.m_array.Length)
				{
					break;
				}
				this.m_array[i] = null;
				i++;
			}
		}
		[LineNumberTable(new byte[]
		{
			160,
			125,
			106,
			105,
			127,
			9,
			120,
			114,
			110
		}), Modifiers(Modifiers.Private | Modifiers.Final)]
		private void expand_array()
		{
			// Runs only when the buffer is full with head == tail. Slots from head to the old end
			// keep their indices and slots 0 to tail-1 follow them. Example: length 4, head 2,
			// tail 2 gives slots 2,3 kept, 0,1 moved to 4,5, tail 6 in an array of 8.
			int num = this.m_array.Length;
			object[] array = new object[num * 2];
			ByteCodeHelper.arraycopy(this.m_array, this.m_head, array, this.m_head, num - this.m_head);
			ByteCodeHelper.arraycopy(this.m_array, 0, array, num, this.m_tail);
			this.m_tail += num;
			this.m_array = array;
			Thread.MemoryBarrier();
		}
		[LineNumberTable(new byte[]
		{
			27,
			111
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			if (this.name != null)
			{
				return this.name;
			}
			this.name = "Queue_" + (++Queue.ic);
			return this.name;
		}
		[LineNumberTable(100)]
		public int size()
		{
			// For wrapped items, count head to array end plus the part before tail: length 8, head
			// 6, tail 2 gives 8 - 6 + 2 = 4.
			return (this.m_tail < this.m_head) ? (this.m_array.Length - this.m_head + this.m_tail) : (this.m_tail - this.m_head);
		}
		[LineNumberTable(new byte[]
		{
			32,
			105,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public Queue(int i, string str) : this(i)
		{
			this.name = str;
		}
		[LineNumberTable(new byte[]
		{
			68,
			115,
			127,
			7,
			115,
			110,
			114,
			102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public bool enqueueWasEmpty(object obj)
		{
			// The emptiness check comes before the tail moves, so the result describes the queue
			// as it was before this add.
			bool wasEmpty = this.m_head == this.m_tail;
			this.m_array[this.m_tail++] = obj;
			Thread.MemoryBarrier();
			if (this.m_tail == this.m_array.Length)
			{
				this.m_tail = 0;
				Thread.MemoryBarrier();
			}
			if (this.m_head == this.m_tail)
			{
				this.expand_array();
			}
			return wasEmpty;
		}
		[LineNumberTable(new byte[]
		{
			125,
			114,
			118,
			106,
			118,
			119,
			114,
			114
		}), Throws(new string[] { "java.util.NoSuchElementException" }), MethodImpl(MethodImplOptions.NoInlining)]
		public object pop()
		{
			if (this.m_head == this.m_tail)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(327978919, null);
				throw new java.util.NoSuchElementException(message);
			}
			if (this.m_tail == 0)
			{
				this.m_tail = this.m_array.Length;
				Thread.MemoryBarrier();
			}
			this.m_tail--;
			Thread.MemoryBarrier();
			object result = this.m_array[this.m_tail];
			this.m_array[this.m_tail] = null;
			return result;
		}
		[LineNumberTable(new byte[] { 160, 91, 114, 118 }), Throws(new string[] { "java.util.NoSuchElementException" }), MethodImpl(MethodImplOptions.NoInlining)]
		public object peek()
		{
			if (this.m_head == this.m_tail)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(327978919, null);
				throw new java.util.NoSuchElementException(message);
			}
			return this.m_array[this.m_head];
		}
		[LineNumberTable(new byte[]
		{
			160,
			99,
			98,
			105,
			98,
			98,
			127,
			7,
			159,
			27,
			103,
			127,
			12,
			112,
			159,
			26,
			111,
			110,
			127,
			12,
			112,
			159,
			26,
			114,
			125
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Builds "[name size:" and then the items in order: from head to the array end when
			// they wrap (else to tail), then from slot 0 to tail. Two items give "[Queue_1 2: a b
			// ]", and an empty queue gives "[Queue_1 0:]".
			int index = this.m_head;
			int wrapIndex = 0;
			int count = 0;
			int end = (this.m_head > this.m_tail) ? this.m_array.Length : this.m_tail;
			string text = "[" + this.getName() + ' ' + this.size() + ':';
			while (index < end)
			{
				if (count++ > this.dump_limit)
				{
					return text + " ...]";
				}
				object item = this.m_array[index++];
				text = text + " " + ((item != null) ? java.lang.Object.instancehelper_toString(item) : "null");
			}
			// end equals the array length only when head > tail, that is, when the items wrap past
			// slot 0.
			if (end == this.m_array.Length)
			{
				while (wrapIndex < this.m_tail)
				{
					if (count++ > this.dump_limit)
					{
						return text + " ...]";
					}
					object item = this.m_array[wrapIndex++];
					text = text + " " + ((item != null) ? java.lang.Object.instancehelper_toString(item) : "null");
				}
			}
			if (this.m_head != this.m_tail)
			{
				text += " ";
			}
			return text + "]";
		}
		[LineNumberTable(new byte[] { 7, 230, 70 })]
		static Queue()
		{
			Queue.ic = 0;
			Queue.debug = new com.ibm.disthub2.impl.client.DebugObject("Queue");
		}
	}
}
