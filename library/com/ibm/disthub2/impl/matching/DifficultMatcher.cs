/*
 * Stores subscription targets at one ordinal position of a matcher chain when their conjunction
 * has no simple test past that position, so matching falls back to evaluating whole residual
 * selectors. put files each target either in alwaysMatch, when there is no residual, or in a
 * MatchTargetTypeList keyed by the interned residual, with roots and objs kept as parallel
 * vectors. get adds the always-match lists, evaluates each root against the context, adds the
 * lists of roots that are true, then passes on to the base matcher. remove undoes put and hands
 * back vacantChild once this node holds nothing.
 */
using com.ibm.disthub2.impl.matching;

namespace com.ibm.disthub2.impl.matching
{
	using IKVM.Attributes;
	
	using System;
	
	using com.ibm.disthub2.impl.client;
	using com.ibm.disthub2.impl.matching.selector;
	using com.ibm.disthub2.impl.util;
	
	[ImplementsAttribute(new System.String[]{"com.ibm.disthub2.spi.ClientLogConstants"})]
	public sealed class DifficultMatcher:ContentMatcher, com.ibm.disthub2.spi.ClientLogConstants
	{
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		
		private const int INIT_MTTL_SIZE = 0;
		
		// Interned residual selectors; the selector at index i owns the target list at objs index
		// i, so both vectors must always be grown and shrunk together.
		internal FastVector roots;
		
		// MatchTargetTypeList per residual, parallel to roots.
		internal FastVector objs;
		
		// Targets whose conjunction is null or has no residual; they are returned by every get
		// without any evaluation.
		internal MatchTargetTypeList alwaysMatch;
		
		// Overwritten with the intern table's size each time put interns a residual.
		public static int totalDifficultEntries;
		
		public DifficultMatcher(int i):base(i)
		{
			if (DifficultMatcher.debug.debugIt(32))
			{
				DifficultMatcher.debug.debug(- 165922073994779L, "DifficultMatcher", new java.lang.Integer(i), this);
			}
			this.roots = new FastVector();
			this.objs = new FastVector();
			this.alwaysMatch = new MatchTargetTypeList(this);
			if (DifficultMatcher.debug.debugIt(64))
			{
				DifficultMatcher.debug.debug(- 142394261359015L, "DifficultMatcher");
			}
		}
		
		// Returns false as soon as any simple test refers to an identifier placed after this
		// matcher, meaning a later matcher can still use that test; an empty test array yields
		// true.
		private bool noEligibleTests(Conjunction conj)
		{
			for (int i = 0; i < conj.simpleTests.Length; i++)
			{
				if (DifficultMatcher.debug.debugIt(16))
				{
					DifficultMatcher.debug.debug(- 153415734321212L, "noEligibleTests", "DM ord: " + (this.ordinalPosition) + ", id: " + (conj.simpleTests[i].identifier) + ", test ord: " + (conj.simpleTests[i].identifier.ordinalPosition));
				}
				if (conj.simpleTests[i].identifier.ordinalPosition > this.ordinalPosition)
					return false;
			}
			return true;
		}
		
		internal override void  put(System.String str, Conjunction c, MatchTarget mt, InternTable it, MatchTarget[] mtarr)
		{
			if (DifficultMatcher.debug.debugIt(32))
			{
				DifficultMatcher.debug.debug(- 165922073994779L, "put", str, c, mt, it, mtarr, this);
			}
			// Conjunctions that still have a test further down the chain are passed to the base
			// put instead of being stored here.
			if (c == null || this.noEligibleTests(c))
			{
				Selector residual = (c != null)?c.residual:null;
				MatchTargetTypeList thisMttl;
				if (residual == null)
				{
					thisMttl = this.alwaysMatch;
				}
				else
				{
					// Interning means equal residuals share one object, so indexOf finds the
					// existing root; each put interns once, and remove uninterns once for each
					// target it deletes.
					residual = residual.intern(it);
					DifficultMatcher.totalDifficultEntries = it.size();
					int idx = this.roots.indexOf(residual);
					if (idx == - 1)
					{
						MatchTargetTypeList newMttl = new MatchTargetTypeList(this);
						thisMttl = newMttl;
						this.objs.addElement(newMttl);
						this.roots.addElement(residual);
					}
					else
					{
						thisMttl = ((MatchTargetTypeList) this.objs.elementAt(idx));
					}
				}
				
				// After the target is stored, types 3 and 4 in the same list are linked: a type 4
				// target gets the single type 3 target (at most one is asserted), and a new type 3
				// target is set on every type 4 target.
				thisMttl.addTarget(mt);
				FastVector tgts;
				switch (mt.type())
				{
					
					case 4: 
						tgts = thisMttl.getTypeList(3);
						if (tgts != null)
						{
							com.ibm.disthub2.impl.util.Assert.condition(tgts.m_count < 2);
							if (tgts.m_count == 1)
							{
								mtarr[0] = ((MatchTarget) tgts.m_data[0]);
							}
							// If the type 3 list exists but is empty, mtarr[0] keeps whatever
							// value the caller passed in.
							mt.setISP(mtarr[0]);
						}
						break;
					
					case 3: 
						tgts = thisMttl.getTypeList(4);
						if (tgts != null)
						{
							for (int i = 0; i < tgts.m_count; i++)
							{
								MatchTarget target = ((MatchTarget) tgts.m_data[i]);
								target.setISP(mt);
							}
						}
						break;
					
				}
			}
			else
			{
				base.put(str, c, mt, it, mtarr);
			}
			if (DifficultMatcher.debug.debugIt(64))
			{
				DifficultMatcher.debug.debug(- 142394261359015L, "put");
			}
		}
		
		internal override void  get(System.String str, EvalContext ec, SearchResults sr)
		{
			if (DifficultMatcher.debug.debugIt(32))
			{
				DifficultMatcher.debug.debug(- 165922073994779L, "get", str, ec, sr, this);
			}
			// Always-match targets are reported first, even when ec is null.
			FastVector[] lists = this.alwaysMatch.lists;
			if (lists.Length > 0)
			{
				sr.addObjects(lists);
			}
			if (ec != null)
			{
				int size = this.roots.size();
				for (int i = 0; i < size; i++)
				{
					// Each root is evaluated in permissive mode, and the result is cast to
					// BooleanValue; only a true value adds that root's lists.
					BooleanValue value = ((BooleanValue) Evaluator.eval((Selector) this.roots.m_data[i], ec, MatchSpace.getPermissive()));
					if (value.booleanValue())
					{
						MatchTargetTypeList mttl = ((MatchTargetTypeList) this.objs.m_data[i]);
						lists = mttl.lists;
						if (lists.Length > 0)
						{
							sr.addObjects(lists);
						}
					}
				}
			}
			if (DifficultMatcher.debug.debugIt(16))
			{
				DifficultMatcher.debug.debug(- 153415734321212L, "get", "continue branch");
			}
			// Base matching runs after this node's own results have been added.
			base.get(str, ec, sr);
			if (DifficultMatcher.debug.debugIt(64))
			{
				DifficultMatcher.debug.debug(- 142394261359015L, "get");
			}
		}
		
		internal override Matcher  remove(System.String str, Conjunction c, MatchTarget mt, InternTable it, int i)
		{
			if (DifficultMatcher.debug.debugIt(32))
			{
				DifficultMatcher.debug.debug(- 165922073994779L, "remove", str, c, mt, it, this);
			}
			com.ibm.disthub2.impl.util.Assert.condition(this.objs != null);
			mt.type();
			// Uses the same test as put, so a target is looked for in the same place where put
			// stored it.
			if (c == null || this.noEligibleTests(c))
			{
				int size = this.objs.size();
				if (DifficultMatcher.debug.debugIt(16))
				{
					DifficultMatcher.debug.debug(- 153415734321212L, "remove", "remove sub from this Matcher Node");
				}
				bool success = false;
				// The loop stops at the first list that deletes the target; deleteTarget checks
				// the stored index, so a target that is not in a list is left untouched there.
				for (int o = 0; !(success || o >= size); o++)
				{
					MatchTargetTypeList tmplist = ((MatchTargetTypeList) this.objs.elementAt(o));
					success = tmplist.deleteTarget(mt);
					if (success)
					{
						Selector sel = ((Selector) this.roots.m_data[o]);
						com.ibm.disthub2.impl.util.Assert.condition(sel != null);
						// Balances the intern done by put for this target.
						sel.unintern(it);
						
						// Roots and objs are dropped together at the same index to keep them
						// parallel.
						if (tmplist.size() == 0)
						{
							this.objs.dropElementAt(o);
							this.roots.dropElementAt(o);
						}
					}
				}
				// Targets not found under any residual must be in alwaysMatch; the assertion
				// requires the target to be present somewhere.
				if (!success)
				{
					if (DifficultMatcher.debug.debugIt(16))
					{
						DifficultMatcher.debug.debug(- 153415734321212L, "remove", "remove sub from alwaysMatchlist");
					}
					success = this.alwaysMatch.deleteTarget(mt);
					com.ibm.disthub2.impl.util.Assert.condition(success);
				}
				if (success)
					mt.invalidate();
			}
			else
			{
				if (DifficultMatcher.debug.debugIt(16))
				{
					DifficultMatcher.debug.debug(- 153415734321212L, "remove", "pass thru to remove from super");
				}
				
				base.remove(str, c, mt, it, this.ordinalPosition);
			}
			ContentMatcher result = this;
			// alwaysMatch.size() is the length of its array, which deleteTarget trims to 0 once
			// every type list is empty, so an empty node is replaced by its successor.
			if (this.roots.size() == 0 && this.alwaysMatch.size() == 0)
			{
				if (DifficultMatcher.debug.debugIt(16))
				{
					DifficultMatcher.debug.debug(- 153415734321212L, "remove", "set result to vacantChild: " + (this.vacantChild));
				}
				result = this.vacantChild;
			}
			if (DifficultMatcher.debug.debugIt(64))
			{
				DifficultMatcher.debug.debug(- 142394261359015L, "remove", result);
			}
			return result;
		}
		static DifficultMatcher()
		{
			com.ibm.disthub2.impl.matching.DifficultMatcher.debug = new com.ibm.disthub2.impl.client.DebugObject("DifficultMatcher");
			com.ibm.disthub2.impl.matching.DifficultMatcher.totalDifficultEntries = 0;
		}
		
		// Groups targets by the integer from type(), one FastVector per type value, and stores
		// each target's position in its vector via setIndex.
		internal sealed class MatchTargetTypeList:java.lang.Object
		{
			/// <summary>
			/// Indexed by type; slots may be null, and the array is trimmed so its last slot is
			/// never null.
			/// </summary>
			internal FastVector[] lists;
			private DifficultMatcher enclosingInstance;
			
			/// <summary>
			/// Grows the array to exactly i + 1 slots and copies existing entries; for example,
			/// adding a type 3 target to an empty list makes the length 4.
			/// </summary>
			private void  resize(int i)
			{
				if (com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debugIt(32))
				{
					com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debug(- 165922073994779L, "MatchTargetTypeList.resize", new java.lang.Integer(i));
				}
				int curSize = this.lists.Length;
				if (curSize <= i)
				{
					FastVector[] tmp = new FastVector[i + 1];
					System.Array.Copy(lists, 0, tmp, 0, curSize);
					this.lists = tmp;
				}
				if (com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debugIt(64))
				{
					com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debug(- 142394261359015L, "MatchTargetTypeList.resize");
				}
			}
			
			internal MatchTargetTypeList(DifficultMatcher enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				lists = new FastVector[0];
			}
			
			public void  addTarget(MatchTarget mt)
			{
				if (com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debugIt(32))
				{
					com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debug(- 165922073994779L, "MatchTargetTypeList.addTarget", mt);
				}
				int t = mt.type();
				resize(t);
				if (this.lists[t] == null)
				{
					this.lists[t] = new FastVector();
				}
				// The index is the target's slot in its vector, which deleteTarget uses to find it
				// without a search.
				mt.setIndex(this.lists[t].m_count);
				this.lists[t].addElement(mt);
				if (com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debugIt(64))
				{
					com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debug(- 142394261359015L, "MatchTargetTypeList.addTarget");
				}
			}
			
			/// <summary>
			/// Returns true only if mt sits at its recorded index in its type's vector, so a target
			/// stored in a different list gives false.
			/// </summary>
			public bool deleteTarget(MatchTarget mt)
			{
				if (com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debugIt(32))
				{
					com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debug(- 165922073994779L, "MatchTargetTypeList.deleteTarget", mt);
				}
				int t = mt.type();
				bool success = false;
				
				if (t < this.lists.Length)
				{
					FastVector list = this.lists[t];
					if (list != null)
					{
						int i = mt.getIndex();
						if (i < list.m_count && mt == list.m_data[i])
						{
							if (list.m_count == 1)
							{
								list.m_count = 0;
							}
							else
							{
								// Removes by moving the last element into the freed slot and
								// updating its index; order within a type is not kept.
								MatchTarget m2 = ((MatchTarget) list.m_data[list.m_count - 1]);
								m2.setIndex(i);
								list.m_data[i] = m2;
								list.m_count--;
							}
							if (list.m_count == 0)
							{
								this.lists[t] = null;
								// When the last slot empties, trailing null slots are trimmed:
								// with length 5, slots 3 and 4 null and slot 2 filled, the length
								// becomes 3.
								if (t == this.lists.Length - 1)
								{
									int ii = this.lists.Length;
									while (ii > 0 && this.lists[ii - 1] == null)
										ii += - 1;
									if (ii > 0)
									{
										FastVector[] tmplists = new FastVector[ii];
										System.Array.Copy(lists, 0, tmplists, 0, ii);
										this.lists = tmplists;
									}
									else
										this.lists = new FastVector[0];
								}
							}
							
							success = true;
						}
					}
				}
				if (com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debugIt(64))
				{
					com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debug(- 142394261359015L, "MatchTargetTypeList.deleteTarget", new java.lang.Boolean(success));
				}
				return success;
			}
			
			/// <summary>
			/// Returns null both for a type beyond the array and for an empty slot.
			/// </summary>
			public FastVector getTypeList(int i)
			{
				if (com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debugIt(32))
				{
					com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debug(- 165922073994779L, "MatchTargetTypeList.getTypeList", new java.lang.Integer(i));
				}
				FastVector ret = null;
				if (i < this.lists.Length)
				{
					ret = this.lists[i];
				}
				if (com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debugIt(64))
				{
					com.ibm.disthub2.impl.matching.DifficultMatcher.debug.debug(- 142394261359015L, "MatchTargetTypeList.getTypeList", ret);
				}
				return ret;
			}
			
			/// <summary>
			/// Counts type slots, not targets.
			/// </summary>
			public int size()
			{
				return this.lists.Length;
			}
		}
	}
}
