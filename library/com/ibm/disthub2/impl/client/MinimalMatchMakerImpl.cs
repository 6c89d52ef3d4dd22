/*
 * Keeps a list of subscriptions, each with a parsed topic pattern and an optional selector, and
 * matches incoming messages against them. addMatchTarget checks and parses a topic and selector,
 * stores them on the SubscriptionInfo and appends it, while removeSubscription drops it again by
 * identity. matchAndDeliver tests every stored subscription, topic first and then selector, and
 * hands each match to the connector or signals silence, while doesThisMatch runs the same test for
 * one subscription. List access and selector evaluation happen under a lock on the consumer list,
 * because one matching context is shared and reset for every evaluation.
 */
using com.ibm.disthub2.client;
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.impl.matching;
using com.ibm.disthub2.impl.matching.selector;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.client
{
	public class MinimalMatchMakerImpl : java.lang.Object, MinimalMatchMaker, LogConstants, BuildConstants, ClientExceptionConstants, ExceptionConstants
	{
		private static readonly DebugObject debug = new DebugObject("MinimalMatchMaker");
		private FastVector consumers;
		/// <summary>
		/// Shared by all evaluations, so setMessage and the eval that follows must stay under the
		/// consumers lock or another thread could swap the message mid-evaluation.
		/// </summary>
		private MatchingContext context;


		//======================================================================
		// addSubscription
		//
		// for the matching code -- factored out.  wildcard subscribers now
		// in the same vector as non-wildcard
		//========================================================================
		private void addSubscription(object[][] topic, Selector selector, SubscriptionInfo ci)
		{
			lock (consumers)
			{
				// The parsed forms are set under the lock before the element is appended, so a
				// concurrent matcher never sees a subscription without its parsed topic.
				ci.parsedTopic = topic;
				ci.parsedSelector = selector;
				consumers.addElement(ci);
			}
		}

		//======================================================================

		public MinimalMatchMakerImpl()
		{
			consumers = new FastVector();
			context = new MatchingContext();
		}


		//======================================================================
		// removeSubscription
		//
		// removes subscription info from FastVector by object identity
		//
		//========================================================================
		public virtual void removeSubscription(SubscriptionInfo si)
		{
			lock (consumers)
			{
				for (int i = 0; i < consumers.m_count; i++)
				{
					// Reference comparison, so only this exact object is removed, and only its
					// first occurrence if it was added twice; an unknown object is ignored.
					if (si == consumers.m_data[i])
					{
						consumers.dropElementAt(i);
						return;
					}
				}
			}
		}


		//======================================================================
		// addMatchTarget
		//
		//========================================================================
		public virtual void addMatchTarget(Topic t, string selectorStr, SubscriptionInfo ci)
		{
			string topicString = t.toStringInternal();
			try
			{
				TopicHandler.checkTopicSyntax(topicString, '/', '+', '#');
			}
			catch (java.lang.Exception)
			{
				// Any syntax exception is discarded and replaced by a MinimalIOException with
				// reason -15 that names the topic and selector.
				int eid = -15;
				string s = ExceptionBuilder.buildReasonString(
					-2048318799, new object[] { topicString, selectorStr, new java.lang.Integer(-15) });
				throw new MinimalIOException(eid, s);
			}

			object[][] tFormat = TopicHandler.parsePattern(topicString, '+', '#');


			Selector sFormat = null;

			// A null, empty or whitespace-only selector means no selector, so any message matching
			// the topic matches the subscription.
			if (selectorStr != null && java.lang.String.instancehelper_trim(selectorStr).Length != 0)
			{
				sFormat = MatchParser.prime(null, selectorStr, false).getSelector();

				// make sure it's no message id terminal
				if (sFormat.type == 2)
				{
					int eid = -16;
					string s = ExceptionBuilder.buildReasonString(
						-2048318799, new object[] { topicString, selectorStr, new java.lang.Integer(-16) });
					throw new MinimalIOException(eid, s);
				}
			}

			addSubscription(tFormat, sFormat, ci);
		}


		//===========================================================================
		//
		// doesThisMatch -- called to see if a specific message matches this subscription
		//
		//===========================================================================
		public virtual bool doesThisMatch(ConnectorImpl ci, SubscriptionInfo si, MessageHandle mh)
		{
			MessageImpl newMsg = new MessageImpl(mh, ci);

			lock (consumers)
			{
				if (!TopicHandler.topicMatch(si.parsedTopic, newMsg.getTopicString(), '/'))
					return false;

				Selector selector = (Selector)si.parsedSelector;

				if (selector != null)
				{
					context.setMessage(mh);
					int evalResult;


					try
					{
						BooleanValue value = (BooleanValue)Evaluator.eval(selector, context, false);
						// A null result counts as false, so only a true value matches.
						evalResult = (value != null && value.booleanValue()) ? 1 : 0;
					}
					catch (BadMessageFormatMatchingException e)
					{
						throw new java.io.IOException(e.getMessage());
					}
					return evalResult == 1;
				}
			}
			// Reached when the topic matched and the subscription has no selector.
			return true;
		}


		//===========================================================================
		//
		// matchAndDeliver -- called from low level code to see if a message
		//	matches 1 or more subscriptions
		//
		//===========================================================================
		public virtual void matchAndDeliver(ConnectorImpl ci, bool silenceOk, long @ref, long dt, MessageHandle mh)
		{
			int iSilenceOk = (silenceOk ? 1 : 0);

			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "checkForMatches");


			MessageImpl newMsg = new MessageImpl(mh, ci);


			lock (consumers)
			{
				for (int i = 0; i < consumers.m_count; i++)
				{
					SubscriptionInfo si = (SubscriptionInfo)consumers.m_data[i];

					object[][] tFormat = si.parsedTopic;

					int match = 1;

					// The topic string is checked against each subscription's pattern using '/' as
					// the level separator.
					if (!TopicHandler.topicMatch(tFormat, newMsg.getTopicString(), '/'))
						match = 0;

					// if topic matched, check the selector
					if (match != 0)
					{
						//  evaluate selector if non-null.  skip if null.
						Selector selector = (Selector)si.parsedSelector;

						if (selector != null)
						{

							context.setMessage(mh);

							try
							{
								object eval_result = Evaluator.eval(selector, context, false);

								if (eval_result != null)
								{
									match = ((BooleanValue)eval_result).booleanValue() ? 1 : 0;
								}
								else
								{
									match = 0;
								}
							}
							catch (BadMessageFormatMatchingException e)
							{
								// A format error aborts the whole loop: subscriptions earlier in
								// the list have already received the message, later ones are never
								// tested.
								throw new java.io.IOException(e.getMessage());
							}


						}
					}



					// deliver if match

					if (match != 0)
					{
						// Delivery runs while the consumers lock is held, so subscriptions cannot
						// be added or removed until the connector returns.
						ci.deliverUntargeted(si, mh);

					}
					else if (iSilenceOk != 0 && si.subMode == 4)
					{
						ci.signalSilence(si, @ref, dt, false);
					}



				}
			}

			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "checkForMatches");

		}
	}
}
