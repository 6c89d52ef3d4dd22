using System;
namespace com.ibm.disthub2.impl.matching
{
	/// <summary> An instance of <code>StringMatcher</code> provides the bulk of the matching
	/// intelligence for a selector such as <code>"someName = 'someValue'"</code> or
	/// <code>"someNamer &lt;&gt; 'someValue'"</code>.  Such selectors occur with
	/// reasonable frequency.  For example, an application might have different values
	/// for the <code>JMSType</code> header field and use these to distinguish messages
	/// by type.
	/// 
	/// <p> A <code>StringMatcher</code> checks whether a message has a property in
	/// <code>SearchResults</code> whose name (i.e. "identifier" in SQL-ese) matches
	/// the name given on construction, and whose value equals one of the strings given
	/// on calls to <code>handlePut</code>.
	/// </summary>
	public sealed class StringMatcher:SimpleMatcher
	{
		private const System.String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		
		private const int INITIAL_CHILDREN_CAPACITY = 10;
		/// <summary>
		/// This table maps each compared string to the head of the chain of subscriptions that use
		/// that string.
		/// </summary>
		private com.ibm.disthub2.impl.util.FastHashtable children;
		
		
		public StringMatcher(com.ibm.disthub2.impl.matching.selector.Identifier i):base(i)
		{
			
			children = new com.ibm.disthub2.impl.util.FastHashtable(INITIAL_CHILDREN_CAPACITY);
		}
		
		internal override void  handlePut(com.ibm.disthub2.impl.matching.selector.SimpleTest a, System.String b, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget d, InternTable e, MatchTarget[] f)
		{
			
			ContentMatcher childMatcher = (ContentMatcher) (children.get(a.stringVal));
			// The map is written only when the factory returns a different head, so an existing
			// entry is reused as it is.
			ContentMatcher thisChild = Factory.createMatcher(this.id.ordinalPosition, c, childMatcher);
			
			if (thisChild != childMatcher)
				children.put(a.stringVal, thisChild);

			thisChild.put(b, c, d, e, f);
		}
		
		
		internal override void  handleGet(object a, System.String b, com.ibm.disthub2.impl.matching.selector.EvalContext c, SearchResults d)
		{
			
			// A non-string value can't equal any key here, so the lookup is skipped.
			if (!(a is System.String))
				return ;
			ContentMatcher mtr = (ContentMatcher) (children.get(a));
			if (mtr != null)
				mtr.get(b, c, d);
		}
		
		
		internal override void  handleRemove(com.ibm.disthub2.impl.matching.selector.SimpleTest a, System.String b, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget d, InternTable e, int f)
		{
			
			ContentMatcher childMatcher = (ContentMatcher) (children.get(a.stringVal));
			// There must already be an entry for this string, because remove is called on it
			// without a null check.
			ContentMatcher replacementChild = (ContentMatcher) childMatcher.remove(b, c, d, e, ordinalPosition);
			
			// A null replacement means the chain for this string is now empty, so the key is
			// dropped; this keeps isEmpty accurate.
			if (replacementChild == null)
				children.remove(a.stringVal);
			else if (replacementChild != childMatcher)
				children.put(a.stringVal, replacementChild);
		}
		
		
		internal override bool isEmpty()
		{
			
			return base.isEmpty() && children.isEmpty();
		}
	}
}
