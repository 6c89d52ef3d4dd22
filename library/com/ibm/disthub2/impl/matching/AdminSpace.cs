using System;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.matching {

/// <summary>
/// Supports operations on the matching parts of the administrative model.
/// The AdminSpace performs complex operations
/// involving adding, removing, and looking up entries in the matcher tree.
/// </summary>

internal sealed class AdminSpace : java.lang.Object, ClientExceptionConstants, ExceptionConstants, ClientLogConstants, LogConstants, BuildConstants {

    private static DebugObject debug;

    /// <summary>
    /// Map String topics to CacheEntries.
    /// <p>
    /// Whenever anything changes, we assume that everything is
    /// invalid and so we can throw away the whole cache.
    /// Likewise, creating the initial cache entry might use anything
    /// in the cache (since the topic wildcard might make it match).
    /// So we throw away the whole cache.
    /// In both cases, however, we need to remember the stuff that we
    /// are currently accessing/modifying since that is not stored in the map
    /// </summary>
    internal FastHashtable matchCache;

    /// <summary>
    /// Keeps track of how "dirty" all the cache entries are wrt wildcard matching.
    /// We can't just hold onto a generation number in each cache entry because
    /// that is potentially unbounded memory.  The number itself doesn't have much
    /// meaning, but when it gets to zero we have to clear out all the cache entries.
    /// </summary>
    internal long wildGeneration = 0;

    /// <summary>
    /// The root of the matcher tree for all wildcarded topics.
    /// As well as wildcards, it also contains any null topics (if they are allowed).
    /// </summary>
    internal SubjectMatcher root;
  
    /// <summary>
    /// The cache has an entry for every topic ever looked up, so it could get large.
    /// Plus, most topics are not wildcarded and never become matched except exactly.
    /// Plus, lots of clients subscribe to the same topics, so we want to keep a count
    /// and throw away a whole exact topic when the count goes to zero.
    /// So, we keep track of as little as possible for topics with no wildchars,
    /// namely the map of exact messageTarget to exact subscriber target.
    /// When we hit a wildcard, we have to punt.
    /// Punting means throwing out that cache entry (since something changed)
    /// and climbing the matcher tree again with variable matchings.
    /// </summary>
    internal sealed class CacheEntry : java.lang.Object {
      /// <summary>
      /// In the case where we've got an exact topic name string
      /// and no wildcards, then we can
      /// store all the matching we need in this simple matcher.
      /// </summary>
      internal LeafMatcher exactMatcher;
      internal long exactGeneration;   // kept to ensure write/read barriers

      ///////////////////////////////////////////////////////
      // Following here are for cache entries generated from wildcard search
      // These don't have to be kept forever, but can recalculated when a write
      // comes along after a wildcard update.
      ///////
      /// <summary>
      /// These are all the matchers that can be reached from the cache entry's messageTarget.
      /// The array may be null if it has not been calculated yet.
      /// </summary>
      internal Matcher[] wildMatchers;
      /// <summary>
      /// This is kept to compare against the wildGeneration in the AdminSpace to
      /// see if anything in the matcher tree has changed.
      /// When a wildcard is added, it forces the cache to be recalculated
      /// only the next time a subscriber goes to find its way to the message target.
      /// </summary>
      internal long wildGeneration;

      ///////
      /// <summary>
      /// This is an optimization to the list of matchers that always gets recalculated each key re-lookup.
      /// By keping around a consolidation of those wildMatchers and the exactMatcher(if applicable),
      /// we can speed up consecutive lookups as if they weren't wildcard keys.
      /// </summary>
      internal LeafMatcher consolidated;
      /// <summary>
      /// This is keeps track of the number of subscribers to a CacheEntry(an exact messageTarget).
      /// If one is removed and this entry drops to zero, and there is no exact matcher, then we can
      /// remove it from the cache entirely.
      /// Managed entirely by users of the cache.
      /// </summary>
      internal int refCount = 0;
    }
  
    internal AdminSpace() {
      matchCache = new FastHashtable();
    }

    internal void put(String messageTarget, bool wild, MatchTarget subscriberTarget) {
      // debug
      if (debug.debugIt(32)) {
        debug.debug(-165922073994779L, "put", messageTarget, new java.lang.Boolean(wild), subscriberTarget);
      }

      if (!wild) {  // not wild, optimize by changing a simple matcher
        CacheEntry ce = createCacheEntry(messageTarget);
        // The generation is bumped before and again after the change, so it moves by two per
        // update; a reader seeing a different value than before its read knows an update
        // overlapped.
        long tmpGeneration = System.Threading.Volatile.Read(ref ce.exactGeneration) + 1; // usually exact update will be locked
        System.Threading.Volatile.Write(ref ce.exactGeneration, tmpGeneration);
        LeafMatcher exactLeaf = ce.exactMatcher;     // if this cache entry already had one, do the trick
        if (exactLeaf == null) {
          ce.exactMatcher = exactLeaf = new LeafMatcher();
        }

        // wipe out the consolidated
        ce.consolidated = null;

        try {
          exactLeaf.put(messageTarget, null, subscriberTarget, null, null);
        } catch (System.Exception ex) {
          // Only Java runtime exceptions are wrapped as MatchingException; anything else is
          // rethrown unchanged.
          java.lang.RuntimeException re = ikvm.runtime.Util.mapException(ex) as java.lang.RuntimeException;
          if (re == null) {
            throw;
          }
          throw new MatchingException(ExceptionBuilder.buildReasonString(-1200843245, new object[] {re}));
        } finally {
          // The second bump runs in finally so a failing put still leaves the generation changed
          // and readers still notice the attempt.
          tmpGeneration = System.Threading.Volatile.Read(ref ce.exactGeneration) + 1;
          System.Threading.Volatile.Write(ref ce.exactGeneration, tmpGeneration);
        }
      } else {
        // wild, take more expensive approach
        // tie up wildGeneration update at all costs before leaving send().
        long tmpWildGeneration = System.Threading.Volatile.Read(ref wildGeneration) + 1;
        // Bumping the shared generation makes every cache entry's wildMatchers stale at once,
        // since any cached topic may now match the new wildcard.
        System.Threading.Volatile.Write(ref wildGeneration, tmpWildGeneration);
        if (root == null) {
          // The wildcard tree is built lazily on the first wild put and also holds null topics.
          root = new SubjectMatcher(true/*allow null branch target*/, true);
        }

        try {
          root.put(messageTarget, null, subscriberTarget, null, null);
        } catch (System.Exception ex) {
          java.lang.RuntimeException re = ikvm.runtime.Util.mapException(ex) as java.lang.RuntimeException;
          if (re == null) {
            throw;
          }
          throw new MatchingException(ExceptionBuilder.buildReasonString(-1200843245, new object[] {re}));
        } finally {
          // Done in finally so the generation still changes if root.put throws part way through.
          tmpWildGeneration = System.Threading.Volatile.Read(ref wildGeneration) + 1;
          System.Threading.Volatile.Write(ref wildGeneration, tmpWildGeneration);
        }
      }

      // debug
      if (debug.debugIt(64)) {
        debug.debug(-142394261359015L, "put");
      }
    }

    internal CacheEntry get(String messageTarget) {
      // debug
      if (debug.debugIt(32)) {
        debug.debug(-165922073994779L, "get", messageTarget);
      }

      CacheEntry ce = (CacheEntry)matchCache.get(messageTarget);

      // debug
      if (debug.debugIt(64)) {
        debug.debug(-142394261359015L, "get", ce);
      }
      return ce;
    }

    /// <summary>
    /// This version assumes that writer calls it.
    /// It does things like consolidate the whole cache entry into a leaf matcher,
    /// if that is possible.  It also may acutally expensively run down the whole tree
    /// to collect all possible wildcard matches.
    /// It can't proceed unless the AdminSpace is locked somehow.
    /// </summary>

    internal CacheEntry getLocked(String messageTarget) {
      // debug
      if (debug.debugIt(32)) {
        debug.debug(-165922073994779L, "getLocked", messageTarget);
      }

      // Unlike get, this always adds an entry for the topic, so lookups grow the cache until
      // unCache or clear.
      CacheEntry ce = createCacheEntry(messageTarget);

      // A generation mismatch means the wildcard tree changed since this entry was computed, so
      // both derived fields are dropped.
      if (ce.wildGeneration != System.Threading.Volatile.Read(ref wildGeneration)) {
        // throw away possibly matching stuff from consolidated and matchers
        // which results in us getting a fresh calculation
        ce.consolidated = null;
        ce.wildMatchers = null;
      }

      if (ce.consolidated != null) {
        // debug
        if (debug.debugIt(64)) {
          debug.debug(-142394261359015L, "getLocked", ce);
        }
        return ce;
      }

      // With no wildcard tree, wildMatchers stays null and only the exact matcher is consolidated.
      if (ce.wildMatchers == null && root != null) {
        // calculate wildMatchers.  Make sure to also update master wildGeneration.
        CacheingSearchResults tempSearchResults = new CacheingSearchResults(null);
        try {
          root.get(messageTarget, null, tempSearchResults);
        } catch (BadMessageFormatMatchingException b) {
          throw new MatchingException(ExceptionBuilder.buildReasonString(-1200843245, new object[] {b}));
        } catch (System.Exception ex) {
          java.lang.RuntimeException re = ikvm.runtime.Util.mapException(ex) as java.lang.RuntimeException;
          if (re == null) {
            throw;
          }
          throw new MatchingException(ExceptionBuilder.buildReasonString(-1200843245, new object[] {re}));
        }
        // The entry records the generation read after the search, so a later wild put or remove
        // makes it stale again.
        ce.wildMatchers = tempSearchResults.getMatchers();
        ce.wildGeneration = System.Threading.Volatile.Read(ref wildGeneration);
      }

      // Consolildate the results into ce.consolidated
      LeafMatcher accumulatedLeafMatcher = new LeafMatcher();
      if (ce.wildMatchers != null) {
        for (int count = 0; count < ce.wildMatchers.Length; count++) {
          // Every matcher collected by the search is cast to LeafMatcher; a non-leaf result would
          // fail here.
          accumulatedLeafMatcher.merge((LeafMatcher)ce.wildMatchers[count]);
        }
      }
      if (ce.exactMatcher != null) {
        accumulatedLeafMatcher.merge(ce.exactMatcher);
      }
      ce.consolidated = accumulatedLeafMatcher;

      // debug
      if (debug.debugIt(64)) {
        debug.debug(-142394261359015L, "getLocked", ce);
      }

      return ce;
    }

    internal void remove(String messageTarget, bool wild, MatchTarget subscriberTarget) {
      // debug
      if (debug.debugIt(32)) {
        debug.debug(-165922073994779L, "remove", messageTarget, new java.lang.Boolean(wild), subscriberTarget);
      }

      if (wild) {
        if (root == null) {
          // Removing a wildcard before any was added is reported as a matching error.
          throw new MatchingException(ExceptionBuilder.buildReasonString(-1617888306, new object[] {messageTarget, subscriberTarget}));
        }

        long wg = System.Threading.Volatile.Read(ref wildGeneration) + 1;
        System.Threading.Volatile.Write(ref wildGeneration, wg);    // tie up wildGeneration update at all costs before leaving send().

        try {
          // The tree's remove returns the new root, which may differ from the old one.
          root = (SubjectMatcher)root.remove(messageTarget, null, subscriberTarget, null, -1);
        } catch (System.Exception ex) {
          java.lang.RuntimeException re = ikvm.runtime.Util.mapException(ex) as java.lang.RuntimeException;
          if (re == null) {
            throw;
          }
          throw new MatchingException(ExceptionBuilder.buildReasonString(-1200843245, new object[] {re}));
        } finally {
          wg = System.Threading.Volatile.Read(ref wildGeneration) + 1;
          System.Threading.Volatile.Write(ref wildGeneration, wg);
        }
      } else {
        // a null matcher
        CacheEntry ce = (CacheEntry)matchCache.get(messageTarget);
        if (ce == null || ce.exactMatcher == null) {
          // A missing entry or missing exact matcher means the exact subscription was never added.
          throw new MatchingException(ExceptionBuilder.buildReasonString(-980208654, new object[] {messageTarget, subscriberTarget}));
        }

        // take locked route to be sure not to messa with writers.
        long eg = System.Threading.Volatile.Read(ref ce.exactGeneration) + 1;
        System.Threading.Volatile.Write(ref ce.exactGeneration, eg);
        try {
          // Remove can return null once the last subscriber is gone; that null is what lets the
          // entry be dropped below.
          ce.exactMatcher = (LeafMatcher)ce.exactMatcher.remove(messageTarget, null, subscriberTarget, null, -1);
        } catch (System.Exception ex) {
          java.lang.RuntimeException re = ikvm.runtime.Util.mapException(ex) as java.lang.RuntimeException;
          if (re == null) {
            throw;
          }
          // On failure the generation is still bumped a second time so readers see a finished
          // update.
          eg = System.Threading.Volatile.Read(ref ce.exactGeneration) + 1;
          System.Threading.Volatile.Write(ref ce.exactGeneration, eg);
          throw new MatchingException(ExceptionBuilder.buildReasonString(-1200843245, new object[] {re}));
        }

        // get rid of matchCache entry if it's now unused
        if (ce.exactMatcher == null && ce.refCount == 0) {
          // if it has a refCount, then keep it around until the last unsubscriber goes away
          // but then we don't know if the key is short, so have to climb the matcher tree later
          // when the producers come
          if (ce.wildMatchers == null || ce.wildGeneration != System.Threading.Volatile.Read(ref wildGeneration) || ce.wildMatchers.Length == 0) {
            matchCache.remove(messageTarget);
          }
        }

        // Cleared even when the entry stays, since it no longer matches the exact subscribers.
        ce.consolidated = null;

        // we'll have the producers recalculate the wildGeneration
        // do it last to hold lock until we're done
        eg = System.Threading.Volatile.Read(ref ce.exactGeneration) + 1;
        // Bumped last so the generation stays in its odd, in-progress state until all changes
        // above are done.
        System.Threading.Volatile.Write(ref ce.exactGeneration, eg);
      }

      // debug
      if (debug.debugIt(64)) {
        debug.debug(-142394261359015L, "remove");
      }
    }

    /// <summary>
    /// Because the only way to get rid of old matches is to change the overall tree, we
    /// basically destroy the whole thing and start over.
    /// </summary>

    internal void clear() {
      // debug
      if (debug.debugIt(32)) {
        debug.debug(-165922073994779L, "clear");
      }

      // Dropping the root and replacing the cache discards all subscriptions, exact and wild.
      root = null;

      // Every entry is discarded with the cache, so no old generation can be compared against
      // zero.
      System.Threading.Volatile.Write(ref wildGeneration, 0L); // don't even need to start at 1.
      matchCache = new FastHashtable();

      // debug
      if (debug.debugIt(64)) {
        debug.debug(-142394261359015L, "clear");
      }
    }

    /// <summary>
    /// helpers can do this.
    /// This is here because it refers to the matchCache
    /// </summary>

    private CacheEntry createCacheEntry(String top) {
      // debug
      if (debug.debugIt(32)) {
        debug.debug(-165922073994779L, "createCachEntry", top);
      }

      // Returns the existing entry for the topic, or adds and returns a new empty one.
      CacheEntry ce = (CacheEntry)matchCache.get(top);
      if (ce == null) {
        ce = new CacheEntry();
        matchCache.put(top, ce);
      }

      // debug
      if (debug.debugIt(64)) {
        debug.debug(-142394261359015L, "createCacheEntry", ce);
      }

      return ce;
    }

    /// <summary>
    /// An entry is removed only when no subscriber holds it and no exact subscription remains.
    /// </summary>
    internal void unCache(String top, CacheEntry ce) {
      if (ce.refCount == 0 && ce.exactMatcher == null)
        matchCache.remove(top);
    }

    static AdminSpace() {
      debug = new DebugObject("AdminSpace");
    }
  }

}
