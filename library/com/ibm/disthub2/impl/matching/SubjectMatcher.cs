namespace com.ibm.disthub2.impl.matching
{
	using System;
	using Assert = com.ibm.disthub2.impl.util.Assert;
	using Conjunction = com.ibm.disthub2.impl.matching.selector.Conjunction;
	using EvalContext = com.ibm.disthub2.impl.matching.selector.EvalContext;
	using FastHashtable = com.ibm.disthub2.impl.util.FastHashtable;
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using Hashtable = java.util.Hashtable;
	using ClientLogConstants = com.ibm.disthub2.spi.ClientLogConstants;
	using Enumeration = java.util.Enumeration;
	using String = System.String;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using Modifiers = IKVM.Attributes.Modifiers;

	/// <summary>
	/// Muckle Matcher for Subject strings. Each slash separated component
	/// of the String is a node in a tree structure.
	/// </summary>
	/// <seealso cref="Matcher"/>
	internal sealed class SubjectMatcher : Matcher,
		ClientLogConstants
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void lu() {}

		private const string copyright = ("Licensed Material - Property of Example Corp. " + "\n" + "5648-C63 (c) Copyright Example Corp. 2000, 2004 - All Rights Reserved. " + "\n" + "US Government Users Restricted Rights - Use, duplication or disclosure " + "\n" + "restricted by GSA ADP Schedule Contract with Example Corp.");

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DebugObject debug;

		static SubjectMatcher()
		{
			debug = new DebugObject("AdminSpace");
		}

		/// <summary>
		/// List of exact matches, keyed by string they match.
		/// If none, then will be null.
		/// </summary>
		private FastHashtable exactMatches;

		/// <summary>
		/// List of partial matches. This will be a PartialMatch object with a null
		/// key if there were none.
		/// <p>
		/// For instance, if the matcher had the strings "/a/b/c", "/a/b/d", "/a/x/y/z", and "x/y/z",
		/// then the toplevel PartialMatch would key on "", pointing to the partial match
		/// for "x/y/z" as well as linked to the partial match for "/a". The /a match would point to
		/// the exact match for "/a" itself. The x/y/z would point to an exact match as well,
		/// obviously. The strings "/a/b/c" and "/a/b/d" are exact matches.
		/// </summary>
		private PartialMatch partMatches;

		private bool noContent;

		/// <summary>
		/// Create a SubjectMatcher tree.  Note that this would create an initial tree that has no name nodes.
		/// </summary>
		/// <param name="noExactMatches"> -  whether there are any exact matches in this tree. </param>
		/// <param name="noContent_"> -  whether this subtree has only empty content (so no Conjunctions),
		/// to save space in the cases where there is only a prefix tree.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SubjectMatcher(bool noExactMatches, bool noContent_)
		{
			bool noExactMatches_local = noExactMatches;
			bool noContent_local = noContent_;

			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "SubjectMatcher", (new java.lang.Boolean(noExactMatches_local)), (new java.lang.Boolean(noContent_local)));

			if (!(noExactMatches_local))
			{
				exactMatches = new FastHashtable();
			}

			noContent = noContent_local;
			partMatches = new PartialMatch();

			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "SubjectMatcher");
		}

		/// <summary>
		/// Add a string that will be associated with the content object.  This string can contain wildcards:
		/// A "+" represents a single path segment, and a "#" represents a potentially empty block of path
		/// segments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.disthub2.impl.matching.MatchingException" })]
		internal override void put(string s, Conjunction c, MatchTarget content, InternTable interns, MatchTarget[] addedMatches)
		{
			string str_local = s;
			Conjunction conjunction_local = c;
			MatchTarget val_local = content;
			InternTable interns_local = interns;
			MatchTarget[] addedMatches_local = addedMatches;

			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "put", str_local, conjunction_local, val_local, interns_local, addedMatches_local);

			int plusLoc = findFirstMatchOneWildcard(str_local);
			int hashLoc = findFirstMatchManyWildcard(str_local);

			Matcher match;

			//
			// Just map this string to the match, no wildcards.
			//
			if (plusLoc == -1 && hashLoc == -1)
			{
				match = (Matcher )exactMatches.get(str_local);

				// Make a new mapping if needed.
				if (match == null)
				{
					match = new CacheingMatcher(noContent ? new LeafMatcher() : null);

					exactMatches.put(str_local, match);
				}


				/* Just use our leftover string (empty) as index to make the key the whole string. */
				str_local = "";
			}
			else if (hashLoc != -1 && (plusLoc == -1 || plusLoc > hashLoc))
			{
				// A "#" sequence: the pattern is associated with a prefix up to the wildcard.
				// Points into prefix tree.
				PartialMatch p = partMatches.get(str_local.Substring(0, Math.Max(hashLoc - 1, 0)));

				// The rest of str_local - chopped, refers to something down the tree
				if (str_local.Length - hashLoc > 2)
				{
					str_local = str_local.Substring(hashLoc + 2);
				}
				else
				{
					str_local = "";
				}
				match = p.hashChild;

				// Make a hash matcher if needed.
				if (match == null)
				{
					match = p.hashChild = new InverseSubjectMatcher(noContent);
				}
			}
			else
			{
				// A "+" sequence: said pattern will have to be associated with a prefix up to the wildcard.
				// Points into prefix tree.
				PartialMatch p = partMatches.get(str_local.Substring(0, Math.Max(plusLoc - 1, 0)));

				// The rest of str - chopped, refers to something down the tree
				if (str_local.Length - plusLoc > 2)
				{
					str_local = str_local.Substring(plusLoc + 2);
				}
				else
				{
					str_local = "";
				}
				match = p.starChild;

				// Make a star matcher if needed.
				if (match == null)
				{
					match = p.starChild = new SubjectMatcher(false, noContent);
				}
			}

			match.put(str_local, conjunction_local, val_local, interns_local, addedMatches_local);

			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "put");
		}

		/// <summary>
		/// Get the match(es) for a string.
		/// </summary>
		/// <exception cref="MatchingException"> </exception>
		/// <exception cref="BadMessageFormatMatchingException"> </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.disthub2.impl.matching.MatchingException", "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException" })]
		internal override void get(string s, EvalContext ctx, SearchResults results)
		{
			string str_local = s;
			EvalContext ctx_local = ctx;
			SearchResults results_local = results;

			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "get", str_local, ctx_local, results_local);

			int strLen = str_local.Length;
			PartialMatch match = partMatches; // itr over this list

			while (match != null && match.keylen <= strLen)
			{
				if (match.keylen == 0 || str_local.StartsWith(match.key, StringComparison.Ordinal))
				{
					if (match.starChild != null || match.hashChild != null)
					{
						int seenLen = match.keylen;

						// skip "/" if there is one
						if (seenLen < strLen && seenLen > 0)
						{
							if (str_local[seenLen] != '/')
							{
								match = match.next;
								continue;
							}

							seenLen++;
						}

						//
						// if the leftover starts with the destination prefix character,
						// do not match anything following a wildcard.
						//
						string leftover = str_local.Substring(seenLen);
						if (leftover.Length > 0 && leftover[0] == '\u0001')
						{
							match = match.next;
							continue;
						}

						//
						// Because we have to match zero or more additional subject segments,
						// we recursively match these Matchers only.
						// Don't have to worry about having the special case of
						// advancing to the next block, since we can match zero+ tokens
						//
						if (match.hashChild != null)
						{
							match.hashChild.get(leftover, ctx_local, results_local);
						}

						if (match.starChild != null)
						{
							if (strLen == seenLen)
							{
								match = match.next;
								continue;
							}

							{
								// The wildcard consumes one segment, so we advance past the next "/",
								// which may not exist.
								int newslash = leftover.IndexOf('/');
								if (newslash != -1)
								{
									leftover = leftover.Substring(newslash + 1);
								}
								else
								{
									leftover = "";
								}
							}

							match.starChild.get(leftover, ctx_local, results_local);
						}
					}
				}

				// else the match was partial over a /; do nothing
				match = match.next;
			} // while there is something left.

			if (exactMatches != null)
			{
				// if null, this matches nothing but hash or plus, which should be done at the top level
				Matcher bla = (Matcher )exactMatches.get(str_local);
				if (bla != null)
				{
					bla.get(str_local, ctx_local, results_local);
				}
			}

			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "get");
		}

		/// <summary>
		/// Remove a subscriber condition pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.disthub2.impl.matching.MatchingException" })]
		internal override Matcher remove(string s, Conjunction c, MatchTarget content, InternTable interns, int maxDepth)
		{
			string str_local = s;
			Conjunction conjunction_local = c;
			MatchTarget val_local = content;
			InternTable interns_local = interns;
			int maxDepth_local = maxDepth;
			SubjectMatcher thiz = this;

			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "remove", str_local, conjunction_local, val_local, interns_local);

			int plusLoc = findFirstMatchOneWildcard(str_local);
			int hashLoc = findFirstMatchManyWildcard(str_local);

			PartialMatch toremove = null;

			//
			// Just remove from the list of Matchers where this string maps.
			// The string itself is dropped once its matcher becomes empty.
			//
			if (plusLoc == -1 && hashLoc == -1)
			{
				Matcher match = (Matcher )exactMatches.get(str_local);
				Assert.condition(match != null); // the matcher must have this

				if (match.remove(null, conjunction_local, val_local, interns_local, - 1) == null)
				{
					exactMatches.remove(str_local);
				}
			}
			else if (hashLoc != -1 && (plusLoc == -1 || plusLoc > hashLoc))
			{
				toremove = partMatches.get(str_local.Substring(0, Math.Max(hashLoc - 1, 0)));
				Assert.condition(toremove != null); // the partialmatcher better exist

				// The rest of str_local - chopped, refers to something down the tree
				if (str_local.Length - hashLoc > 2)
				{
					str_local = str_local.Substring(hashLoc + 2);
				}
				else
				{
					str_local = "";
				}

				// If we should be here, the matcher better be a hash matcher
				Assert.condition(toremove.hashChild != null);
				toremove.hashChild = toremove.hashChild.remove(str_local, conjunction_local, val_local, interns_local, - 1);
			}
			else
			{
				toremove = partMatches.get(str_local.Substring(0, Math.Max(plusLoc - 1, 0)));

				// The rest of str - chopped, refers to something down the tree
				if (str_local.Length - plusLoc > 2)
				{
					str_local = str_local.Substring(plusLoc + 2);
				}
				else
				{
					str_local = "";
				}

				// If we should be here, the matcher better be a star matcher
				Assert.condition(toremove.starChild != null);
				toremove.starChild = toremove.starChild.remove(str_local, conjunction_local, val_local, interns_local, - 1);
			}

			/*
			* Now we need to clean up our things, but we need to clean from the bottom up.
			* Iterate over our structure again, trying to remove empty things.
			*/
			if (toremove != null && toremove.isEmpty())
			{
				// It should exist since we got it earlier
				partMatches.remove(toremove);
			}

			SubjectMatcher retval = (exactMatches != null && !exactMatches.isEmpty()) || !partMatches.isEmptyChain() ? thiz : null;

			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "remove", retval);

			return retval;
		}

		/// <summary>
		/// Find the first occurrence of a "+" - one component wildcard start.
		/// </summary>
		//
		// Note that it is defined so that "+" matches "+", but "x+" and "++" don't.
		//
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int findFirstMatchOneWildcard(string s)
		{
			string str_local = s;
			int len = str_local == null ? 0 : str_local.Length;
			if (len == 0)
			{
				return - 1;
			}

			if (len == 1)
			{
				return str_local[0] == '+' ? 0 : - 1;
			}

			// catch at front
			if (str_local[0] == '+' && str_local[1] == '/')
			{
				return 0;
			}

			// catch other locs
			int loc = str_local.IndexOf("/+/", StringComparison.Ordinal);
			if (loc != -1)
			{
				return loc + 1;
			}

			// catch ending wildcard or or no wildcard
			if (str_local[len - 2] == '/' && str_local[len - 1] == '+')
			{
				return len - 1;
			}

			return loc;
		}

		/// <summary>
		/// Find the first occurrence of a "#" - multi component wildcard start.
		/// </summary>
		//
		// Note that it is defined so that "#" matches "#", but "x#" and "##" don't.
		//
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int findFirstMatchManyWildcard(string s)
		{
			string str_local = s;
			int len = str_local == null ? 0 : str_local.Length;
			if (len == 0)
			{
				return - 1;
			}

			if (len == 1)
			{
				return str_local[0] == '#' ? 0 : - 1;
			}

			// catch at front
			if (str_local[0] == '#' && str_local[1] == '/')
			{
				return 0;
			}

			// catch other locs
			int loc = str_local.IndexOf("/#/", StringComparison.Ordinal);
			if (loc != - 1)
			{
				return loc + 1;
			}

			// catch ending wildcard or or no wildcard
			if (str_local[len - 2] == '/' && str_local[len - 1] == '#')
			{
				return len - 1;
			}

			return loc;
		}
	} // Subject matcher

} // com.ibm.disthub2.impl.matching
