using System;
namespace com.ibm.disthub2.impl.matching
{
	/// <summary> An instance of <code>UnknownMatcher</code> provides the bulk of the matching
	/// intelligence for a selector identifier whose data type doesn't fit
	/// <code>String</code>, <code>Numeric</code> or <code>Boolean</code>.  One
	/// example of such a selector is <code>"someIdentifier LIKE 'a%'"</code> since the
	/// LIKE operator is only defined for Strings.  Another is
	/// <code>"someIdentifier = true"</code> since <code>TRUE</code>, no longer being
	/// an operator, is considered a boolean constant and therefore doesn't match an
	/// identifier.  A third example is <code>"someIdentifier > NULL"</code>.
	/// 
	/// <p> There are some operators that are quite general and could apply, at least
	/// nominally, to any selector: <code>=</code>, <code>&lt;&gt;</code>.  But in
	/// reality, in any particular SQL implementation these operators are defined only
	/// for specific "types", generall <code>String</code>, <code>Numeric</code> and
	/// <code>Boolean</code>.  So an <code>UnknownMatcher</code> doesn't defer are
	/// results to it superclass in any instance.
	/// </summary>
	public sealed class UnknownMatcher:SimpleMatcher 
	{
		private const System.String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		
		public UnknownMatcher(com.ibm.disthub2.impl.matching.selector.Identifier i):base(i)
		{
		}
		
		
		/// <summary>
		/// The factory should never route a value test to this matcher, so a put or remove that
		/// reaches here raises an assertion failure.
		/// </summary>
		internal override void  handlePut(com.ibm.disthub2.impl.matching.selector.SimpleTest a, System.String b, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget d, InternTable e, MatchTarget[] f)
		{
			
			com.ibm.disthub2.impl.util.Assert.failure();
		}
		
		
		/// <summary>
		/// A value of unknown type never matches a value test here; only the IS NULL and IS NOT
		/// NULL paths in SimpleMatcher can match it.
		/// </summary>
		internal override void  handleGet(object a, System.String b, com.ibm.disthub2.impl.matching.selector.EvalContext c, SearchResults d)
		{
		}
		
		
		internal override void  handleRemove(com.ibm.disthub2.impl.matching.selector.SimpleTest a, System.String b, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget d, InternTable e, int f)
		{
			
			com.ibm.disthub2.impl.util.Assert.failure();
		}
	}
}
