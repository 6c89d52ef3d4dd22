/*
 * Keeps an unordered list of numeric ranges, each taken from a SimpleTest's lower and upper bounds
 * and their inclusive flags and paired with a target object. insert appends entries, and getExact,
 * replace and remove find an entry by an exact match of bounds and flags. find instead collects
 * the targets of every range that holds a given value. Each lookup is a linear scan, and a null
 * bound leaves that side of the range open.
 */
using System;
namespace com.ibm.disthub2.impl.matching
{
	using com.ibm.disthub2.impl.matching.selector;
	using com.ibm.disthub2.impl.util;
	public class CheapRangeTable : System.Object
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

		public static int numTables = 0;
		public static int numEntries = 0;

		// just a list
		internal int size;
		/// <summary>
		/// Only the first size slots hold entries. The array starts with room for 3 and doubles
		/// when full, so its length goes 3, 6, 12.
		/// </summary>
		internal RangeEntry[] ranges;

		public CheapRangeTable()
		{
			this.size = 0;
			this.ranges = new RangeEntry[3];
		}
		
		/// <summary>
		/// Returns the target of the first entry whose bounds and flags equal st's. A null result
		/// cannot tell "absent" apart from a stored null target.
		/// </summary>
		public virtual object getExact(SimpleTest st)
		{
			for (int i = 0; i < size; i++)
			{
				if (ranges[i].correspondsTo(st))
				{
					return ranges[i].target;
				}
			}
			return null;
		}
		
		/// <summary>
		/// There is no duplicate check, so the same range inserted twice gives two entries.
		/// getExact, replace and remove then act only on the earlier one.
		/// </summary>
		public virtual void insert(SimpleTest st, object obj)
		{
			if (size == ranges.Length)
			{
				RangeEntry[] bigger = new RangeEntry[2 * size];
				System.Array.Copy(ranges,0, bigger,0,size);
				ranges = bigger;
			}
			ranges[size] = new RangeEntry(this, st, obj);
			size++;
		}
		
		public virtual void replace(SimpleTest st, object obj)
		{
			for (int i = 0; i < size; i++)
			{
				if (ranges[i].correspondsTo(st))
				{
					ranges[i].target = obj;
					return ;
				}
			}
			// Reached only when no entry matches, so the caller must insert a range before
			// replacing it.
			Assert.failure();
		}
		
		/// <summary>
		/// Ranges may overlap, so one value can return several targets, in insertion order. If none
		/// match, the vector comes back empty.
		/// </summary>
		public virtual FastVector find(NumericValue nv)
		{
			FastVector fv = new FastVector(1);
			for (int i = 0; i < size; i++)
			{
				if (ranges[i].contains(nv))
					fv.addElement(ranges[i].target);
			}
			return fv;
		}

		public virtual void  remove(SimpleTest st)
		{
			Assert.condition(size != 0, "Removal from empty range table.");
			
			int p = -1;
			for (int i = 0; (p < 0) && (i < size); i++)
			{
				if (ranges[i].correspondsTo(st))
				{
					p = i;	// p = position of entry to remove.
				}
			}
			Assert.condition(p >= 0, "Unable to remove entry from CheapRangeTable.");
			
			// Shifts the later entries left to keep insertion order. For example, with size 4 and
			// p 1, entries 2 and 3 move to slots 1 and 2.
			System.Array.Copy(ranges,p+1, ranges,p, size-p-1);
			size--;
		}
		
		public virtual bool isEmpty()
		{
			return (size == 0);
		}
		sealed internal class RangeEntry : System.Object
		{
			private void InitBlock(CheapRangeTable enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private CheapRangeTable enclosingInstance;
			internal NumericValue lower;
			internal bool lowIncl;
			
			internal NumericValue upper;
			internal bool upIncl;
			
			internal System.Object target;
			
			internal RangeEntry(CheapRangeTable enclosingInstance, SimpleTest st, System.Object obj)
			{
				InitBlock(enclosingInstance);
				this.lower = st.lower;
				this.lowIncl = st.lowIncl;
				this.upper = st.upper;
				this.upIncl = st.upIncl;
				this.target = obj;
			}
			
			/// <summary>
			/// A null bound matches only a null bound. Non-null bounds are compared with Equals.
			/// </summary>
			internal bool correspondsTo(SimpleTest st)
			{
				if (lowIncl != st.lowIncl || upIncl != st.upIncl)
				{
					return false;
				}
				else if (lower == null)
				{
					if (st.lower != null)
					{
						return false;
					}
				}
				else
				{
					if (st.lower == null)
					{
						return false;
					}
					if (!lower.Equals(st.lower))
					{
						return false;
					}
				}
				if (upper == null)
				{
					if (st.upper != null)
					{
						return false;
					}
				}
				else
				{
					if (st.upper == null)
					{
						return false;
					}
					if (!upper.Equals(st.upper))
					{
						return false;
					}
				}
				return true;
			}
			
			internal bool contains(NumericValue nv)
			{
				int comp;
				if (lower != null)
				{
					comp = lower.compareTo(nv);
					// A positive comp means nv lies below the lower bound. With lower 5 and nv 5,
					// comp is 0, so 5 is rejected when lowIncl is false and kept when it is true.
					if (comp > 0 || (lowIncl == false && comp == 0))
					{
						return false;
					}
				}
				if (upper != null)
				{
					comp = upper.compareTo(nv);
					// Mirrors the lower check. A negative comp means nv lies above the upper
					// bound.
					if (comp < 0 || (upIncl == false && comp == 0))
					{
						return false;
					}
				}
				return true;
			}
		}
	}
}
