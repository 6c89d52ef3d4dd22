using System;
namespace com.ibm.disthub2.impl.matching
{
	/// <summary> An instance of <code>SimpleMatcher</code> implements most of the Matcher
	/// interface, but where appropriate delegates further action to a subclass via
	/// methods <code>handlePut</code>, <code>handleGet</code> and
	/// <code>handleRemove</code>.
	/// 
	/// </summary>
	
	
	/// <summary> <code>SimpleMatcher</code> implements most of the matching task, but leaves to the
	/// subclasses the task of handling the actual values to be compared.  That is
	/// handled in this class is checking for <code>IS NULL</code> and
	/// <code>IS NOT NULL</code>.
	/// </summary>
	public abstract class SimpleMatcher:ContentMatcher, com.ibm.disthub2.spi.ClientLogConstants
	{
		private const System.String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private static readonly com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("SimpleMatcher");

		internal com.ibm.disthub2.impl.matching.selector.Identifier id; // my identifier
		
		/// <summary>
		/// Each of these is null until a subscription of that kind is put, and goes back to null
		/// when remove hands back null.
		/// </summary>
		private ContentMatcher nullChild = null; // for "someName IS NULL" subscriptions
		private ContentMatcher notNullChild = null; // for "someName IS NOT NULL"
		//    subscriptions 

		internal abstract void handlePut(com.ibm.disthub2.impl.matching.selector.SimpleTest a, System.String b, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget d, InternTable e, MatchTarget[] f);

		internal abstract void handleGet(object a, System.String b, com.ibm.disthub2.impl.matching.selector.EvalContext c, SearchResults d);

		internal abstract void handleRemove(com.ibm.disthub2.impl.matching.selector.SimpleTest a, System.String b, com.ibm.disthub2.impl.matching.selector.Conjunction c, MatchTarget d, InternTable e, int f);
		
		
		/// <summary>
		/// Subclasses extend this test with their own children; remove relies on it to decide
		/// whether to drop this matcher.
		/// </summary>
		internal virtual bool isEmpty()
		{
			return nullChild == null && notNullChild == null;
		}
		
		internal SimpleMatcher(com.ibm.disthub2.impl.matching.selector.Identifier i):base(i.ordinalPosition)
		{
			id = i;
		}
		
		
		internal override void  put(System.String a, com.ibm.disthub2.impl.matching.selector.Conjunction b, MatchTarget c, InternTable d, MatchTarget[] e)
		{
			
			if (debug.debugIt(16))
				debug.debug(-153415734321212L, "put", this + ", topic=" + a + ", ordinalpos=" + ordinalPosition);
			
			// A null test means the conjunction does not constrain this identifier, so it goes on
			// to the next matcher in the chain.
			com.ibm.disthub2.impl.matching.selector.SimpleTest adj = Factory.findTest(ordinalPosition, b);
			if (adj == null)
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "put", this + ", test is null");

				base.put(a, b, c, d, e);
				return ;
			}
			
			// Kind 4 is IS NULL and kind 5 is IS NOT NULL; every other kind is a value test for
			// the subclass.
			if (adj.kind == 4)
			{
				ContentMatcher mtr = Factory.createMatcher(ordinalPosition, b, nullChild);

				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "put", this + ", drive put against next matcher: " + mtr);

				nullChild = mtr;
				mtr.put(a, b, c, d, e);
			}
			else if (adj.kind == 5)
			{
				ContentMatcher mtr = Factory.createMatcher(ordinalPosition, b, notNullChild);
				notNullChild = mtr;

				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "put", this + ", drive put against next matcher: " + mtr);

				mtr.put(a, b, c, d, e);
			}
			else
			{
				handlePut(adj, a, b, c, d, e);
			}
		}
		
		
		internal override void  get(System.String a, com.ibm.disthub2.impl.matching.selector.EvalContext b, SearchResults c)
		{
			
			if (debug.debugIt(16))
				debug.debug(-153415734321212L, "get", this + ", is about to call getIdentifierValue on topic=" + a);

			// A null value means the message has no such property, so only the IS NULL path is
			// tried; value tests and IS NOT NULL are skipped.
			object val = b.getIdentifierValue(id, false);
			
			if (val == null)
			{
				// Pursue the 'NULL' path
				if (nullChild != null)
					nullChild.get(a, b, c);
			}
			else
			{
				if (debug.debugIt(16))
					debug.debug(-153415734321212L, "get", this + ", getIdentifierValue(" + id + ", false) has returned: " + val.ToString());

				// Value matches run before the not-null chain, so one message can hit both a value
				// subscription and an IS NOT NULL subscription.
				handleGet(val, a, b, c);
				
				if (notNullChild != null)
					notNullChild.get(a, b, c);
			}
			// Subscriptions that do not test this identifier are always searched, whatever the
			// value.
			base.get(a, b, c);

			if (debug.debugIt(16))
				debug.debug(-153415734321212L, "get", this + ", About to exit with the following search results: " + c);
		}
		
		
		internal override Matcher remove(System.String a, com.ibm.disthub2.impl.matching.selector.Conjunction b, MatchTarget c, InternTable d, int e)
		{
			
			if (debug.debugIt(16))
				debug.debug(-153415734321212L, "remove", this);

			com.ibm.disthub2.impl.matching.selector.SimpleTest adj = Factory.findTest(ordinalPosition, b);
			if (adj == null)
				base.remove(a, b, c, d, ordinalPosition);
			else if (adj.kind == 4)
				nullChild = (ContentMatcher) nullChild.remove(a, b, c, d, ordinalPosition);
			else if (adj.kind == 5)
				notNullChild = (ContentMatcher) notNullChild.remove(a, b, c, d, ordinalPosition);
			else 
				handleRemove(adj, a, b, c, d, ordinalPosition);
			
			// When nothing is left here, vacantChild takes this matcher's place in the parent, and
			// it may be null.
			if (isEmpty())
			{
				// there might be the message from "handleRemove" that
				// our ordinalPosition changed because we replaced
				// a difficultmatcher with this matcher.  Our replacement
				// might take the place of the whole difficultmatcher and
				// cause the difficultmatcher to disappear. Therefore
				// we need to reset our ordinal position here.

				if(vacantChild is DifficultMatcher) 
				{
					if (debug.debugIt(16))
						debug.debug(-153415734321212L, "remove", "vacantChild is a DM, reset ord position: " + vacantChild.ordinalPosition);

					// The ordinal position passed in by the caller becomes the new position of a
					// DifficultMatcher that moves up into this slot.
					vacantChild.ordinalPosition = e;
				}

				if (debug.debugIt(16))
				{
					System.Text.StringBuilder buf = new System.Text.StringBuilder();
					buf.Append("return vacantChild: ");
					buf.Append(vacantChild);
					if (vacantChild != null)
					{
						buf.Append(", with ord position: ");
						buf.Append(vacantChild.ordinalPosition);
					}
					debug.debug(-153415734321212L, "remove", buf.ToString());
				}

				return vacantChild;
			}
					
			if (debug.debugIt(16))
				debug.debug(-153415734321212L, "remove", "return this" + this);

			// Returning this tells the caller the slot is unchanged.
			return this;
		}
		
	}
}
