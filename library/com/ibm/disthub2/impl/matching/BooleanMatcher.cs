using System;
namespace com.ibm.disthub2.impl.matching
{
	/// <summary> An instance of <code>BooleanMatcher</code> provides the bulk of the matching
	/// intelligence for a selector such as <code>"someName IS TRUE"</code> or
	/// <code>"someNamer IS NOT FALSE"</code>.  Such selectors occur with reasonable
	/// frequency.  For example, an application might want to distinguish between
	/// messages that have the JMS-header field <code>JMSRedelivered</code> set to
	/// <code>TRUE</code> and those that don't.
	/// 
	/// <p> <code>BooleanMatcher</code> mainly deals with truth -- true or false.  But it is
	/// necessary to distinguish between other possible outcomes: unknown or can't-tell,
	/// etc.  And in those cases, a message couldn't match -- e.g. a message doesn't
	/// match "<code>someName IS TRUE</code>" if it doesn't have a property called
	/// <code>someName</code>.  In this case <code>BooleanMatcher</code> delegates the
	/// decision to its superclass, namely <code>SimpleMatcher</code>.
	/// 
	/// <p> It should not be inferred from the above that a BooleanMatcher defers <i>all</i>
	/// non-trues and non-falses to its superclass.  Indeed, there might be several
	/// subscriptions:
	/// 
	/// <p> <code>BooleanMatcher named 'someName'</code>
	/// <ol> 
	/// <li> <code>"someName IS TRUE"</code>
	/// <li> <code>"someName IS NOT TRUE"</code>
	/// <li> <code>"someName IS FALSE"</code>
	/// <li> <code>"someName IS NOT FALSE"</code>
	/// </ol>
	/// 
	/// <p> In this case a message with a property called <code>someName</code> whose
	/// value is, say, <code>1</code> should match Selectors 2 and 3.  (SimpleMatcher
	/// will defer to this object in this case.)
	/// </summary>
	public sealed class BooleanMatcher:SimpleMatcher, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ClientLogConstants
	{
		private const System.String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		
		/// <summary>
		/// Each child heads the chain of matchers for the subscriptions that need this identifier
		/// to be true (trueChild) or false (falseChild); null means no such subscription remains.
		/// </summary>
		private ContentMatcher trueChild = null;
		private ContentMatcher falseChild = null;
		
		private static readonly com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("BooleanMatcher");

		public BooleanMatcher(com.ibm.disthub2.impl.matching.selector.Identifier i)
			: base(i)
		{
		}
		
		
		
		/// <summary>
		/// Kind 0 files the conjunction under the true branch and kind 1 under the false branch;
		/// SimpleMatcher handles the null tests before calling here, so any other kind raises an
		/// assertion failure.
		/// </summary>
		internal override void  handlePut(com.ibm.disthub2.impl.matching.selector.SimpleTest a, System.String b, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget d, InternTable e, MatchTarget[] f)
		{
			
			ContentMatcher mtr;
			if (a.kind == 0)
			{
				// createMatcher gets the current child and may hand it back or a new matcher built
				// on it; the field is always overwritten with the result so the branch stays
				// reachable.
				mtr = Factory.createMatcher(ordinalPosition, c, trueChild);
				trueChild = mtr;
			}
			else if (a.kind == 1)
			{
				mtr = Factory.createMatcher(ordinalPosition, c, falseChild);
				falseChild = mtr;
			}
			else
			{
				throw com.ibm.disthub2.impl.util.Assert.failureError();
			}

			// The put happens after the field is updated, so the new matcher is already linked in
			// when it files the subscription.
			mtr.put(b, c, d, e, f);
		}
		
		
		
		internal override void  handleGet(object a, System.String b, com.ibm.disthub2.impl.matching.selector.EvalContext c, SearchResults d)
		{
			
			// A present but non-boolean value matches neither branch here; only the IS NULL / IS
			// NOT NULL paths in SimpleMatcher can still match it.
			if (!(a is com.ibm.disthub2.impl.matching.selector.BooleanValue))
				return ;
			if (((com.ibm.disthub2.impl.matching.selector.BooleanValue) a).booleanValue())
			{
				if (trueChild != null)
					trueChild.get(b, c, d);
			}
			else
			{
				if (falseChild != null)
					falseChild.get(b, c, d);
			}
		}
		
		
		
		/// <summary>
		/// The branch must already exist, because remove is called on it without a null check; the
		/// value remove returns (possibly null) becomes the new child.
		/// </summary>
		internal override void  handleRemove(com.ibm.disthub2.impl.matching.selector.SimpleTest a, System.String b, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget d, InternTable e, int f)
		{
			
			if (a.kind == 0)
			{
				trueChild = (ContentMatcher) trueChild.remove(b, c, d, e, ordinalPosition);
			}
			else if (a.kind == 1)
			{
				falseChild = (ContentMatcher) falseChild.remove(b, c, d, e, ordinalPosition);
			}
			else
			{
				throw com.ibm.disthub2.impl.util.Assert.failureError();
			}
		}
		
		
		
		/// <summary>
		/// The matcher counts as empty only when the null, not-null, true and false chains have all
		/// gone, so the parent can drop it.
		/// </summary>
		internal override bool isEmpty()
		{
			return base.isEmpty() && trueChild == null && falseChild == null;
		}
	}
}
