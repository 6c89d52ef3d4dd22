/*
 * Keeps subscriptions split two ways: exact ids, each held in a per-id cache entry, and wildcard
 * ids, held in one shared matcher tree. A lookup for an id combines both with the admin entries
 * for that id. put and remove parse a selector into conjunctions and register or unregister the
 * target under each one. Around every change they bump a generation counter before and after, so
 * the counter is odd while the change is in flight. get first tries a lock-free read and keeps its
 * results only if none of four snapshotted counters was odd or moved; otherwise it clears results
 * and redoes the work in pessimisticGet under a lock on the match space. pessimisticGet also
 * refills the entry's wildcard list and, when allowed, a reusable result, so later optimistic gets
 * can skip the tree.
 */
using System;
using System.Threading;
using IKVM.Runtime;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.matching.selector;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.matching
{
	/// <summary>
	/// Implements FastHashtable.RehashFilter so matchCache can ask shouldRetain whether to keep an
	/// entry.
	/// </summary>
	sealed class SubscriptionSpace : java.lang.Object, ClientExceptionConstants, ExceptionConstants, ClientLogConstants, LogConstants, BuildConstants, FastHashtable.RehashFilter
	{
		#region Fields

		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		private static DebugObject debug;
		/// <summary>
		/// Maps an id string to its CacheEntry, which holds the exact matcher for that id plus
		/// cached wildcard lookups and results.
		/// </summary>
		internal FastHashtable matchCache;
		/// <summary>
		/// Sequence counter for the wildcard tree: odd while put or remove is changing root, even
		/// otherwise. Each change adds 2 in total, e.g. 6, then 7 during the change, then 8 after.
		/// Entries compare their stored copy against it to detect stale wildcard lists.
		/// </summary>
		internal long wildGeneration;
		/// <summary>
		/// Shared tree holding the wildcard subscriptions. It is created on the first wildcard put
		/// and replaced by whatever Matcher.remove returns.
		/// </summary>
		internal Matcher root;
		internal AdminSpace admin;
		internal MatchSpace matchSpace;
		/// <summary>
		/// Reused across put calls: prime receives the previous parser, and its result is stored
		/// back here.
		/// </summary>
		internal MatchParser parser;
		internal DefaultResolver defaultResolver;
		internal PositionAssigner positionAssigner;
		/// <summary>
		/// Filled in by SchemaTarget.getSchemaTarget during chooseResolver and read back from
		/// there.
		/// </summary>
		internal SchemaTarget.Results schemaResults;
		/// <summary>
		/// The counters from here down feed statistics only.
		/// </summary>
		private int exactPuts;
		private int wildPuts;
		private int resultCacheHitGets;
		private int wildCacheHitGets;
		private int wildCacheMissGets;
		private int exactMatches;
		private int resultsCached;
		private int removals;
		private int cacheCreates;
		private int cacheRemoves;
		/// <summary>
		/// Gets that finished on the lock-free path with all generations unchanged.
		/// </summary>
		private int optimisticGets;
		private int pessimisticGets;
		/// <summary>
		/// Counts gets sent to pessimisticGet because the entry was missing or stale. statistics
		/// subtracts it from pessimisticGets.
		/// </summary>
		private int puntsDueToCache;
		#endregion

		#region Constructors

		static SubscriptionSpace()
		{
			debug = new DebugObject("SubscriptionSpace");
		}

		/// <summary>
		/// The match cache's initial size comes from the session configuration. No entries exist
		/// until the first put or pessimistic get.
		/// </summary>
		internal SubscriptionSpace(MatchSpace matchSpace, AdminSpace admin)
		{
			this.wildGeneration = 0L;
			this.defaultResolver = new DefaultResolver();
			this.positionAssigner = new PositionAssigner();
			this.schemaResults = new SchemaTarget.Results();
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "SubscriptionSpace", matchSpace, admin);
			}
			this.matchSpace = matchSpace;
			this.admin = admin;
			this.matchCache = new FastHashtable(SessionConfig.getSessionConfig().MATCH_CACHE_INITIAL_CAPACITY);
			// Registers shouldRetain so matchCache can drop entries that no longer carry an exact
			// matcher.
			this.matchCache.setRehashFilter(this);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "SubscriptionSpace");
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Parses selector into conjunctions, registers target under id in the exact cache entry or
		/// in the wildcard root, and returns the conjunctions. remove must later be given this same
		/// array and the same replicas vector. A null result means no selector test. An empty array
		/// means the selector can never match, and nothing is registered. With two or more
		/// conjunctions, replicas must be non-null.
		/// </summary>
		internal Conjunction[] put(string id, bool wild, string selector, MatchTarget target, MatchTarget[] joinTargets, Resolver resolver, InternTable interns, FastVector replicas)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "put", new object[]
                {
                    id,
                    new java.lang.Boolean(wild),
                    selector,
                    target,
                    joinTargets,
                    resolver,
                    interns,
                    replicas
                });
			}
			Conjunction[] conjunctions = null;
			// A null or all-whitespace selector skips parsing and leaves conjunctions null.
			if (selector != null && java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(selector)) != 0)
			{
				try
				{
					this.parser = MatchParser.prime(this.parser, selector, false);
					Selector parsed = this.parser.getSelector();
					// A parsed Selector of type 2 is refused, both here and again after
					// resolution.
					if (parsed.type == 2)
					{
						throw new QuerySyntaxException(selector);
					}
					if (resolver == null)
					{
						// Without a caller-supplied resolver, one is picked from the id's schema
						// target, falling back to defaultResolver.
						resolver = this.chooseResolver(id, wild);
					}
					parsed = Transformer.resolve(parsed, resolver, this.positionAssigner);
					if (parsed.type == 2)
					{
						throw new QuerySyntaxException(selector);
					}
					// The resolved selector is put in disjunctive normal form and split into
					// conjunctions. For example, a OR (b AND c) yields two, and each is registered
					// separately below.
					conjunctions = Transformer.organizeTests(Transformer.DNF(parsed));
					if (debug.debugIt(16))
					{
						debug.debug(-153415734321212L, "put", parsed, "Back from organizeTests with " + conjunctions);
					}
					if (debug.debugIt(16))
					{
						if (conjunctions == null)
						{
							debug.debug(-153415734321212L, "put", parsed, "transformed to true");
						}
						else if (conjunctions.Length == 0)
						{
							debug.debug(-153415734321212L, "put", parsed, "transformed to false");
						}
						else
						{
							for (int i = 0; i < conjunctions.Length; i++)
							{
								debug.debug(-153415734321212L, "put", parsed, "disjunct " + i, conjunctions[i]);
							}
						}
					}
				}
				catch (System.Exception x)
				{
					// Runtime failures from parsing or transformation become a query syntax error
					// carrying the original exception; other exceptions propagate unchanged.
					java.lang.RuntimeException ex = ByteCodeHelper.MapException<java.lang.RuntimeException>(x, ByteCodeHelper.MapFlags.None);
					if (ex == null)
					{
						throw;
					}
					java.lang.Throwable.instancehelper_printStackTrace(ex);
					string text = ExceptionBuilder.buildReasonString(-1200843245, new object[]
					{
						ex
					});
					throw new QuerySyntaxException(text);
				}
			}
			// An always-false selector returns at once, without touching any matcher or generation
			// counter.
			if (conjunctions != null && conjunctions.Length == 0)
			{
				return conjunctions;
			}
			// Each disjunct gets its own copy of target. replicas.m_data[k] is paired with
			// conjunctions[k], so the vector must be empty on entry for the indexes to line up.
			if (conjunctions != null && conjunctions.Length > 1)
			{
				for (int j = 0; j < conjunctions.Length; j++)
				{
					replicas.addElement(target.duplicate());
				}
			}
			else
			{
				// Local only: with zero or one conjunction, the caller's vector is left untouched
				// and target itself is registered.
				replicas = null;
			}
			if (!wild)
			{
				// Creates the entry if absent, which also pins the admin entry for id through its
				// refCount.
				SubscriptionSpace.CacheEntry cacheEntry = this.getCacheEntry(id, true);
				// Makes exactGeneration odd so a concurrent optimistic get falls back. The finally
				// below makes it even again even if the put fails.
				Volatile.Write(ref cacheEntry.exactGeneration, Volatile.Read(ref cacheEntry.exactGeneration) + 1L);
				Matcher matcher = cacheEntry.exactMatcher;
				// An existing matcher that is not a ContentMatcher is reused as is. Otherwise a
				// new matcher is built from the first conjunction, with the old ContentMatcher (or
				// null) passed to the factory.
				if (matcher == null || matcher is ContentMatcher)
				{
					ContentMatcher contentMatcher = (ContentMatcher)matcher;
					matcher = Factory.createMatcher(-1, (conjunctions != null) ? conjunctions[0] : null, contentMatcher);
					cacheEntry.exactMatcher = matcher;
				}
				// Once any subscription with a selector is on this id, the entry stops caching
				// per-id results; nothing here clears the flag.
				cacheEntry.noResultCache = (cacheEntry.noResultCache | (conjunctions != null));
				// Drops any cached result so the next get recomputes it with the new subscription
				// included.
				cacheEntry.cachedResults = null;
				try
				{
					if (conjunctions == null)
					{
						matcher.put(id, null, target, interns, joinTargets);
					}
					else if (conjunctions.Length == 1)
					{
						matcher.put(id, conjunctions[0], target, interns, joinTargets);
					}
					else
					{
						for (int k = 0; k < conjunctions.Length; k++)
						{
							matcher.put(id, conjunctions[k], (MatchTarget)replicas.m_data[k], interns, joinTargets);
						}
					}
				}
				catch (System.Exception x)
				{
					java.lang.RuntimeException ex = ByteCodeHelper.MapException<java.lang.RuntimeException>(x, ByteCodeHelper.MapFlags.None);
					if (ex == null)
					{
						throw;
					}
					string text = ExceptionBuilder.buildReasonString(-1200843245, new object[]
					{
						ex
					});
					throw new MatchingException(text);
				}
				finally
				{
					Volatile.Write(ref cacheEntry.exactGeneration, Volatile.Read(ref cacheEntry.exactGeneration) + 1L);
				}
				this.exactPuts++;
			}
			else
			{
				// An odd wildGeneration invalidates every entry's wildcard list at once, because
				// each entry compares its stored copy against it. The finally below returns it to
				// even.
				Volatile.Write(ref this.wildGeneration, Volatile.Read(ref this.wildGeneration) + 1L);
				if (this.root == null)
				{
					this.root = new SubjectMatcher(true, false);
				}
				try
				{
					if (conjunctions == null)
					{
						this.root.put(id, null, target, interns, joinTargets);
					}
					else if (conjunctions.Length == 1)
					{
						this.root.put(id, conjunctions[0], target, interns, joinTargets);
					}
					else
					{
						for (int l = 0; l < conjunctions.Length; l++)
						{
							this.root.put(id, conjunctions[l], (MatchTarget)replicas.m_data[l], interns, joinTargets);
						}
					}
				}
				catch (System.Exception x)
				{
					java.lang.RuntimeException ex = ByteCodeHelper.MapException<java.lang.RuntimeException>(x, ByteCodeHelper.MapFlags.None);
					if (ex == null)
					{
						throw;
					}
					string text = ExceptionBuilder.buildReasonString(-1200843245, new object[]
					{
						ex
					});
					throw new MatchingException(text);
				}
				finally
				{
					Volatile.Write(ref this.wildGeneration, Volatile.Read(ref this.wildGeneration) + 1L);
				}
				this.wildPuts++;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "put", conjunctions);
			}
			return conjunctions;
		}

		/// <summary>
		/// Undoes a put; conjuncts and replicas must be what put returned and filled for the same
		/// id, wild flag and target. Throws MatchingException when the id has no exact matcher
		/// (exact case) or no wildcard tree exists yet (wild case).
		/// </summary>
		internal void @remove(string id, bool wild, Conjunction[] conjuncts, MatchTarget target, InternTable interns, FastVector replicas)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "remove", id, new java.lang.Boolean(wild), conjuncts, target, interns);
			}
			if (!wild)
			{
				// Looked up without creating, so removing an unknown id fails rather than
				// allocating an entry.
				SubscriptionSpace.CacheEntry cacheEntry = (SubscriptionSpace.CacheEntry)this.matchCache.@get(id);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "remove", "About to process removal of exact matcher:" + ((cacheEntry == null) ? null : cacheEntry.exactMatcher));
				}
				if (cacheEntry == null || cacheEntry.exactMatcher == null)
				{
					string text = ExceptionBuilder.buildReasonString(-980208654, new object[]
					{
						id,
						target
					});
					throw new MatchingException(text);
				}
				// Odd while the exact matcher changes. The success path and the catch each add one
				// more increment before leaving, so the counter ends even either way.
				Volatile.Write(ref cacheEntry.exactGeneration, Volatile.Read(ref cacheEntry.exactGeneration) + 1L);
				try
				{
					if (conjuncts == null)
					{
						if (debug.debugIt(16))
						{
							debug.debug(-153415734321212L, "remove", "Null query remove");
						}
						// Matcher.remove returns the matcher to keep, possibly null, and that
						// value replaces the entry's field.
						cacheEntry.exactMatcher = cacheEntry.exactMatcher.@remove(id, null, target, interns, -1);
					}
					else if (conjuncts.Length == 1)
					{
						if (debug.debugIt(16))
						{
							debug.debug(-153415734321212L, "remove", "Process matcher remove query for: " + conjuncts[0]);
						}
						cacheEntry.exactMatcher = cacheEntry.exactMatcher.@remove(id, conjuncts[0], target, interns, -1);
					}
					else
					{
						for (int i = 0; i < conjuncts.Length; i++)
						{
							if (debug.debugIt(16))
							{
								debug.debug(-153415734321212L, "remove", "Process matcher remove query for: " + conjuncts[i]);
							}
							cacheEntry.exactMatcher = cacheEntry.exactMatcher.@remove(id, conjuncts[i], (MatchTarget)replicas.m_data[i], interns, -1);
						}
					}
				}
				catch (System.Exception x)
				{
					java.lang.RuntimeException ex = ByteCodeHelper.MapException<java.lang.RuntimeException>(x, ByteCodeHelper.MapFlags.None);
					if (ex == null)
					{
						throw;
					}
					Volatile.Write(ref cacheEntry.exactGeneration, Volatile.Read(ref cacheEntry.exactGeneration) + 1L);
					debug.debugX(ex);
					string text2 = ExceptionBuilder.buildReasonString(-1200843245, new object[]
					{
						ex
					});
					throw new MatchingException(text2);
				}
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "remove", "Exact matcher is now: " + cacheEntry.exactMatcher);
				}
				// The entry is dropped when it has no exact matcher and its wildcard list is
				// absent, stale against the current wildGeneration, or empty; pessimisticGet
				// recreates it from root on a later get. Dropping it releases one admin reference,
				// and the admin entry is uncached once none remain.
				if (cacheEntry.exactMatcher == null && (cacheEntry.wildMatchers == null || cacheEntry.wildGeneration != Volatile.Read(ref this.wildGeneration) || cacheEntry.wildMatchers.Length == 0))
				{
					this.matchCache.@remove(id);
					cacheEntry.admins.refCount--;
					if (cacheEntry.admins.refCount == 0)
					{
						this.admin.unCache(id, cacheEntry.admins);
					}
					this.cacheRemoves++;
				}
				cacheEntry.cachedResults = null;
				Volatile.Write(ref cacheEntry.exactGeneration, Volatile.Read(ref cacheEntry.exactGeneration) + 1L);
			}
			else
			{
				if (this.root == null)
				{
					string text3 = ExceptionBuilder.buildReasonString(-1617888306, new object[]
					{
						id,
						target
					});
					throw new MatchingException(text3);
				}
				Volatile.Write(ref this.wildGeneration, Volatile.Read(ref this.wildGeneration) + 1L);
				try
				{
					if (conjuncts == null)
					{
						// root can become null after its last subscription is removed. A later
						// wildcard remove then fails at the check above, and a later wildcard put
						// recreates it.
						this.root = this.root.@remove(id, null, target, interns, -1);
					}
					else if (conjuncts.Length == 1)
					{
						this.root = this.root.@remove(id, conjuncts[0], target, interns, -1);
					}
					else
					{
						for (int i = 0; i < conjuncts.Length; i++)
						{
							this.root = this.root.@remove(id, conjuncts[i], (MatchTarget)replicas.m_data[i], interns, -1);
						}
					}
				}
				catch (System.Exception x)
				{
					java.lang.RuntimeException ex = ByteCodeHelper.MapException<java.lang.RuntimeException>(x, ByteCodeHelper.MapFlags.None);
					if (ex == null)
					{
						throw;
					}
					string text4 = ExceptionBuilder.buildReasonString(-1200843245, new object[]
					{
						ex
					});
					throw new MatchingException(text4);
				}
				finally
				{
					Volatile.Write(ref this.wildGeneration, Volatile.Read(ref this.wildGeneration) + 1L);
				}
			}
			// Counted for both exact and wildcard removals, but only when no exception was thrown.
			this.removals++;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "remove");
			}
		}

		/// <summary>
		/// Adds to results every target matching id under the given EvalContext, trying first
		/// without a lock. Four counters bracket the work: this space's and the admin's wildcard
		/// generations, and the entry's and its admin entry's exact generations. If any was odd at
		/// the start or differs at the end, pessimisticGet redoes the lookup.
		/// </summary>
		internal void @get(string id, EvalContext ec, SearchResults results)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "get", id, ec, results);
			}
			// Never creates an entry here; a missing entry is left for pessimisticGet to create
			// under the lock.
			SubscriptionSpace.CacheEntry cacheEntry = this.getCacheEntry(id, false);
			if (cacheEntry == null)
			{
				this.puntsDueToCache++;
				this.pessimisticGet(id, ec, results);
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "get");
				}
				return;
			}
			long wildStart = Volatile.Read(ref this.wildGeneration);
			long exactStart = Volatile.Read(ref cacheEntry.exactGeneration);
			long adminWildStart = Volatile.Read(ref this.admin.wildGeneration);
			long adminExactStart = Volatile.Read(ref cacheEntry.admins.exactGeneration);
			// An odd counter means a writer is mid-change, so reading now could see a half-updated
			// matcher.
			if ((wildStart & 1L) != 0L || (exactStart & 1L) != 0L || (adminWildStart & 1L) != 0L || (adminExactStart & 1L) != 0L)
			{
				this.pessimisticGet(id, ec, results);
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "get");
				}
				return;
			}
			// Falls back in four cases: the entry's wildcard list was built under another
			// wildGeneration, result caching is allowed but no result is stored yet, the admin
			// wildcard generation moved, or the admin entry has no consolidated matcher.
			// pessimisticGet refills these.
			if (wildStart != cacheEntry.wildGeneration || (!cacheEntry.noResultCache && cacheEntry.cachedResults == null) || adminWildStart != cacheEntry.admins.wildGeneration || cacheEntry.admins.consolidated == null)
			{
				this.puntsDueToCache++;
				this.pessimisticGet(id, ec, results);
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "get");
				}
				return;
			}
			lock (results)
			{
			}
			System.Exception failure = null;
			try
			{
				// A stored result is used only if results accepts it. Otherwise the full match
				// runs over the cached wildcard matchers, then the exact matcher, then the admin
				// consolidated matcher.
				if (cacheEntry.cachedResults != null && results.acceptCacheable(cacheEntry.cachedResults))
				{
					this.resultCacheHitGets++;
				}
				else
				{
					// Sizes the context's evaluation cache from the match space's subexpressions
					// before any matcher evaluates.
					ec.prepareCache(this.matchSpace.subExpr.evalCacheSize());
					if (cacheEntry.wildMatchers != null)
					{
						for (int i = 0; i < cacheEntry.wildMatchers.Length; i++)
						{
							if (debug.debugIt(16))
							{
								debug.debug(-153415734321212L, "get", "Do wild match against" + cacheEntry.wildMatchers[i]);
							}
							cacheEntry.wildMatchers[i].@get(null, ec, results);
						}
						this.wildCacheHitGets++;
					}
					if (cacheEntry.exactMatcher != null)
					{
						debug.debug(-153415734321212L, "get", "Do exact match against matcher: " + cacheEntry.exactMatcher);
						cacheEntry.exactMatcher.@get(null, ec, results);
						this.exactMatches++;
					}
					cacheEntry.admins.consolidated.@get(null, null, results);
				}
			}
			catch (System.Exception x)
			{
				// Runtime exceptions and errors are held rather than thrown, because they are
				// reported only if the generation recheck below finds no concurrent change.
				// Anything else propagates at once.
				failure = ByteCodeHelper.MapException<java.lang.RuntimeException>(x, ByteCodeHelper.MapFlags.None);
				if (failure == null)
				{
					failure = ByteCodeHelper.MapException<java.lang.Error>(x, ByteCodeHelper.MapFlags.None);
					if (failure == null)
					{
						throw;
					}
				}
			}
			// A moved counter means a writer ran during the read. Partial results are discarded
			// through reset, the lookup is repeated under the lock, and any held failure is
			// dropped.
			if (wildStart != Volatile.Read(ref this.wildGeneration) || exactStart != Volatile.Read(ref cacheEntry.exactGeneration) || adminWildStart != Volatile.Read(ref this.admin.wildGeneration) || adminExactStart != Volatile.Read(ref cacheEntry.admins.exactGeneration))
			{
				results.reset();
				this.pessimisticGet(id, ec, results);
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "get");
				}
				return;
			}
			// With the data unchanged, a held failure is real and is reported as a
			// MatchingException.
			if (failure != null)
			{
				string text = ExceptionBuilder.buildReasonString(-1200843245, new object[]
				{
					failure
				});
				throw new MatchingException(text);
			}
			this.optimisticGets++;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "get");
			}
		}

		/// <summary>
		/// Drops every subscription by discarding root and the whole match cache, and restarts
		/// wildGeneration at 0. Statistics counters are left as they are.
		/// </summary>
		internal void clear()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "clear");
			}
			this.root = null;
			Volatile.Write(ref this.wildGeneration, 0L);
			this.matchCache = new FastHashtable(SessionConfig.getSessionConfig().MATCH_CACHE_INITIAL_CAPACITY);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "clear");
			}
		}

		internal void statistics(java.io.PrintWriter printWriter)
		{
			// pessimisticGets includes calls made after a punt, so subtracting puntsDueToCache
			// leaves the other fallbacks. For example, 10 pessimistic gets with 4 punts prints 6.
			// Fallbacks in get for odd or changed generations are not counted as punts.
			int truePessimisticGets = this.pessimisticGets - this.puntsDueToCache;
			printWriter.println(string.Concat(new string[]
			{
				"Exact puts: ", 
				this.exactPuts.ToString(), 
				", Wildcard generation: ", 
				Volatile.Read(ref this.wildGeneration).ToString(), 
				", Wildcard puts: ", 
				this.wildPuts.ToString(), 
				", Wildcard-Cache-hit gets: ", 
				this.wildCacheHitGets.ToString(), 
				", Wildcard-Cache-miss gets: ", 
				this.wildCacheMissGets.ToString(), 
				", Result-Cache-hit gets: ", 
				this.resultCacheHitGets.ToString(), 
				", Exact matches: ", 
				this.exactMatches.ToString(), 
				", Results cached: ", 
				this.resultsCached.ToString(), 
				", Removals:", 
				this.removals.ToString(), 
				", Cache entries created:", 
				this.cacheCreates.ToString(), 
				", Cache entries removed:", 
				this.cacheRemoves.ToString(), 
				", Optimistic gets:", 
				this.optimisticGets.ToString(), 
				", True Pessimistic gets:", 
				truePessimisticGets.ToString(), 
				", Mutating gets:", 
				this.puntsDueToCache.ToString()
			}));
		}

		/// <summary>
		/// Returns the entry for id, or null when it is absent and create is false. A created entry
		/// takes its admin entry from admin.getLocked and increments that entry's refCount; remove
		/// and shouldRetain decrement it when the entry leaves the cache.
		/// </summary>
		internal SubscriptionSpace.CacheEntry getCacheEntry(string id, bool create)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getCacheEntry", id, new java.lang.Boolean(create));
			}
			SubscriptionSpace.CacheEntry cacheEntry = (SubscriptionSpace.CacheEntry)this.matchCache.@get(id);
			if (cacheEntry == null && create)
			{
				cacheEntry = new SubscriptionSpace.CacheEntry();
				cacheEntry.admins = this.admin.getLocked(id);
				cacheEntry.admins.refCount++;
				this.matchCache.put(id, cacheEntry);
				this.cacheCreates++;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getCacheEntry", cacheEntry);
			}
			return cacheEntry;
		}

		/// <summary>
		/// Callback for matchCache's rehash filter. Entries with an exact matcher are kept. Any
		/// other entry is dropped after releasing its admin reference the same way remove does.
		/// </summary>
		public bool shouldRetain(object key, object val)
		{
			SubscriptionSpace.CacheEntry cacheEntry = (SubscriptionSpace.CacheEntry)val;
			if (cacheEntry.exactMatcher != null)
			{
				return true;
			}
			cacheEntry.admins.refCount--;
			if (cacheEntry.admins.refCount == 0)
			{
				this.admin.unCache((string)key, cacheEntry.admins);
			}
			this.cacheRemoves++;
			return false;
		}

		/// <summary>
		/// getSchemaTarget records its match in schemaResults, and the schema is read from
		/// schemaResults.target. A null target or null schema selects defaultResolver.
		/// </summary>
		private Resolver chooseResolver(string id, bool wild)
		{
			SchemaTarget schemaTarget = SchemaTarget.getSchemaTarget(id, wild, this.matchSpace, this.schemaResults);
			if (schemaTarget == null || schemaTarget.schema == null)
			{
				return this.defaultResolver;
			}
			return this.schemaResults.target.schema;
		}

		/// <summary>
		/// Does the lookup under a lock on matchSpace, creating the entry if needed and refreshing
		/// its derived data so later optimistic gets for id can succeed. It fills results in the
		/// same order as get.
		/// </summary>
		private void pessimisticGet(string id, EvalContext ec, SearchResults results)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "pessimisticGet", id, ec, results);
			}
			lock (this.matchSpace)
			{
				SubscriptionSpace.CacheEntry cacheEntry = this.getCacheEntry(id, true);
				// A stale generation on either the wildcard tree or the admin side invalidates
				// both the stored result and the wildcard list.
				if (cacheEntry.wildGeneration != Volatile.Read(ref this.wildGeneration) || cacheEntry.admins.wildGeneration != Volatile.Read(ref this.admin.wildGeneration))
				{
					cacheEntry.cachedResults = null;
					cacheEntry.wildMatchers = null;
				}
				if (cacheEntry.cachedResults != null && results.acceptCacheable(cacheEntry.cachedResults))
				{
					this.resultCacheHitGets++;
					this.pessimisticGets++;
					if (debug.debugIt(64))
					{
						debug.debug(-142394261359015L, "pessimisticGet");
					}
					return;
				}
				ec.prepareCache(this.matchSpace.subExpr.evalCacheSize());
				if (cacheEntry.wildMatchers != null)
				{
					for (int i = 0; i < cacheEntry.wildMatchers.Length; i++)
					{
						try
						{
							cacheEntry.wildMatchers[i].@get(null, ec, results);
						}
						catch (System.Exception x)
						{
							java.lang.RuntimeException ex = ByteCodeHelper.MapException<java.lang.RuntimeException>(x, ByteCodeHelper.MapFlags.None);
							if (ex == null)
							{
								throw;
							}
							string text = ExceptionBuilder.buildReasonString(-1200843245, new object[]
							{
								ex
							});
							throw new MatchingException(text);
						}
					}
					this.wildCacheHitGets++;
				}
				else if (this.root != null)
				{
					// The wrapper passes matches through to results, and through getMatchers it
					// supplies the list kept as the entry's wildcard matchers. Later gets then
					// skip searching root.
					CacheingSearchResults cacheingSearchResults = new CacheingSearchResults(results);
					try
					{
						this.root.@get(id, ec, cacheingSearchResults);
					}
					catch (System.Exception x)
					{
						java.lang.RuntimeException ex = ByteCodeHelper.MapException<java.lang.RuntimeException>(x, ByteCodeHelper.MapFlags.None);
						if (ex == null)
						{
							throw;
						}
						string text2 = ExceptionBuilder.buildReasonString(-1200843245, new object[]
						{
							ex
						});
						throw new MatchingException(text2);
					}
					cacheEntry.wildMatchers = cacheingSearchResults.getMatchers();
					// Stamps the list with the generation it was built under; get and remove
					// compare against this stamp to detect staleness.
					cacheEntry.wildGeneration = Volatile.Read(ref this.wildGeneration);
					// If the wrapper reports content during the wildcard search, per-id result
					// caching is turned off for the entry.
					cacheEntry.noResultCache |= cacheingSearchResults.hasContent;
					this.wildCacheMissGets++;
				}
				if (cacheEntry.exactMatcher != null)
				{
					try
					{
						cacheEntry.exactMatcher.@get(null, ec, results);
					}
					catch (System.Exception x)
					{
						java.lang.RuntimeException ex = ByteCodeHelper.MapException<java.lang.RuntimeException>(x, ByteCodeHelper.MapFlags.None);
						if (ex == null)
						{
							throw;
						}
						string text3 = ExceptionBuilder.buildReasonString(-1200843245, new object[]
						{
							ex
						});
						throw new MatchingException(text3);
					}
					this.exactMatches++;
				}
				// Re-fetches the admin entry for id before reading its consolidated matcher;
				// refCount is not changed here.
				cacheEntry.admins = this.admin.getLocked(id);
				cacheEntry.admins.consolidated.@get(null, null, results);
				// A result is stored only while the entry allows caching. provideCacheable may
				// return null, in which case nothing is cached.
				if (!cacheEntry.noResultCache)
				{
					cacheEntry.cachedResults = results.provideCacheable(id);
					if (cacheEntry.cachedResults != null)
					{
						this.resultsCached++;
					}
				}
				this.pessimisticGets++;
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "pessimisticGet");
				}
			}
		}
		#endregion

		#region Nested Types

		/// <summary>
		/// Per-id state kept in matchCache. exactMatcher is owned by put and remove, while
		/// wildMatchers and cachedResults are derived data rebuilt by pessimisticGet.
		/// </summary>
		internal sealed class CacheEntry : java.lang.Object
		{
			#region Fields

			internal Matcher exactMatcher;
			/// <summary>
			/// Odd while put or remove changes exactMatcher, even otherwise.
			/// </summary>
			internal long exactGeneration;
			/// <summary>
			/// Wildcard matchers found for this id by searching root. The list is valid only while
			/// wildGeneration equals the space's wildGeneration.
			/// </summary>
			internal Matcher[] wildMatchers;
			internal long wildGeneration;
			/// <summary>
			/// Opaque value from SearchResults.provideCacheable, cleared whenever a subscription
			/// for this id changes.
			/// </summary>
			internal object cachedResults;
			/// <summary>
			/// Once true, no per-id result is stored. It is set by a put with a selector or by a
			/// wildcard search reporting content.
			/// </summary>
			internal bool noResultCache;
			/// <summary>
			/// Shared admin entry for id, counted through its refCount.
			/// </summary>
			internal AdminSpace.CacheEntry admins;

			#endregion
		}
		#endregion
	}
}
