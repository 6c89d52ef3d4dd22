/*
 * Base for matchers that form a chain through vacantChild, each marked with an ordinal position.
 * put lets Factory build or replace the next link from the selector and the current link, then
 * forwards the subscription. get forwards only when a link exists. remove forwards using this
 * matcher's own position and returns the resulting link rather than itself, so the caller replaces
 * this matcher with whatever remains below it.
 */
using System;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.matching
{
	using com.ibm.disthub2.impl.matching.selector;

	/// <summary>
	/// This is the superclass of those matchers which are not <tt>WildMatcher</tt>s
	/// </summary>
	public abstract class ContentMatcher : Matcher, com.ibm.disthub2.spi.ClientLogConstants {

		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Passed to Factory on every put and to the child on every remove, in place of the
		/// position the caller supplies.
		/// </summary>
		internal int ordinalPosition = 0;
		/// <summary>
		/// Null until the first put; while it is null, get adds no results.
		/// </summary>
		internal ContentMatcher vacantChild = null;

		private static com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("ContentMatcher");

		internal ContentMatcher(int ordinalPosition)
		{
			this.ordinalPosition = ordinalPosition;
		}

		internal
			override
			void put(String topic, Conjunction selector, MatchTarget target, InternTable internTable, MatchTarget[] targets)
			//throws MatchingException
		{
			this.vacantChild = Factory.createMatcher(this.ordinalPosition, selector, this.vacantChild);
			if (ContentMatcher.debug.debugIt(16))
			{
				ContentMatcher.debug.debug(-153415734321212L, "put", new java.lang.StringBuffer().append(this).append("vacantChild is: ").append(this.vacantChild).toString());
			}
			this.vacantChild.put(topic, selector, target, internTable, targets);
		}

		internal
			override
			void get(String topic, EvalContext context, SearchResults results)
			//throws MatchingException, BadMessageFormatMatchingException
		{
			if (this.vacantChild != null)
			{
				if (ContentMatcher.debug.debugIt(16))
				{
					String message = "nonnull vacantChild is: ";
					ContentMatcher.debug.debug(-153415734321212L, "get", new java.lang.StringBuffer().append(this).append(message).append(this.vacantChild).toString());
				}
				this.vacantChild.get(topic, context, results);
			}
		}

		internal
			override
			Matcher remove(String topic, Conjunction selector, MatchTarget target, InternTable internTable, int position)
			//throws MatchingException
		{
			// Calling remove on a matcher that never received a put fails this check.
			com.ibm.disthub2.impl.util.Assert.condition(this.vacantChild != null);
			String message = "vacantChild is: ";
			if (ContentMatcher.debug.debugIt(16))
			{
				ContentMatcher.debug.debug(-153415734321212L, "remove", new java.lang.StringBuffer().append(this).append(message).append(this.vacantChild).toString());
			}
			// The returned matcher must be a ContentMatcher or the cast throws; a null return is
			// stored and returned as it is.
			this.vacantChild = (ContentMatcher)this.vacantChild.remove(topic, selector, target, internTable, this.ordinalPosition);
			if (ContentMatcher.debug.debugIt(16))
			{
				ContentMatcher.debug.debug(-153415734321212L, "remove", new java.lang.StringBuffer().append(this).append("return vacantChild: ").append(this.vacantChild).toString());
			}
			return this.vacantChild;
		}
	}				
}				
