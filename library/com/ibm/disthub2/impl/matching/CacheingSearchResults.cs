using System;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.matching
{
	using com.ibm.disthub2.impl.util;

	/// <summary>
	/// This <tt>SearchResults</tt> object caches all the <tt>MatchTarget</tt>s
	/// to which the search found a match. It also returns a <see cref="Matcher"/>, which
	/// is semantically equivalent to the ones currently in the tree, but which
	/// doesn't contain any content. It stores this matcher and returns it when asked.
	/// It is for a single threaded implementation.
	/// </summary>
	sealed class CacheingSearchResults : java.lang.Object, SearchResults, com.ibm.disthub2.spi.ClientLogConstants {

		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

		private static com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("CacheingSearchResults");

		private SearchResults @delegate;
		private FastVector wildMatchers;
		internal bool hasContent = false;

		internal CacheingSearchResults(SearchResults delegateResults)
		{
			if (CacheingSearchResults.debug.debugIt(32))
			{
				CacheingSearchResults.debug.debug(-165922073994779L, "CacheingSearchResults", delegateResults);
			}
			// With a null delegate the objects found by the search are simply dropped, so this
			// instance can act purely as a matcher collector.
			this.@delegate = delegateResults;
			this.wildMatchers = new FastVector();
			if (CacheingSearchResults.debug.debugIt(64))
			{
				CacheingSearchResults.debug.debug(-142394261359015L, "CacheingSearchResults");
			}
		}

		/// <summary>
		/// This method returns an array of wildcard <see cref="Matcher">Matcher</see>
		/// appropriate to whatever was in the TopicTrie at the time of the search.
		/// The matchers passed in by <tt>setMatcher</tt> are returned in the order
		/// in which they were set.
		/// </summary>
		internal Matcher[] getMatchers()
		{
			if (CacheingSearchResults.debug.debugIt(32))
			{
				CacheingSearchResults.debug.debug(-165922073994779L, "getMatchers");
			}
			// Only the first m_count slots of the backing array are live; copying m_data whole
			// would expose stale or empty tail slots.
			Matcher[] ret = new Matcher[this.wildMatchers.m_count];
			java.lang.System.arraycopy(this.wildMatchers.m_data, 0, ret, 0, ret.Length);
			if (CacheingSearchResults.debug.debugIt(64))
			{
				CacheingSearchResults.debug.debug(-142394261359015L, "getMatchers", ret);
			}
			return ret;
		}

		public void addObjects(FastVector[] objects)
		{
			if (CacheingSearchResults.debug.debugIt(32))
			{
				CacheingSearchResults.debug.debug(-165922073994779L, "addObjects", objects);
			}
			if (this.@delegate != null)
			{
				this.@delegate.addObjects(objects);
			}
			if (CacheingSearchResults.debug.debugIt(64))
			{
				CacheingSearchResults.debug.debug(-142394261359015L, "addObjects");
			}
		}

		/// <summary>
		/// Returning null here and false from acceptCacheable makes every search run in full, so
		/// setMatcher is always reached for each matcher visited.
		/// </summary>
		public object provideCacheable(String key)
		{
			return null;
		}

		public bool acceptCacheable(object cacheable)
		{
			return false;
		}

		/// <summary>
		/// This function will save the top level matcher for a given trie node
		/// </summary>
		internal void setMatcher(Matcher matcher, bool matcherHasContent)
		{
			if (CacheingSearchResults.debug.debugIt(32))
			{
				CacheingSearchResults.debug.debug(-165922073994779L, "setMatcher", matcher, new java.lang.Boolean(matcherHasContent));
			}
			// Duplicates are kept, and the order of calls is the order getMatchers returns them
			// in.
			this.wildMatchers.addElement(matcher);
			// The flag only ever turns on: one matcher with content marks the whole result set as
			// having content until a new instance is made.
			this.hasContent |= matcherHasContent;
			if (CacheingSearchResults.debug.debugIt(64))
			{
				CacheingSearchResults.debug.debug(-142394261359015L, "setMatcher");
			}
		}

		/// <summary>
		/// Deliberately empty: collected matchers and the content flag survive a reset.
		/// </summary>
		public void reset()
		{
		}
	}				
}				
