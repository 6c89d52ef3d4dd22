/*
 * Walks a CircularBuffer from its oldest entry to its newest. The start point depends on the
 * buffer's state: if the slot at the buffer's write position is filled, the buffer has wrapped and
 * that slot is the oldest. Otherwise the walk starts at 0, or at -1 when nothing has been written.
 * The walk ends when the cursor comes back to the first slot it returned, or when it reaches a
 * null slot.
 */
using ikvm.lang;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.monitoring
{
	[SourceFile("CircularBuffer.java")]
	[Signature("Ljava/lang/Object;Ljava/util/Iterator<TT;>;")]
	[Implements(new string[] { "java.util.Iterator" })]
	[EnclosingMethod("com.ibm.mq.jmqi.monitoring.CircularBuffer", "iterator", "()Ljava.util.Iterator;")]
	[Modifiers(Modifiers.Synchronized)]
	[InnerClass(null, 0)]
	internal sealed class CircularBufferIterator : Object, Iterator
	{
		// The index of the next slot to return, or -1 for an empty buffer.
		internal int cursor;

		// -1 until next first runs; after that it is the first index returned, which marks where a
		// full lap ends.
		internal int startCursor;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal CircularBuffer buffer;

		[LineNumberTable(104)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasNext()
		{
			// For an empty buffer, cursor and startCursor are both -1, so this returns false
			// before the array is indexed with -1. Example: length 3, all slots full, position 1
			// yields 1, 2, 0, then stops when the cursor is back at 1.
			return cursor != startCursor && CircularBuffer.GetArray(buffer)[cursor] != null;
		}

		[LineNumberTable(new byte[] { 70, 239, 29, 135, 121, 113, 98, 143, 103, 162, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CircularBufferIterator(CircularBuffer buffer)
		{
			this.buffer = buffer;
			startCursor = -1;
			// A filled slot at the write position means the buffer has wrapped, so the oldest item
			// is there.
			if (CircularBuffer.GetArray(this.buffer)[CircularBuffer.GetCurrentPosition(this.buffer)] != null)
			{
				cursor = CircularBuffer.GetCurrentPosition(this.buffer);
				return;
			}
			// The buffer hasn't wrapped; an empty slot 0 means nothing was ever written.
			if (CircularBuffer.GetArray(this.buffer)[0] == null)
			{
				cursor = -1;
				return;
			}
			cursor = 0;
		}

		[LineNumberTable(new byte[] { 58, 104, 139, 115, 105, 140, 110, 127, 3 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()TT;")]
		public object next()
		{
			if (!hasNext())
			{
				throw new NoSuchElementException();
			}
			object result = CircularBuffer.GetArray(buffer)[cursor];
			// The first index returned is recorded so that hasNext can tell when the walk has come
			// full circle.
			if (startCursor == -1)
			{
				startCursor = cursor;
			}
			cursor++;
			int num = cursor;
			int num2 = CircularBuffer.GetArray(buffer).Length;
			// Example: length 3, cursor 2 becomes 3 % 3 = 0.
			cursor = num % num2;
			return result;
		}

		[LineNumberTable(121)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void remove()
		{
			// Removal is refused; items only leave the buffer by being overwritten through put.
			throw new UnsupportedOperationException();
		}
	}
}
