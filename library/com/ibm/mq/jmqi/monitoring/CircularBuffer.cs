/*
 * A fixed-size ring buffer that keeps the most recent items and overwrites the oldest once every
 * slot is full. put writes at currentPosition and then advances it with wraparound. Iteration is
 * delegated to CircularBufferIterator, which reads the array and the position through the two
 * static accessors. A null slot means "never written", which is why null items are refused.
 */
using java.lang;
using java.util;
using ikvm.lang;
using System.Collections;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.monitoring
{
	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Ljava/lang/Iterable<TT;>;")]
	[Implements(new string[] { "java.lang.Iterable" })]
	public class CircularBuffer : Object, Iterable, IEnumerable
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/monitoring/CircularBuffer.java";

		// Slots start as null and stay null until put reaches them; the iterator relies on this to
		// find the end of a partly filled buffer.
		[Signature("[TT;")]
		private object[] array;

		// The next slot to write; once the buffer has wrapped, it is also the oldest entry.
		private int currentPosition;

		// Gives CircularBufferIterator read access to the private array.
		[LineNumberTable(32)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static object[] GetArray(CircularBuffer buffer)
		{
			return buffer.array;
		}

		[LineNumberTable(32)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static int GetCurrentPosition(CircularBuffer buffer)
		{
			return buffer.currentPosition;
		}

		[LineNumberTable(new byte[] { 10, 232, 50, 231, 79, 113, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CircularBuffer(int length)
		{
			// put indexes this array directly, so the length must be at least 1 for put to
			// succeed.
			array = new object[length];
			currentPosition = 0;
		}

		[LineNumberTable(new byte[] { 20, 99, 144, 110, 110, 125 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TT;)V")]
		internal virtual void put(object item)
		{
			// Null is refused because a null slot is how the iterator detects unused space.
			if (item == null)
			{
				string text = "Null entries are not supported";
				throw new UnsupportedOperationException(text);
			}
			array[currentPosition] = item;
			currentPosition++;
			int num = currentPosition;
			int num2 = array.Length;
			// Wraps to the start: with length 3 and the write at index 2, the position becomes 3 %
			// 3 = 0.
			currentPosition = num % num2;
		}

		[LineNumberTable(82)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Iterator<TT;>;")]
		public virtual Iterator iterator()
		{
			// Each call creates a new iterator that reads the live array rather than a copy.
			return new CircularBufferIterator(this);
		}

		[HideFromJava]
		IEnumerator IEnumerable.GetEnumerator()
		{
			return new IterableEnumerator(this);
		}
	}
}
