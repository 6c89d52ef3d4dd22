using System;
namespace com.ibm.disthub2.impl.matching
{
	
	/// <summary> An instance of <code>NumericMatcher</code> provides the bulk of the matching
	/// intelligence for a selector such as <code>"someName = 1234"</code> or
	/// <code>"someNamer &lt;&gt; 45.6"</code>.  Such selectors occur with reasonable
	/// frequency.  For example, an application might have different priority
	/// designations for messages...
	/// 
	/// <p> A <code>NumericMatcher</code> checks whether a message has a property in
	/// <code>SearchResults</code> whose name (i.e. "identifier" in SQL-ese) matches
	/// the name given on construction, and whose value equals one of the Objects given
	/// on calls to <code>handlePut</code>.
	/// </summary>
	public sealed class NumericMatcher:SimpleMatcher, com.ibm.disthub2.spi.ClientLogConstants
	{
		private const System.String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		
		/// <summary>
		/// Equality tests are kept in children, keyed by their value; tests with no single value go
		/// in the range table, looked up by the test itself.
		/// </summary>
		private CheapRangeTable ranges;
		private com.ibm.disthub2.impl.util.FastHashtable children;

		public NumericMatcher(com.ibm.disthub2.impl.matching.selector.Identifier i):base(i)
		{
			
			children = new com.ibm.disthub2.impl.util.FastHashtable();
			ranges = new CheapRangeTable();

			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "NumericMatcher", i, this);

			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "NumericMatcher");
		}

		private static readonly com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("NumericMatcher");

		internal override void  handlePut(com.ibm.disthub2.impl.matching.selector.SimpleTest a, System.String b, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget d, InternTable e, MatchTarget[] f)
		{
			
			System.Object val = a.getValue();
			ContentMatcher lastMatcher;
			if (null != val)
				lastMatcher = (ContentMatcher) (children.get(val));
			else
				lastMatcher = (ContentMatcher) this.ranges.getExact(a);

			// The put runs before the table is updated, unlike in StringMatcher, so the table is
			// written only after the child has filed the subscription.
			ContentMatcher thisChild = Factory.createMatcher(this.id.ordinalPosition, c, lastMatcher);
			thisChild.put(b, c, d, e, f);

			if (thisChild != lastMatcher)
			{
				if (null != val)
					children.put(val, thisChild);
				else if (null == lastMatcher)
					this.ranges.insert(a, thisChild);
				else
					this.ranges.replace(a, thisChild);
			}
		}
		
		
		internal override void  handleGet(object a, System.String b, com.ibm.disthub2.impl.matching.selector.EvalContext c, SearchResults d)
		{

			if (debug.debugIt(16))
				debug.debug(-153415734321212L, "handleGet", id.name + "=" + a);
			
			if (!(a is com.ibm.disthub2.impl.matching.selector.NumericValue))
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "not numeric: " + a);
				return ;
			}
			
			// search for exact matches
			ContentMatcher mtr = (ContentMatcher) (children.get(a));
			if (mtr != null)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "handleGet", id.name + "=" + a + " found exact match");

				mtr.get(b, c, d);
			}
			
			
			// search for inexact matches
			com.ibm.disthub2.impl.util.FastVector exactMatches = ranges.find((com.ibm.disthub2.impl.matching.selector.NumericValue) a);

			if (debug.debugIt(16))
				debug.debug(-153415734321212L, "handleGet", id.name + "=" + a + " found " + exactMatches.m_count + " inexact matches");

			for (int i = 0; i < exactMatches.m_count; i++)
				((ContentMatcher) exactMatches.m_data[i]).get(b, c, d);
		}
		
		
		internal override void  handleRemove(com.ibm.disthub2.impl.matching.selector.SimpleTest a, System.String b, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget d, InternTable e, int f)
		{
			
			System.Object val = a.getValue();
			ContentMatcher lastMatcher;
			if (null != val)
				lastMatcher = (ContentMatcher) this.children.get(val);
			else
				lastMatcher = (ContentMatcher) this.ranges.getExact(a);

			// There must already be a matcher for this value or range, because remove is called on
			// it without a null check.
			ContentMatcher replacement = (ContentMatcher) lastMatcher.remove(b, c, d, e, this.ordinalPosition);

			if (replacement != lastMatcher)
			{
				if (null != val)
				{
					if (null != replacement)
						children.put(val, replacement);
					else
						children.remove(val);
				}
				else
				{
					// A null replacement drops the range from the table entirely, so isEmpty can
					// see when all ranges are gone.
					if (null != replacement)
						this.ranges.replace(a, replacement);
					else
						this.ranges.remove(a);
				}
			}
		}
			
		
		internal override bool isEmpty()
		{
			return base.isEmpty() && children.isEmpty() && ranges.isEmpty();
		}
	}
}
