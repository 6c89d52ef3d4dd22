/*
 * Holds V ticks keyed by stamp in a hash table, each also linked on an age queue, and keeps at
 * most maxSize of them by discarding the oldest when a new stamp pushes the count past the limit.
 */
using com.ibm.disthub2.impl.util;
using IKVM.Runtime;
using java.lang;

namespace com.ibm.disthub2.impl.gd
{
	public class KnVTickTable : Object
	{
		/// <summary>
		/// The element before the queue head is the oldest; it is unlinked and removed from the
		/// table by its startstamp.
		/// </summary>
		private void discardV()
		{
			currSize--;
			KnTickRange knTickRange = (KnTickRange)ageq.getPrev();
			DoublyLinkedList.@remove(knTickRange);
			FastHashtable fastHashtable = table;
			object key = new Long(knTickRange.startstamp);
			fastHashtable.remove(key);
		}

		private void usedV(KnTickRange ktr)
		{
		}

		public KnVTickTable(int initialSize)
		{
			maxSize = initialSize;
			currSize = 0;
			ageq = DoublyLinkedList.createEmptyList();
			table = new FastHashtable();
		}

		/// <summary>
		/// Re-adding an existing stamp moves the new entry to the front without changing currSize,
		/// so only a new stamp can trigger discardV.
		/// </summary>
		public virtual void accumV(long aStamp, object aValue)
		{
			ByteCodeHelper.DynamicCast(aValue, typeof(KnVTickTable).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
			Long key = new Long(aStamp);
			KnTickRange knTickRange = KnTickRange.newVTick(aStamp, aValue);
			KnTickRange knTickRange2 = (KnTickRange)table.put(key, knTickRange);
			if (knTickRange2 != null)
			{
				DoublyLinkedList.@remove(knTickRange2);
				DoublyLinkedList.insertAfter(ageq, knTickRange);
			}
			else
			{
				currSize++;
				DoublyLinkedList.insertAfter(ageq, knTickRange);
				if (currSize > maxSize)
				{
					discardV();
				}
			}
		}

		public virtual object lookupV(long aStamp)
		{
			Long key = new Long(aStamp);
			KnTickRange knTickRange = (KnTickRange)table.get(key);
			if (knTickRange != null)
			{
				usedV(knTickRange);
				return ByteCodeHelper.DynamicCast(knTickRange.value, typeof(KnVTickTable).TypeHandle, "com.ibm.disthub2.impl.formats.bridge.Jgram");
			}
			return null;
		}

		/// <summary>
		/// Pointing the head at itself empties the age queue without unlinking each entry.
		/// </summary>
		public virtual void clear()
		{
			table.clear();
			currSize = 0;
			ageq.setPrev(ageq);
			ageq.setNext(ageq);
		}

		internal int maxSize;

		internal int currSize;

		internal DoublyLinkedListElement ageq;

		internal FastHashtable table;
	}
}
