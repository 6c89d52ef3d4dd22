/*
 * Tracks what is known about each tick stamp of a stream as typed ranges in a RangeList, where
 * type 1 prints as S, type 0 as Q and type 3 as V. After init the list holds one Q range covering
 * every stamp. Each accum method moves the list cursor to an increment's endstamp, walks over the
 * ranges it overlaps, replaces them with the merged result and widens the increment to the
 * adjacent S runs. Two prefixes are kept: lprefix, at or below which increments are ignored, and
 * fprefix, which rises when a new S range starts no later than fprefix + 1. V ranges also sit on
 * an LRU list, and past maxVs the oldest turns into a discarded Q range that a later doSweep
 * merges away.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using IKVM.Attributes;
using java.lang;

namespace com.ibm.disthub2.impl.gd
{
	[Implements(new string[] {
		"com.ibm.disthub2.spi.ServerLogConstants"
	})]
	public partial class KnStream : Object, ServerLogConstants
	{
		// list stays null until init runs, so init must be called before any other method.
		public KnStream()
		{
			mark = null;
		}

		// Passing int.MaxValue for both limits means numOfVs can never exceed maxVs, so no V is
		// evicted and no sweep happens.
		public virtual void init(int linearSearchSize, FastVector v)
		{
			init(linearSearchSize, v, 2147483647, 2147483647);
		}

		// Marks ki.startstamp to ki.endstamp as S and returns ki widened to the whole contiguous S
		// run that now contains it; ki.changed tells whether any overlapped range was not already
		// S.
		public virtual KnIncrement accumAndExpandSrange(KnIncrement ki, FastVector fv)
		{
			ki.changed = false;
			if (ki.endstamp <= lprefix)
			{
				return ki;
			}
			long endstamp = ki.endstamp;
			// The cursor place is saved in mark so the backward walk can restart here after
			// discoverNextSs has moved the cursor forward.
			list.setCursor(endstamp);
			mark = list.getMark(mark);
			long num = ki.startstamp;
			long num2 = ki.endstamp;
			KnTickRange knTickRange = (KnTickRange)list.getNext();
			num2 = discoverNextSs(num2, knTickRange);
			list.setCursor(mark);
			KnTickRange knTickRange2 = (KnTickRange)list.getPrev();
			// Walks backward over every range reaching down to ki.startstamp; a V range about to
			// be overwritten is taken off the LRU list first, and getPrev returning the same range
			// twice is treated as the start of the list.
			do
			{
				knTickRange = knTickRange2;
				knTickRange2 = (KnTickRange)list.getPrev();
				if (knTickRange.type != 1)
				{
					ki.changed = true;
					if (knTickRange.type == 3)
					{
						if (debugObject.debugIt(128))
						{
							debugObject.debug(-172628506547309L, "accumAndExpandSrange: V being turned into S");
						}
						removedV(knTickRange);
					}
				}
			}
			while (knTickRange2.endstamp >= ki.startstamp && knTickRange != knTickRange2);
			if (knTickRange != knTickRange2 && list.getCurr() != knTickRange2)
			{
				list.getNext();
			}
			num = discoverPrevSs(num, knTickRange);
			if (ki.changed)
			{
				// A run starting at or before fprefix + 1 touches the prefix, so fprefix moves up
				// to the run's end.
				if (num <= fprefix + 1L)
				{
					accumFprefix(num2);
				}
				// The new S range never starts at or below lprefix: with lprefix 10 and startstamp
				// 5 it spans 11 to ki.endstamp.
				long a = lprefix + 1L;
				long startstamp = ki.startstamp;
				long num3 = max(a, startstamp);
				KnTickRange ktr = new KnTickRange(1, num3, ki.endstamp);
				fv.reset();
				fv.addElement(ktr);
				list.replace(fv);
				fv.reset();
			}
			ki.startstamp = num;
			ki.endstamp = num2;
			return ki;
		}

		public void setCursor(long aStamp)
		{
			list.setCursor(aStamp);
		}

		public KnTickRange getNext()
		{
			return (KnTickRange)list.getNext();
		}

		public bool accumLprefix(long newPrefix)
		{
			if (newPrefix <= lprefix)
			{
				return false;
			}
			lprefix = newPrefix;
			accumQprefix(lprefix);
			return true;
		}

		public long getFprefix()
		{
			return fprefix;
		}

		public bool accumFprefixDestructive(long amt)
		{
			accumQprefix(amt);
			return accumFprefix(amt);
		}

		// Records one V tick at ki.valuestamp carrying ki.value, judged by the range found at
		// ki.endstamp: only a Q range there is a change, and if it is already S the value is
		// dropped; ki is returned widened to the neighbouring S runs.
		public virtual KnIncrement accumAndExpandV(KnIncrement ki, FastVector fv)
		{
			ki.changed = false;
			if (ki.endstamp <= lprefix)
			{
				return ki;
			}
			long endstamp = ki.endstamp;
			list.setCursor(endstamp);
			mark = list.getMark(mark);
			long num = ki.startstamp;
			long num2 = ki.endstamp;
			KnTickRange knTickRange = (KnTickRange)list.getNext();
			if (knTickRange.type == 0)
			{
				ki.changed = true;
			}
			else
			{
				if (knTickRange.type == 1)
				{
					if (debugObject.debugIt(128))
					{
						debugObject.debug(-172628506547309L, "V ignored since already turned into S");
					}
					ki.value = null;
				}
			}
			num2 = discoverNextSs(num2, knTickRange);
			list.setCursor(mark);
			knTickRange = (KnTickRange)list.getPrev();
			num = discoverPrevSs(num, knTickRange);
			if (ki.changed)
			{
				// addedV then puts the new range on the LRU list and may evict the oldest V.
				KnTickRange knTickRange2 = new KnTickRange(3, ki.valuestamp, ki.valuestamp);
				knTickRange2.value = ki.value;
				fv.reset();
				fv.addElement(knTickRange2);
				list.replace(fv);
				fv.reset();
				addedV(knTickRange2, fv);
			}
			ki.startstamp = num;
			ki.endstamp = num2;
			return ki;
		}

		// Applies an increment that is S on both sides of ki.valuestamp and Q at valuestamp
		// itself; empty increments and those at or below lprefix return with changed false.
		public virtual KnIncrement accumSQS(KnIncrement ki, FastVector fv)
		{
			fv.reset();
			ki.changed = false;
			if (ki.startstamp == ki.endstamp)
			{
				return ki;
			}
			if (ki.endstamp <= lprefix)
			{
				return ki;
			}
			// When the value tick is already inside lprefix only the part above it is applied, as
			// plain S: lprefix 20 and endstamp 30 give an S range 21 to 30.
			if (ki.valuestamp <= lprefix)
			{
				if (ki.endstamp > lprefix)
				{
					long endstamp = ki.endstamp;
					KnIncrement num = KnIncrement.createSrange(lprefix + 1L, endstamp);
					KnIncrement ki2 = accumAndExpandSrange(num, fv);
					ki.changed = ki2.changed;
				}
				return ki;
			}
			long endstamp2 = ki.endstamp;
			list.setCursor(endstamp2);
			// num2 drops to 0 when the tick at valuestamp is already inside an S range or is
			// exactly a one-tick V range; that tick is then left in place.
			int num2 = 1;
			KnTickRange knTickRange = (KnTickRange)list.getPrev();
			KnTickRange knTickRange2;
			do
			{
				knTickRange2 = knTickRange;
				knTickRange = (KnTickRange)list.getPrev();
				if (knTickRange2.type != 1)
				{
					// A non-S range counts as a change unless it is exactly the single tick at
					// valuestamp.
					if (knTickRange2.endstamp != ki.valuestamp || knTickRange2.startstamp != ki.valuestamp)
					{
						ki.changed = true;
						if (knTickRange2.type == 3)
						{
							if (debugObject.debugIt(128))
							{
								debugObject.debug(-172628506547309L, "accumSQS: V being turned into S");
							}
							removedV(knTickRange2);
						}
					}
					else
					{
						if (knTickRange2.type == 3)
						{
							num2 = 0;
						}
					}
				}
				else
				{
					if (knTickRange2.endstamp >= ki.valuestamp && knTickRange2.startstamp <= ki.valuestamp)
					{
						num2 = 0;
					}
				}
			}
			while (knTickRange.endstamp >= ki.startstamp && knTickRange2 != knTickRange);
			if (ki.changed)
			{
				long a = lprefix + 1L;
				long startstamp = ki.startstamp;
				long num3 = max(a, startstamp);
				KnTickRange ktr;
				// Builds the replacement left to right: start 5, value 8, end 12 with lprefix 0
				// gives S 5..7, Q 8..8, S 9..12.
				if (num2 != 0)
				{
					if (num3 < ki.valuestamp)
					{
						ktr = new KnTickRange(1, num3, ki.valuestamp - 1L);
						fv.addElement(ktr);
						if (num3 <= fprefix + 1L)
						{
							accumFprefix(ki.valuestamp - 1L);
						}
					}
					ktr = new KnTickRange(0, ki.valuestamp, ki.valuestamp);
					fv.addElement(ktr);
					if (ki.endstamp > ki.valuestamp)
					{
						ktr = new KnTickRange(1, ki.valuestamp + 1L, ki.endstamp);
						fv.addElement(ktr);
						// The upper S part joins fprefix only when valuestamp itself is at or
						// below fprefix.
						if (ki.valuestamp <= fprefix)
						{
							accumFprefix(ki.endstamp);
						}
					}
					list.replace(fv);
					fv.reset();
				}
				else
				{
					// The existing range at valuestamp is kept, so each S part is written by its
					// own replace call.
					if (num3 < ki.valuestamp)
					{
						ktr = new KnTickRange(1, num3, ki.valuestamp - 1L);
						fv.addElement(ktr);
						list.replace(fv);
						fv.reset();
						if (num3 <= fprefix + 1L)
						{
							accumFprefix(ki.valuestamp - 1L);
						}
					}
					if (ki.endstamp > ki.valuestamp)
					{
						ktr = new KnTickRange(1, ki.valuestamp + 1L, ki.endstamp);
						fv.addElement(ktr);
						list.replace(fv);
						fv.reset();
						if (ki.valuestamp <= fprefix)
						{
							accumFprefix(ki.endstamp);
						}
					}
				}
			}
			return ki;
		}

		// Marks ki as S and merges it with the S runs on both sides into one range from num to
		// num2; ki.changed is set only when the range at endstamp is Q or V.
		public virtual KnIncrement accumAndExpandS(KnIncrement ki, FastVector fv)
		{
			ki.changed = false;
			if (ki.endstamp <= lprefix)
			{
				return ki;
			}
			long endstamp = ki.endstamp;
			list.setCursor(endstamp);
			mark = list.getMark(mark);
			long num = ki.startstamp;
			long num2 = ki.endstamp;
			KnTickRange knTickRange = (KnTickRange)list.getNext();
			if (knTickRange.type == 0)
			{
				ki.changed = true;
			}
			else
			{
				if (knTickRange.type == 3)
				{
					if (debugObject.debugIt(128))
					{
						debugObject.debug(-172628506547309L, "Tick V turned into S");
					}
					ki.changed = true;
					removedV(knTickRange);
				}
			}
			num2 = discoverNextSs(num2, knTickRange);
			list.setCursor(mark);
			knTickRange = (KnTickRange)list.getPrev();
			num = discoverPrevSs(num, knTickRange);
			if (ki.changed)
			{
				if (num <= fprefix + 1L)
				{
					accumFprefix(num2);
				}
				KnTickRange ktr = new KnTickRange(1, num, num2);
				fv.reset();
				fv.addElement(ktr);
				list.replace(fv);
				fv.reset();
			}
			ki.startstamp = num;
			ki.endstamp = num2;
			return ki;
		}

		// Resets to one Q range over all stamps, zero prefixes, no V ranges and an empty LRU list.
		public virtual void init(int linearSearchSize, FastVector v, int maxVs, int sweepThreshold)
		{
			this.linearSearchSize = linearSearchSize;
			KnTickRange initial = new KnTickRange(0, 0L, 9223372036854775807L);
			ARangeList aRangeList = new ARangeList();
			aRangeList.init(initial, linearSearchSize);
			list = aRangeList;
			fprefix = 0L;
			lprefix = 0L;
			this.maxVs = maxVs;
			this.sweepThreshold = sweepThreshold;
			numOfVs = 0;
			numOfVsDiscarded = 0;
			lruList = DoublyLinkedList.createEmptyList();
		}

		// Callers call this before a V range is overwritten so numOfVs and the LRU list stay in
		// step with the range list.
		protected internal void removedV(KnTickRange ktr)
		{
			DoublyLinkedList.@remove(ktr);
			numOfVs--;
		}

		private static long max(long a, long b)
		{
			return (a <= b) ? b : a;
		}

		public bool accumFprefix(long newPrefix)
		{
			if (newPrefix <= fprefix)
			{
				return false;
			}
			fprefix = newPrefix;
			return true;
		}

		// New V ranges go at the front of lruList, so lruList.getPrev() is the least recently
		// added or used; it is turned into a Q range flagged vDiscarded in place, and once
		// discards exceed sweepThreshold doSweep compacts the list.
		protected internal virtual void addedV(KnTickRange ktr, FastVector fv)
		{
			numOfVs++;
			DoublyLinkedList.insertAfter(lruList, ktr);
			if (numOfVs > maxVs)
			{
				KnTickRange knTickRange = (KnTickRange)lruList.getPrev();
				DoublyLinkedList.@remove(knTickRange);
				knTickRange.type = 0;
				knTickRange.value = null;
				knTickRange.vDiscarded = true;
				numOfVs--;
				numOfVsDiscarded++;
				if (numOfVsDiscarded > sweepThreshold)
				{
					doSweep(fv);
				}
			}
		}

		// Returns the end of the S run following x: with last 10 and ranges S 11..15, S 16..20,
		// then Q, it returns 20; x is skipped first when it ends exactly at last.
		private long discoverNextSs(long last, KnTickRange x)
		{
			KnTickRange knTickRange = x;
			if (knTickRange.endstamp == last)
			{
				knTickRange = (KnTickRange)list.getNext();
			}
			KnTickRange knTickRange2;
			do
			{
				if (knTickRange.type != 1)
				{
					break;
				}
				last = knTickRange.endstamp;
				knTickRange2 = knTickRange;
				knTickRange = (KnTickRange)list.getNext();
			}
			while (knTickRange2 != knTickRange);
			return last;
		}

		// Mirror of discoverNextSs, walking backward and returning the start of the S run before
		// x.
		private long discoverPrevSs(long last, KnTickRange x)
		{
			KnTickRange knTickRange = x;
			if (knTickRange.startstamp == last)
			{
				knTickRange = (KnTickRange)list.getPrev();
			}
			KnTickRange knTickRange2;
			do
			{
				if (knTickRange.type != 1)
				{
					break;
				}
				last = knTickRange.startstamp;
				knTickRange2 = knTickRange;
				knTickRange = (KnTickRange)list.getPrev();
			}
			while (knTickRange2 != knTickRange);
			return last;
		}

		// Unlinks every V range ending at or below newPrefix, then replacePrefix installs one Q
		// range from 0 to newPrefix in their place.
		public void accumQprefix(long newPrefix)
		{
			list.setCursor(0L);
			for (KnTickRange knTickRange = (KnTickRange)list.getNext(); knTickRange.endstamp <= newPrefix; knTickRange = (KnTickRange)list.getNext())
			{
				if (knTickRange.type == 3)
				{
					removedV(knTickRange);
				}
			}
			KnTickRange initial = new KnTickRange(0, 0L, newPrefix);
			list.replacePrefix(initial);
		}

		// Rebuilds the list in one forward pass, with knTickRange2 holding the range being built:
		// same-type neighbours merge except V ranges, and an S range followed by a discarded V
		// becomes Q up to its end. V ranges are re-added as the same objects, so their LRU links
		// stay valid.
		public virtual void doSweep(FastVector fv)
		{
			fv.reset();
			list.setCursor(0L);
			KnTickRange knTickRange = (KnTickRange)list.getNext();
			KnTickRange knTickRange2 = null;
			KnTickRange knTickRange3;
			do
			{
				knTickRange3 = knTickRange;
				knTickRange = (KnTickRange)list.getNext();
				if (knTickRange2 == null)
				{
					knTickRange2 = knTickRange3;
				}
				else if (knTickRange3.type == knTickRange2.type)
				{
					if (knTickRange3.type == 3)
					{
						fv.addElement(knTickRange2);
						knTickRange2 = knTickRange3;
					}
					else
					{
						knTickRange2.endstamp = knTickRange3.endstamp;
					}
				}
				else if (knTickRange2.type == 1 && knTickRange3.vDiscarded)
				{
					Assert.condition(knTickRange3.type == 0);
					knTickRange2.type = 0;
					knTickRange2.endstamp = knTickRange3.endstamp;
				}
				else
				{
					// If the last emitted range has the same type, its end is extended instead of
					// adding a new range; V ranges never merge this way.
					if (fv.m_count > 0 && knTickRange2.type != 3)
					{
						KnTickRange knTickRange5 = (KnTickRange)fv.m_data[fv.m_count - 1];
						if (knTickRange5.type == knTickRange2.type)
						{
							knTickRange5.endstamp = knTickRange2.endstamp;
						}
						else
						{
							fv.addElement(knTickRange2);
						}
					}
					else
					{
						fv.addElement(knTickRange2);
					}
					knTickRange2 = knTickRange3;
				}
			}
			while (knTickRange3 != knTickRange);
			fv.addElement(knTickRange2);
			KnTickRange initial = new KnTickRange(0, 0L, 9223372036854775807L);
			ARangeList aRangeList = new ARangeList();
			aRangeList.init(initial, linearSearchSize);
			list = aRangeList;
			list.replace(fv);
			numOfVsDiscarded = 0;
			fv.reset();
		}

		public void lookup(long operand1, long operand2, FastVector fv)
		{
			list.get(operand1, operand2, fv);
		}

		public KnTickRange getPrev()
		{
			return (KnTickRange)list.getPrev();
		}

		public long getLprefix()
		{
			return lprefix;
		}

		// Moves ktr to the front of lruList so addedV evicts it last.
		public void usedV(KnTickRange ktr)
		{
			DoublyLinkedList.@remove(ktr);
			DoublyLinkedList.insertAfter(lruList, ktr);
		}

		// Builds a debug string of both prefixes and each range as [letter start, end], with * for
		// an unknown type; it moves the list cursor.
		public virtual string printIt(string str)
		{
			string text = new StringBuffer().append("Elements" + str + ": Lpre=").append(lprefix).append(" Fpre=").append(fprefix).append(":").toString();
			setCursor(0L);
			KnTickRange knTickRange = getNext();
			for (;;)
			{
				string text2 = "*";
				if (knTickRange.type == 1)
				{
					text2 = "S";
				}
				else
				{
					if (knTickRange.type == 0)
					{
						text2 = "Q";
					}
					else
					{
						if (knTickRange.type == 3)
						{
							text2 = "V";
						}
					}
				}
				text = new StringBuffer().append(text).append("[").append(text2).append(" ").append(knTickRange.startstamp).append(", ").append(knTickRange.endstamp).append("] ").toString();
				KnTickRange knTickRange2 = knTickRange;
				KnTickRange knTickRange3 = getNext();
				knTickRange = knTickRange3;
				if (knTickRange3 == knTickRange2)
				{
					break;
				}
			}
			return text;
		}

		static KnStream()
		{
			debugObject = new DebugObject("KnStream");
		}

		private int linearSearchSize;

		private long fprefix;

		private long lprefix;

		private RangeList list;

		// Reusable mark object handed back to getMark on each accum call.
		private object mark;

		// Number of V ranges currently on lruList.
		private int numOfVs;

		private int maxVs;

		private DoublyLinkedListElement lruList;

		// V ranges turned into Q since the last sweep.
		private int numOfVsDiscarded;

		private int sweepThreshold;

		internal static DebugObject debugObject;

		protected internal static DebugObject debug
		{
			get
			{
				return KnStream.debugObject;
			}
		}
	}
}
