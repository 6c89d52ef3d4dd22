/*
 * Holds match targets at the end of a matcher tree, grouped by each target's type into a 12-slot
 * array of vectors. put appends a target to the vector for its type and records its position with
 * setIndex. remove uses that position to find the target directly and fills the gap with the
 * vector's last element. get hands the whole array to the search results without looking at the
 * key or context. merge folds another leaf's vectors into this one, and remove returns null once
 * every vector is empty.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.matching.selector;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.matching
{
	[Implements(new string[] { "com.ibm.disthub2.spi.ClientLogConstants" })]
	public class LeafMatcher : Matcher, ClientLogConstants
	{
		public static void ly()
		{
		}

		[Throws(new string[] { "com.ibm.disthub2.impl.matching.MatchingException", "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException" })]
		[LineNumberTable(new byte[] { 106, 110, 187, 172, 110, 154 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void get(string str, EvalContext ec, SearchResults sr)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, new object[] { "get", str, ec, sr });
			}
			sr.addObjects(lists);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "get");
			}
		}

		[LineNumberTable(new byte[] { 13, 136, 110, 184, 173, 110, 154 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LeafMatcher()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "LeafMatcher");
			}
			// One vector per target type; a slot stays null until put first sees that type, and
			// type() values must be below 12.
			lists = new FastVector[12];
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "LeafMatcher");
			}
		}

		[Throws(new string[] { "com.ibm.disthub2.impl.matching.MatchingException" })]
		[LineNumberTable(new byte[] { 33, 110, 191, 0, 103, 106, 109, 115, 174, 110, 154 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void put(string str, Conjunction c, MatchTarget mt, InternTable it, MatchTarget[] mtarr)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, new object[] { "put", str, c, mt, it, mtarr });
			}
			int n = mt.type();
			if (lists[n] == null)
			{
				lists[n] = new FastVector();
			}
			// The recorded index is the count before appending, so a vector holding 3 targets
			// stores the new one at index 3.
			mt.setIndex(lists[n].m_count);
			lists[n].addElement(mt);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "put");
			}
		}

		[LineNumberTable(new byte[] { 122, 110, 185, 108, 106, 106, 156, 245, 59, 230, 73, 110, 154 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void merge(LeafMatcher lm)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "merge", lm);
			}
			// An empty slot here takes a clone of lm's vector; a filled slot gets lm's targets
			// appended after its own.
			for (int i = 0; i < lists.Length; i++)
			{
				if (lm.lists[i] != null)
				{
					if (lists[i] == null)
					{
						lists[i] = (FastVector)lm.lists[i].clone();
					}
					else
					{
						lists[i].append(lm.lists[i]);
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "merge");
			}
		}

		[Throws(new string[] { "com.ibm.disthub2.impl.matching.MatchingException" })]
		[LineNumberTable(new byte[] { 54, 103, 98, 109, 105, 102, 103, 250, 69, 105, 137, 118, 104, 106, 206, 110, 198, 98, 105, 107, 110, 98, 226, 60, 232, 76, 110, 185 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override Matcher remove(string str, Conjunction c, MatchTarget mt, InternTable it, int i)
		{
			int type = mt.type();
			LeafMatcher lm = this;
			// A type outside the array, a missing vector or a stale index all leave the leaf
			// unchanged and return this.
			if (type < lists.Length)
			{
				FastVector fastVector;
				if ((fastVector = lists[type]) != null)
				{
					int index = mt.getIndex();
					// The identity check guards against a recorded index that no longer points at
					// this target.
					if (index < fastVector.m_count && mt == fastVector.m_data[index])
					{
						if (fastVector.m_count == 1)
						{
							fastVector.m_count = 0;
						}
						else
						{
							// Swap-remove: with 3 targets and index 0 removed, the target in slot
							// 2 moves to slot 0, gets index 0, and the count drops to 2.
							MatchTarget matchTarget = (MatchTarget)fastVector.m_data[fastVector.m_count - 1];
							matchTarget.setIndex(index);
							fastVector.m_data[index] = matchTarget;
							fastVector.m_count--;
						}
						// Clears the vacated last slot so the vector no longer references the
						// moved or removed target.
						fastVector.m_data[fastVector.m_count] = null;
						mt.invalidate();
						lm = null;
						// Any non-empty vector keeps the leaf alive; if none remains, null is
						// returned so the caller can drop this leaf.
						for (int i2 = 0; i2 < 12; i2++)
						{
							FastVector fastVector2;
							if ((fastVector2 = lists[i2]) != null && fastVector2.m_count > 0)
							{
								lm = this;
								break;
							}
						}
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "remove", lm);
			}
			return lm;
		}

		[LineNumberTable(55)]
		static LeafMatcher()
		{
			debug = new DebugObject("LeafMatcher");
		}

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DebugObject debug;

		internal FastVector[] lists;

		private const string copyright = "Licensed Material - Property of Example Vendor \n(c) Copyright Example Vendor 2000, 2001 - All Rights Reserved.";
	}
}
