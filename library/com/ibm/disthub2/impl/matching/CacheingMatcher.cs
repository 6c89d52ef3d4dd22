/*
 * Wraps one child matcher so that a search can pass that child to a CacheingSearchResults, along
 * with a flag saying whether any subscription here ever had a selector. put rebuilds the child
 * through Factory unless it is a LeafMatcher, then forwards the subscription. get records the
 * child before forwarding, and remove forwards and returns null once the child is gone, so the
 * owner can drop this wrapper. Nothing here locks.
 */
using System;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.matching
{
	using com.ibm.disthub2.impl.matching.selector;


	/// <summary>
	/// This <tt>Matcher</tt> object accepts a delegate, and calls the delegate and caches
	/// away the top level matcher it's handed when an object is added to the
	/// results cacheable. A single-threaded implementation.
	/// </summary>
	sealed class CacheingMatcher : Matcher, com.ibm.disthub2.spi.ClientLogConstants {

		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Set by any put whose selector is non-null and never cleared, even after remove has
		/// emptied the child.
		/// </summary>
		internal bool content = false;
		internal Matcher child;

		private static com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("CacheingMatcher");

		internal CacheingMatcher(Matcher matcher) {
			if (debug.debugIt(32)) { debug.debug(-165922073994779L, "CacheingMatcher", matcher); }
			child = matcher;
			if (debug.debugIt(64)) { debug.debug(-142394261359015L, "CacheingMatcher"); }
		}

		internal
			override
			void put(String topic, Conjunction selector, MatchTarget target, InternTable internTable, MatchTarget[] targets)
			//throws MatchingException
		{
			if (CacheingMatcher.debug.debugIt(32))
			{
				CacheingMatcher.debug.debug(-165922073994779L, "put", topic, selector, target, internTable, targets);
			}
			this.content |= selector != null;
			// A LeafMatcher child is kept as it is. Any other child, null included, goes to
			// Factory as the existing ContentMatcher at position -1 and is replaced by the result,
			// so a non-null child of any other kind makes the cast throw.
			if (!(this.child is LeafMatcher))
			{
				this.child = Factory.createMatcher(-1, selector, (ContentMatcher)this.child);
			}
			this.child.put(topic, selector, target, internTable, targets);
			if (CacheingMatcher.debug.debugIt(64))
			{
				CacheingMatcher.debug.debug(-142394261359015L, "put");
			}
		}

		internal
			override
			void get(String topic, EvalContext context, SearchResults results)
			//throws MatchingException, BadMessageFormatMatchingException
		{
			if (CacheingMatcher.debug.debugIt(32))
			{
				CacheingMatcher.debug.debug(-165922073994779L, "get", topic, context, results);
			}
			// The child is registered before it searches, so it is recorded even when it matches
			// nothing; a SearchResults of any other type is not told about it.
			if (results is CacheingSearchResults)
			{
				((CacheingSearchResults)results).setMatcher(this.child, this.content);
			}
			this.child.get(topic, context, results);
			if (CacheingMatcher.debug.debugIt(64))
			{
				CacheingMatcher.debug.debug(-142394261359015L, "get");
			}

		}

		internal
			override
			Matcher remove(String topic, Conjunction selector, MatchTarget target, InternTable internTable, int position)
			//throws MatchingException
		{
			if (CacheingMatcher.debug.debugIt(32))
			{
				CacheingMatcher.debug.debug(-165922073994779L, "remove", topic, selector, target, internTable);
			}
			// The position the caller passes is ignored; -1 is always sent down.
			this.child = this.child.remove(topic, selector, target, internTable, -1);
			Matcher result = this;
			if (this.child == null)
			{
				result = null;
			}
			if (CacheingMatcher.debug.debugIt(64))
			{
				CacheingMatcher.debug.debug(-142394261359015L, "remove", result);
			}
			return result;
		}
	}

}
