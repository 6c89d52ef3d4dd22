using System;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.matching
{
	using com.ibm.disthub2.impl.matching.selector;
	using com.ibm.disthub2.impl.util;

	/// <summary>
	/// This class is a matcher which handles wild cards at the beginning and in the middle
	/// of the search string.  This class can match the names with one level wild cards at the
	/// beginning and in the middle.  The PartialMatch class works 
	/// by taking all wildcards out of the topic name.  
	/// Then the non-wildcard part of the topic name is checked in a hash table.  If some
	/// wildcards were removed from the topicname, then a subtree is returned with the 
	/// original topic name still intact.  This subtree is stored in a PartialMatch 
	/// object with the key corresponding to the part of the name after the wildcard.  When searching
	/// for topics this subtree will get searched within the context where the regular name
	/// part without wildcards is found.  This way the topic names with wildcards will be placed 
	/// on the correct subtree that corresponds to the sections that don't have wildcards.  
	/// Then in this subtree the names with wildcards are just searchable by another application
	///  of the subtree class.  This whole process will iterate as needed.
	/// </summary>
	sealed class InverseSubjectMatcher : Matcher, com.ibm.disthub2.spi.ClientLogConstants {

		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2004 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private bool noContent;
		private PartialMatch partMatches;

		private static com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("InverseSubjectMatcher");

		internal InverseSubjectMatcher(bool noContent)
		{
			if (InverseSubjectMatcher.debug.debugIt(32))
			{
				InverseSubjectMatcher.debug.debug(-165922073994779L, "InversSubjectMatcher", new java.lang.Boolean(noContent));
			}
			this.noContent = noContent;
			this.partMatches = new PartialMatch();
			if (InverseSubjectMatcher.debug.debugIt(64))
			{
				InverseSubjectMatcher.debug.debug(-142394261359015L, "InverseSubjectMatcher");
			}
		}

		/**
		 * Returns the position in str of the next wild card character to the left.
		 * Consider this the last position greater than -1.
		 */
		private int findLastMatchOneWildcard(String topic)
		{
			// Length is read before the null test, so a null topic fails here rather than
			// returning -1.
			int length = java.lang.String.instancehelper_length(topic);
			if ((topic != null) && (length != 0))
			{
				if (length == 1)
				{
					if ('+' == java.lang.String.instancehelper_charAt(topic, 0))
					{
						return 0;
					}
					else
					{
						return -1;
					}
				}
				else
				{
					// A trailing "/+" wins over any earlier wildcard. For "a/+/b/+", length 7,
					// this gives 6.
					if (('/' == java.lang.String.instancehelper_charAt(topic, length - 2)) && ('+' == java.lang.String.instancehelper_charAt(topic, length - 1)))
					{
						return length - 1;
					}
					else
					{
						// Returns the position of the '+' itself. For "a/+/b" lastIndexOf finds 1,
						// so 2 is returned.
						int index = java.lang.String.instancehelper_lastIndexOf(topic, "/+/");
						if (index != -1)
						{
							return index + 1;
						}
						else if (('+' == java.lang.String.instancehelper_charAt(topic, 0)) && ('/' == java.lang.String.instancehelper_charAt(topic, 1)))
						{
							return 0;
						}
					}
				}
			}
			
			return -1;
		}

		internal
			override
			/*synchronized*/ void put(String topic, Conjunction selector, MatchTarget target, InternTable internTable, MatchTarget[] targets)
			//throws MatchingException
		{
			lock (this)
			{
				if (InverseSubjectMatcher.debug.debugIt(32))
				{
					InverseSubjectMatcher.debug.debug(-165922073994779L, "put", topic, selector, target, internTable, targets);
				}
				int wildcard = this.findLastMatchOneWildcard(topic);
				if (wildcard == -1)
				{
					// A topic with no wildcard is filed under itself as key in the hash child,
					// which then only needs the empty remainder.
					PartialMatch partialMatch = this.partMatches.get(topic);
					Matcher hashChild = partialMatch.hashChild;
					if (hashChild == null)
					{
						// When noContent is set the wrapper starts from a LeafMatcher; otherwise
						// it starts from null and CacheingMatcher.put builds a content matcher.
						hashChild = new CacheingMatcher(!this.noContent ? null : new LeafMatcher());
						partialMatch.hashChild = hashChild;
					}
					topic = "";
					hashChild.put(topic, selector, target, internTable, targets);
				}
				else
				{
					String suffix = "";
					// The suffix skips the '+' and the following '/'. For "a/+/b/c" with wildcard
					// 2 the suffix is "b/c" and the prefix is "a".
					if ((java.lang.String.instancehelper_length(topic) - wildcard) > 2)
					{
						suffix = java.lang.String.instancehelper_substring(topic, wildcard + 2);
					}
					if (wildcard > 1)
					{
						// Dropping wildcard - 1 characters removes the '/' in front of the '+'. A
						// leading '+' at 0 leaves an empty prefix.
						topic = java.lang.String.instancehelper_substring(topic, 0, wildcard - 1);
					}
					else
					{
						topic = "";
					}
					PartialMatch partialMatch = this.partMatches.get(suffix);
					Matcher starChild = partialMatch.starChild;
					if (starChild == null)
					{
						starChild = new InverseSubjectMatcher(this.noContent);
						partialMatch.starChild = starChild;
					}
					// The prefix may still hold earlier wildcards, so the star child is another
					// InverseSubjectMatcher that peels them off in turn.
					starChild.put(topic, selector, target, internTable, targets);
				}
				if (InverseSubjectMatcher.debug.debugIt(64))
				{
					InverseSubjectMatcher.debug.debug(-142394261359015L, "put");
				}
			}
		}

		internal
			override
			/*synchronized*/ void get(String topic, EvalContext context, SearchResults results)
			//throws MatchingException, BadMessageFormatMatchingException
		{
			lock (this)
			{
				if (InverseSubjectMatcher.debug.debugIt(32))
				{
					InverseSubjectMatcher.debug.debug(-165922073994779L, "get", topic, context, results);
				}
				int topicLength = java.lang.String.instancehelper_length(topic);
				// Stopping at the first key longer than the topic assumes the chain is ordered by
				// key length; keys longer than the topic could never match anyway.
				for (PartialMatch match = this.partMatches; match != null && (match.keylen <= topicLength); match = match.next)
				{
					// endsWith by itself also accepts "xb" for key "b"; the separator test below
					// rejects a match that does not fall on a level boundary.
					if (match.keylen == 0 || java.lang.String.instancehelper_endsWith(topic, match.key))
					{
						if (!(match.starChild == null && match.hashChild == null))
						{
						int keyLength = match.keylen;
						String prefix = null;
						if (keyLength == topicLength)
						{
							prefix = "";
						}
						else if (keyLength == 0)
						{
							prefix = topic;
						}
						else
						{
							// This is the index of the '/' right before the key. For topic "a/b/c"
							// with key "c" it is 3.
							int separator = java.lang.String.instancehelper_length(topic) - 1 - keyLength;
							if (java.lang.String.instancehelper_charAt(topic, separator) == '/')
							{
								// A prefix is built only when that boundary is a '/'; otherwise it
								// stays null and this entry is skipped.
								prefix = java.lang.String.instancehelper_substring(topic, 0, separator - 1);
							}
						}
						if (prefix != null)
						{
							// A prefix whose first character has code 1 is never searched.
							if ((java.lang.String.instancehelper_length(prefix) <= 0) || (java.lang.String.instancehelper_charAt(prefix, 0) != 1))
							{
								if (match.hashChild != null)
								{
									match.hashChild.get(prefix, context, results);
								}
								if (match.starChild != null)
								{
									// A star child needs at least one level for its '+', so it is
									// not searched when the key covers the whole topic.
									if (topicLength != keyLength)
									{
										// The last level of the prefix is what the '+' matched. It
										// is stripped, and the rest is searched for the earlier
										// parts of the subscription.
										int lastSeparator = java.lang.String.instancehelper_lastIndexOf(prefix, "/");
										if (lastSeparator != -1)
										{
											prefix = java.lang.String.instancehelper_substring(prefix, 0, lastSeparator);
										}
										else
										{
											prefix = "";
										}
										match.starChild.get(prefix, context, results);
									}
								}
							}
						}
						}
					}
				}
				if (InverseSubjectMatcher.debug.debugIt(64))
				{
					InverseSubjectMatcher.debug.debug(-142394261359015L, "get");
				}
			}
		}

		/// <summary>
		/// Unlike put and get, remove does not lock this instance, so callers must not run it
		/// alongside them.
		/// </summary>
		internal
			override
			Matcher remove(String topic, Conjunction selector, MatchTarget target, InternTable internTable, int position)
			//throws MatchingException
		{
			if (InverseSubjectMatcher.debug.debugIt(32))
			{
				InverseSubjectMatcher.debug.debug(-165922073994779L, "remove", topic, selector, target, internTable);
			}
			int wildcard = this.findLastMatchOneWildcard(topic);
			PartialMatch partialMatch;
			if (wildcard == -1)
			{
				partialMatch = this.partMatches.get(topic);
				// Removing a subscription that was never put fails this assertion instead of being
				// ignored.
				com.ibm.disthub2.impl.util.Assert.condition(partialMatch.hashChild != null);
				partialMatch.hashChild = partialMatch.hashChild.remove(null, selector, target, internTable, -1);
			}
			else
			{
				String suffix = "";
				if ((java.lang.String.instancehelper_length(topic) - wildcard) > 2)
				{
					suffix = java.lang.String.instancehelper_substring(topic, wildcard + 2);
				}
				if (wildcard > 1)
				{
					topic = java.lang.String.instancehelper_substring(topic, 0, wildcard - 1);
				}
				else
				{
					topic = "";
				}
				partialMatch = this.partMatches.get(suffix);
				com.ibm.disthub2.impl.util.Assert.condition(partialMatch.starChild != null);
				partialMatch.starChild = partialMatch.starChild.remove(topic, selector, target, internTable, -1);
			}
			// An entry with neither child left is unlinked. When the whole chain is empty, null is
			// returned so the parent can drop this matcher too.
			if (partialMatch.isEmpty())
			{
				this.partMatches.remove(partialMatch);
			}
			InverseSubjectMatcher result = !this.partMatches.isEmptyChain() ? this : null;
			if (InverseSubjectMatcher.debug.debugIt(64))
			{
				InverseSubjectMatcher.debug.debug(-142394261359015L, "remove", result);
			}
			return result;
		}

		/// <summary>
		/// This mirrors findLastMatchOneWildcard for the '#' character, with the same position
		/// rules.
		/// </summary>
		private int findLastMatchManyWildcard(String topic)
		{
		    int length = java.lang.String.instancehelper_length(topic);
		    if ((topic != null) && (length != 0))
		    {
		        if (length == 1)
		        {
		            if ('#' == java.lang.String.instancehelper_charAt(topic, 0))
		            {
		                return 0;
		            }
		            else
		            {
		                return -1;
		            }
		        }
		        else
		        {
		            if (('/' == java.lang.String.instancehelper_charAt(topic, length - 2)) && ('#' == java.lang.String.instancehelper_charAt(topic, length - 1)))
		            {
		                return length - 1;
		            }
		            else
		            {
		            int index = java.lang.String.instancehelper_lastIndexOf(topic, "/#/");
		                if (index != -1)
		                {
		                    return index + 1;
		                }
		                else if (('#' == java.lang.String.instancehelper_charAt(topic, 0)) && ('/' == java.lang.String.instancehelper_charAt(topic, 1)))
		                {
		                    return 0;
		                }
		            }
		        }
		    }
		    return -1;
		}
	}
}
