/*
 * Keeps an ordered, gap-free list of RangeObjects that split the stamp space 0 to Int64.MaxValue,
 * with a cursor index that lookups, iteration and edits share. Lookups find the range that holds a
 * stamp, either by scanning outward from the cursor in short lists or by interpolation in long
 * ones. Edits swap in new ranges, trim the neighbours they overlap, and then move the cursor to
 * the edited spot, so iteration with getNext or getPrev continues from there. Markers save a
 * cursor index so it can be restored later.
 */
namespace com.ibm.disthub2.impl.gd
{
	using System;
	using com.ibm.disthub2.impl.util;
	public class ARangeList : java.lang.Object, com.ibm.disthub2.impl.gd.RangeList
	{
		/// <summary>
		/// Holds a saved cursor index; it is only valid while the list keeps the same layout, and
		/// setCursor checks it is within the current count.
		/// </summary>
		internal sealed class Marker:java.lang.Object
		{
			internal int position;
			private ARangeList owner;
	
			public Marker(ARangeList list, int cursorPosition)
			{
				owner = list;
				position = cursorPosition;
			}
		}
	
	
		/// <summary>
		/// Holds the ranges sorted by stamp, each ending one stamp before the next begins.
		/// </summary>
		private BlockVector v;
		private int cursor;
		/// <summary>
		/// Sets the count below which lookups scan, and the gap between search bounds below which
		/// interpolation switches to a scan.
		/// </summary>
		private int linearSearchSize;
	
		public ARangeList()
		{
		}
	
		/// <summary>
		/// Must be called first: it stretches the given range over the whole stamp space, so every
		/// later lookup finds some range.
		/// </summary>
		public virtual void  init(RangeObject ro, int i)
		{
			linearSearchSize = i;
			v = new BlockVector();
			ro.startstamp = 0L;
			ro.endstamp = System.Int64.MaxValue;
			v.addElement(ro);
			cursor = 0;
		}
	
		protected internal int getIndex(long l)
		{
			int low = 0;
			int count = v.m_count;
			if (count < linearSearchSize)
			{
				return linearSearch(l, low, count - 1);
			}
			else
			{
				return interpolationSearch(l, low, count - 1);
			}
		}
	
		/// <summary>
		/// Appends, in order, the ranges from the one holding l1 through the last one starting at
		/// or before l2, and leaves the cursor on the first.
		/// </summary>
		public virtual void  get(long l1, long l2, com.ibm.disthub2.impl.util.FastVector fv)
		{
			int start = getIndex(l1);
			int count = v.m_count;
			for (int index = start; index < count; index++)
			{
				RangeObject range = (RangeObject) v.m_data[index];
				if (range.startstamp > l2)
					break;
				fv.addElement(range);
			}
			cursor = start;
		}
	
		/// <summary>
		/// Tests the cursor's range first, so repeated lookups near the cursor return at once;
		/// otherwise it scans only the side of the cursor where l must lie.
		/// </summary>
		protected internal int linearSearch(long l, int i1, int i2)
		{
			int current = cursor;
			RangeObject range = (RangeObject) v.m_data[current];
			if (l >= range.startstamp && l <= range.endstamp)
			{
				return current;
			}
			else if (l > range.endstamp)
			{
				i1 = current + 1;
			}
			else if (l < range.startstamp)
			{
				i2 = current - 1;
			}
			return linearSearchInternal(l, i1, i2);
		}
	
		/// <summary>
		/// Checks both end ranges first, then probes where l should fall if stamps were spread
		/// evenly; e.g. bounds 1..10 covering stamps 100..199 and l=150 give probe 1+(50*9/99)=5.
		/// </summary>
		protected internal int interpolationSearch(long l, int i1, int i2)
		{
			RangeObject range = (RangeObject) v.m_data[i2];
			if (l >= range.startstamp && l <= range.endstamp)
			{
				return i2;
			}
			range = (RangeObject) v.m_data[i1];
			if (l >= range.startstamp && l <= range.endstamp)
			{
				return i1;
			}
			i1++;
			i2--;
			long lowStamp = ((RangeObject) v.m_data[i1]).startstamp;
			long highStamp = ((RangeObject) v.m_data[i2]).endstamp;
			while (true)
			{
				if (i1 == i2)
				{
					return i1;
				}
				if (i2 - i1 < linearSearchSize)
				{
					return linearSearchInternal(l, i1, i2);
				}
				int probe = i1 + (int) ((l - (double) lowStamp) * (i2 - i1) / (highStamp - lowStamp));
				RangeObject probeRange = (RangeObject) v.m_data[probe];
				if (l >= probeRange.startstamp && l <= probeRange.endstamp)
				{
					return probe;
				}
				else if (l > probeRange.endstamp)
				{
					i1 = probe + 1;
					// Narrows the stamp bounds to the part still unsearched, so the next probe
					// uses those bounds.
					lowStamp = probeRange.endstamp + 1L;
				}
				else if (l < probeRange.startstamp)
				{
					i2 = probe - 1;
					highStamp = probeRange.startstamp - 1L;
				}
			}
		}
	
		/// <summary>
		/// Scans from i2 down to i1 and returns i1-1 when no range in that span holds l.
		/// </summary>
		protected internal int linearSearchInternal(long l, int i1, int i2)
		{
			int index = i2;
			while (index >= i1)
			{
				RangeObject range = (RangeObject) v.m_data[index];
				if (l >= range.startstamp && l <= range.endstamp)
				{
					break;
				}
				index--;
			}
			return index;
		}
	
		public virtual void  setCursor(long l)
		{
			// Stamp 0 is always in the first range, so no search is needed.
			if (l == 0)
			{
				cursor = 0;
			}
			else
			{
				cursor = getIndex(l);
			}
		}
	
		/// <summary>
		/// Reuses the caller's marker when one is passed, so no new object is made.
		/// </summary>
		public virtual System.Object getMark(System.Object obj)
		{
			Marker marker = (Marker) obj;
			if (marker == null)
			{
				marker = new Marker(this, cursor);
			}
			else
			{
				marker.position = cursor;
			}
			return marker;
		}
	
		public virtual void  setCursor(System.Object obj)
		{
			cursor = ((Marker) obj).position;
			Assert.condition(cursor < v.m_count);
		}
	
		/// <summary>
		/// Returns the current range and then advances; at the last range the cursor stays put, so
		/// repeated calls keep returning that range.
		/// </summary>
		public virtual RangeObject getNext()
		{
			int current = cursor;
			cursor = cursor >= v.m_count - 1?cursor:cursor + 1;
			return  (RangeObject) v.m_data[current];
		}
	
		public virtual RangeObject getPrev()
		{
			int current = cursor;
			cursor = cursor <= 0?cursor:cursor - 1;
			return  (RangeObject) v.m_data[current];
		}
	
		public virtual RangeObject getCurr()
		{
			return  (RangeObject) v.m_data[cursor];
		}
	
		public virtual void  get(RangeObject ro, com.ibm.disthub2.impl.util.FastVector fv)
		{
			get(ro.startstamp, ro.endstamp, fv);
		}
	
		/// <summary>
		/// fv must hold contiguous ranges in order; they replace the stamps they cover, and the old
		/// ranges at either edge are trimmed to fit.
		/// </summary>
		public virtual void  replace(com.ibm.disthub2.impl.util.FastVector fv)
		{
			int addedTail = 0;
			int count = fv.m_count;
			long startStamp = ((RangeObject) fv.m_data[0]).startstamp;
			long endStamp = ((RangeObject) fv.m_data[count - 1]).endstamp;
			int first = linearSearch(startStamp, 0, v.m_count - 1);
			int last = first;
			RangeObject lastRange;
			while (true)
			{
				lastRange = (RangeObject) v.m_data[last];
				if (endStamp <= lastRange.endstamp && endStamp >= lastRange.startstamp)
				{
					break;
				}
				last++;
			}
			int position, delta;
			// All new ranges fall inside a single old range, which is kept on whichever sides
			// stick out.
			if (first == last)
			{
				RangeObject tail;
				// New stamps lie strictly inside the old range: a copy of it becomes the tail
				// after endStamp and is briefly added to fv so the copy loop below places it.
				if (startStamp > lastRange.startstamp && endStamp < lastRange.endstamp)
				{
					tail = (RangeObject) lastRange.clone();
					tail.startstamp = endStamp + 1;
					fv.addElement(tail);
					count++;
					addedTail = 1;
					lastRange.endstamp = startStamp - 1;
					position = first + 1;
					delta = count;
				}
				else if (startStamp > lastRange.startstamp)
				{
					lastRange.endstamp = startStamp - 1;
					position = first + 1;
					delta = count;
				}
				else if (endStamp < lastRange.endstamp)
				{
					lastRange.startstamp = endStamp + 1;
					position = first;
					delta = count;
				}
				else
				{
					// Exact match: the one old slot is reused, so only count-1 slots are added.
					position = first;
					delta = count - 1;
				}
			}
			else
			{
				// Spanning case: e.g. old [0-9][10-19][20-29] and new [5-24] give delta 1-3=-2,
				// then keeping head [0-4] and tail [25-29] brings it to 0, and slot 1 gets the new
				// range.
				delta = count - (last - first + 1);
				position = first;
				RangeObject firstRange = (RangeObject) v.m_data[first];
				if (startStamp > firstRange.startstamp)
				{
					firstRange.endstamp = startStamp - 1;
					position++;
					delta++;
				}
				if (endStamp < lastRange.endstamp)
				{
					lastRange.startstamp = endStamp + 1;
					delta++;
				}
			}
			if (delta > 0)
			{
				v.insertNullElementsAt(position, delta);
			}
			else if (delta < 0)
			{
				delta = - delta;
				v.removeElementsAt(position, delta);
			}
			for (int index = 0; index < fv.m_count; index++)
			{
				v.m_data[index + position] = fv.m_data[index];
			}
			// Removes the temporary tail copy so the caller's fv holds only what it passed in.
			if (addedTail != 0)
				fv.removeElementAt(fv.m_count - 1);
			cursor = position;
		}
	
		/// <summary>
		/// ro must start at stamp 0; it takes the place of every range up to the one holding its
		/// endstamp.
		/// </summary>
		public virtual void  replacePrefix(RangeObject ro)
		{
			long endStamp = ro.endstamp;
			int index = 0;
			RangeObject range;
			while (true)
			{
				range = (RangeObject) v.m_data[index];
				if (endStamp <= range.endstamp && endStamp >= range.startstamp)
				{
					break;
				}
				index++;
			}
			// That range outlasts ro, so it is trimmed and kept; the slots before it are shrunk or
			// grown so that exactly one slot at index 0 is left for ro.
			if (endStamp < range.endstamp)
			{
				range.startstamp = endStamp + 1;
				if (index == 0)
				{
					v.insertNullElementsAt(0, 1);
				}
				else if (index - 1 > 0)
				{
					v.removeElementsAt(0, index - 1);
				}
			}
			else if (index > 0)
			{
				v.removeElementsAt(0, index);
			}
			v.m_data[0] = ro;
			cursor = 0;
		}
	
		/// <summary>
		/// Splits the cursor's range so its copy holds the stamps before l and the original starts
		/// at l; the cursor moves forward to stay on the part that starts at l.
		/// </summary>
		public virtual void  splitStart(long l)
		{
			RangeObject range = (RangeObject) v.m_data[cursor];
			if (range.startstamp == l)
			{
				return ;
			}
			Assert.condition(l > 0);
			if (l > range.endstamp)
			{
				Assert.failure(new System.Text.StringBuilder().Append("stamp").Append(l).Append(" > ro.endstamp").Append(range.endstamp).ToString());
			}
			if (l < range.startstamp)
			{
				Assert.failure(new System.Text.StringBuilder().Append("stamp").Append(l).Append(" < ro.startstamp").Append(range.startstamp).ToString());
			}
			RangeObject ro = (RangeObject) range.clone();
			ro.endstamp = l - 1;
			range.startstamp = l;
			v.insertNullElementsAt(cursor, 1);
			v.m_data[cursor] = ro;
			cursor++;
		}
	
		/// <summary>
		/// Splits the cursor's range so its copy ends at l and the original starts at l+1; the
		/// cursor stays on the copy, the part ending at l.
		/// </summary>
		public virtual void  splitEnd(long l)
		{
			RangeObject range = (RangeObject) v.m_data[cursor];
			if (l == range.endstamp)
			{
				return ;
			}
			Assert.condition(l >= 0);
			if (l > range.endstamp)
			{
				Assert.failure(new System.Text.StringBuilder().Append("stamp").Append(l).Append(" > ro.endstamp").Append(range.endstamp).ToString());
			}
			if (l < range.startstamp)
			{
				Assert.failure(new System.Text.StringBuilder().Append("stamp").Append(l).Append(" < ro.startstamp").Append(range.startstamp).ToString());
			}
			RangeObject ro = (RangeObject) range.clone();
			ro.endstamp = l;
			range.startstamp = l + 1;
			v.insertNullElementsAt(cursor, 1);
			v.m_data[cursor] = ro;
		}
	}
}
