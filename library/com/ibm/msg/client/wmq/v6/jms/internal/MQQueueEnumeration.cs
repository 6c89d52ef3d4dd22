/*
 * Walks the messages on an MQ queue without removing them, hands them out one at a time through
 * the Java Enumeration contract, and takes aside any browsed message whose backout count has
 * reached the queue's threshold. The constructor builds the browse options and reads the backout
 * threshold and requeue queue name, following an alias to its base queue when needed.
 * hasMoreElements and nextElement share a one-message cache and both draw from retrieveMessage,
 * which loops over browse gets until a message passes the selector. A message over the threshold
 * is got destructively under syncpoint and passed to backoutRequeue. If that fails it goes to
 * removeBadMessage, which either discards it with an optional report or dead-letters it. Once the
 * queue reports no more messages, the handle is closed, the enumeration leaves its browser and
 * every later call finds nothing.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using IKVM.Attributes;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using PropertyStore = com.ibm.msg.client.commonservices.propertystore.PropertyStore;
	using MQConstants_Fields = com.ibm.mq.constants.CMQC.__Fields;
	using Enumeration = java.util.Enumeration;
	using HashMap = java.util.HashMap;
	using Exception = System.Exception;

	// <summary>
	// Class containing the enumeration of IBM MQ messages which are currently on 
	// the queue, as returned by a queue browse operation.
	// 
	// 
	// </summary>
	public class MQQueueEnumeration : java.lang.Object, Enumeration
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void anl()
		{
		}

		/// <summary>
		/// Writes the source identifier to trace when tracing is on; this runs once, when the type
		/// is first used, and has no other effect.
		/// </summary>
		static MQQueueEnumeration()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "static", "SCCS id", "@(#) com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueEnumeration.java, jmscc.wmq.v6, k710  1.27.1.4 12/02/02 10:44:26");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - " + "Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueEnumeration.java, jmscc.wmq.v6, k710 1.27.1.4 12/02/02 10:44:26";

		// Object attributes

		// <summary>
		// The Session from which this queue enumeration was created.
		// 
		// 
		// </summary>
		private MQSession session;

		// <summary>
		// The <seealso cref="MQQueueBrowser"/> browser from which this queue enumeration was
		// created. This reference is needed to get the visited state of this
		// particluar enumeration removed when the underlying MQ queue has been
		// closed/orphaned.
		// 
		// 
		// </summary>
		private MQQueueBrowser browser;

		// <summary>
		// The <seealso cref="com.ibm.msg.client.wmq.v6.base.internal.MQQueue"/> queue on which the enumeration is based.
		// 
		// 
		// </summary>
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue queue;

		// <summary>
		// JMSMessage cache.
		// 
		// 
		// </summary>
		private JMSMessage message;
		/// <summary>
		/// Set when hasMoreElements has fetched a message into the message field ahead of time.
		/// nextElement hands that message out and clears the flag, so a message is neither browsed
		/// twice nor skipped between the two calls.
		/// </summary>
		private bool bufferFilled = false;

		// <summary>
		// The MQJMSMessage to hold the message being enumerated.
		// 
		// 
		// </summary>
		private MQJMSMessage baseMessage;

		// <summary>
		// The MQGetMessageOptions to be used to get the message being enumerated.
		// 
		// 
		// </summary>
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions gmo;

		// <summary>
		// The MQMessageSelector to be used to select if a message should be
		// 'enumerated'.
		// 
		// 
		// </summary>
		private MQMessageSelector messageSelector;

		// constants

		private const string PROBE_01 = "01";

		/// <summary>
		/// Probe identifiers passed to Trace.ffst, PROBE_01 from nextElement and PROBE_02 from
		/// retrieveMessage, so a failure record shows which path raised it.
		/// </summary>
		private const string PROBE_02 = "02";

		// <summary>
		// The <seealso cref="com.ibm.msg.client.wmq.common.internal.WMQDestination"/> referring to the queue on which the
		// enumeration is based.
		// </summary>
		private com.ibm.msg.client.wmq.common.@internal.WMQDestination destination;
		/// <summary>
		/// Name of the queue that over-threshold messages are put to. It is filled from the queue
		/// or its alias base, else from the session's dead-letter queue name, and backoutRequeue
		/// looks it up again while it is still null or empty.
		/// </summary>
		private string backoutRetryQueue = null;
		/// <summary>
		/// Backout count at which a browsed message is taken off the queue. The value 20 stays in
		/// force when the inquiry fails or when com.ibm.mq.jms.useDefaultBOValues is true, and zero
		/// turns the check off in retrieveMessage.
		/// </summary>
		private int backoutThreshold = 20;
		/// <summary>
		/// Queue type from MQIA_Q_TYPE; 0 means not yet known, which makes backoutRequeue inquire
		/// it again.
		/// </summary>
		private int type = 0;
		/// <summary>
		/// Base queue name behind an alias queue, cached after the first lookup so that later calls
		/// of obtainAliasQueueDetails reuse it.
		/// </summary>
		private string aliasBaseQueueName = null;
		/// <summary>
		/// Queue manager's dead-letter queue name, shared by discard and deadLetter. Any non-null
		/// result of the inquiry, even an empty one, is kept and not looked up again.
		/// </summary>
		private string mqDLQName = null;

		/// <summary>
		/// Stores the collaborators and prepares the browse options and backout settings. The
		/// caller's gmo is not reused: a fresh one starts at BROWSE_FIRST and takes over only the
		/// message id and correlation id match flags, while the caller's message supplies the ids
		/// those flags match on. Both must be non-null for either to be used; otherwise a blank
		/// message is browsed with no match options.
		/// </summary>
		[Throws(new string[]{"javax.jms.JMSException"})]
		internal MQQueueEnumeration(MQSession session, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue queue, MQMessageSelector messageSelector, MQQueueBrowser browser, com.ibm.msg.client.wmq.common.@internal.WMQDestination destination, MQJMSMessage message, com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions gmo) : base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "<init>(MQSession,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQMessageSelector,MQQueueBrowser,WMQDestination,MQJMSMessage,MQGetMessageOptions)", new object[]{session, queue, messageSelector, browser, destination, message, gmo});
			}
			this.session = session;
			this.queue = queue;
			this.messageSelector = messageSelector;
			this.browser = browser;
			this.destination = destination;
			// A new options object means that retrieveMessage's later switch to BROWSE_NEXT never
			// changes the options object the caller passed in.
			this.gmo = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
			this.gmo.options |= MQConstants_Fields.MQGMO_BROWSE_FIRST;

			// Browse gets fail while the queue manager is quiescing only when the connection's
			// fail-if-quiesce setting equals 1.
			if (session.connection.getFailIfQuiesce() == 1)
			{
				this.gmo.options |= MQConstants_Fields.MQGMO_FAIL_IF_QUIESCING;
			}

			if ((message != null) && (gmo != null))
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "Using provided message at gmo", null);
				}
				this.baseMessage = message;

				if ((gmo.matchOptions & MQConstants_Fields.MQMO_MATCH_MSG_ID) == MQConstants_Fields.MQMO_MATCH_MSG_ID)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Matching on message id", null);
					}
					this.gmo.matchOptions |= MQConstants_Fields.MQMO_MATCH_MSG_ID;
				}
				if ((gmo.matchOptions & MQConstants_Fields.MQMO_MATCH_CORREL_ID) == MQConstants_Fields.MQMO_MATCH_CORREL_ID)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Matching on correlation id", null);
					}
					this.gmo.matchOptions |= MQConstants_Fields.MQMO_MATCH_CORREL_ID;
				}
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "baseMessage or gmo not set, using blank message", null);
				}
				this.baseMessage = new MQJMSMessage();
			}

			// Any failure in the inquiries below is traced and swallowed, leaving the threshold at
			// 20 and the requeue queue unset; the dead-letter fallback further down is then
			// skipped too. backoutRequeue retries the lookup when it first needs a queue.
			try
			{
				// For an alias the backout settings are read from its base queue by
				// obtainAliasQueueDetails; any other queue type is asked directly.
				type = Utils.inquireInt(this.queue, MQConstants_Fields.MQIA_Q_TYPE);
				if (type == MQConstants_Fields.MQQT_ALIAS)
				{
					obtainAliasQueueDetails();
				}
				else
				{
					// One call fetches all three values. Integer results fill intAttrs in selector
					// order, so intAttrs[0] is the threshold and intAttrs[1] the queue type, and
					// the single character attribute fills charAttrs, which is sized to one queue
					// name.
					int[] attrs = new int[]{MQConstants_Fields.MQIA_BACKOUT_THRESHOLD, MQConstants_Fields.MQIA_Q_TYPE, MQConstants_Fields.MQCA_BACKOUT_REQ_Q_NAME};
					int[] intAttrs = new int[2];
					byte[] charAttrs = new byte[MQConstants_Fields.MQ_Q_NAME_LENGTH];

					queue.inquire(attrs, intAttrs, charAttrs);

					// The name bytes are decoded with the Java charset that matches the
					// connection's CCSID, cut to a queue name length and trimmed of the blank
					// padding. An all-blank name gives an empty string and leaves
					// backoutRetryQueue unchanged.
					string qname = newString(charAttrs, com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getJmqiEnv().getJavaCharacterSet(session.getQM().getHconn().getCcsid()));
					qname = qname.Substring(0, MQConstants_Fields.MQ_Q_NAME_LENGTH).Trim();
					int threshold = intAttrs[0];

					this.backoutThreshold = threshold;
					if (Trace.isOn)
					{
						Trace.traceData(this, "returned from inquire, threshold = " + threshold + ", borq = '" + qname + "'", null);
					}
					if (qname.Length != 0)
					{
						this.backoutRetryQueue = qname;
					}
				}
				
				// Whether the blank name comes from the queue itself or from an alias base that
				// has none, a missing requeue name falls back to the session's dead-letter queue
				// name, so over-threshold messages still have somewhere to go.
				if (backoutRetryQueue == null || backoutRetryQueue.Length == 0)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "backoutRetryQueue is not valid, setting to DLQName", backoutRetryQueue);
					}
					this.backoutRetryQueue = session.getDLQName();
				}
			}
			catch (Exception e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "<init>(MQSession,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQMessageSelector,MQQueueBrowser,WMQDestination,MQJMSMessage,MQGetMessageOptions)", e, 2);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "<init>(MQSession,com.ibm.msg.client.wmq.v6.base.internal.MQQueue,MQMessageSelector,MQQueueBrowser,WMQDestination,MQJMSMessage,MQGetMessageOptions)");
			}
		}

		// <summary>
		// Decodes queue manager character data into a string.
		// </summary>
		private static string newString(byte[] data, string charsetName)
		{
			// Decodes the whole array, padding included, and callers cut the result to a queue
			// name length and trim it. An unknown charset name throws, and the catch blocks of
			// both callers absorb that.
			return java.nio.charset.Charset.forName(charsetName).decode(java.nio.ByteBuffer.wrap(data)).ToString();
		}

		// <summary>
		// Closes the input handle used for a destructive get; a failure to close is only traced.
		// </summary>
		private void closeDeqQueue(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue q)
		{
			try
			{
				// Null is accepted so that error paths can pass handles that were never opened.
				if (q != null)
				{
					q.close();
				}
			}
			catch (com.ibm.mq.MQException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "closeDeqQueue(MQQueue)", e);
				}
			}
		}

		// <summary>
		// Get the queue being browsed.
		// 
		// </summary>
		// <returns> the queue. </returns>
		public virtual com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue getQueue()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "getQueue()", "getter", queue);
			}
			// Becomes null once retrieveMessage has reached the end of the queue and closed it.
			return queue;
		}

		// <summary>
		// Obtains base queue name, backout requeue q name and threshold for alias queue after
		// MQ dynamically allocates the base queue for us
		// 
		// </summary>
		private void obtainAliasQueueDetails()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "obtainAliasQueueDetails()");
			}

			// Registers the property with a default of false before reading it. When the property
			// is true the method does nothing further, and the current threshold and requeue name
			// stay as they are.
			PropertyStore.register("com.ibm.mq.jms.useDefaultBOValues", false);
			if (!PropertyStore.getBooleanPropertyObject("com.ibm.mq.jms.useDefaultBOValues").booleanValue())
			{

				// The base name is inquired only once; backoutRequeue may call this method again
				// and reuses the cached name.
				if (aliasBaseQueueName == null || aliasBaseQueueName.Length == 0)
				{
					aliasBaseQueueName = Utils.inquireString(this.queue, MQConstants_Fields.MQCA_BASE_Q_NAME);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "Attempting to read Backout Requeue Queue from underlying LOCAL queue " + aliasBaseQueueName, null);
				}

				try
				{
					// The base queue is opened only to inquire its attributes, and it is closed
					// again right after the inquiry.
					int openop = MQConstants_Fields.MQOO_FAIL_IF_QUIESCING | MQConstants_Fields.MQOO_INQUIRE | MQConstants_Fields.MQOO_BROWSE;
					com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue bq = this.session.getQM().accessQueue(aliasBaseQueueName, openop);
					// The integer selector comes first, so intAttrs[0] gets the threshold and the
					// requeue name goes into charAttrs. Unlike in the constructor, a blank name is
					// stored here as an empty string.
					int[] attrs = new int[]{MQConstants_Fields.MQIA_BACKOUT_THRESHOLD, MQConstants_Fields.MQCA_BACKOUT_REQ_Q_NAME};
					int[] intAttrs = new int[1];
					byte[] charAttrs = new byte[MQConstants_Fields.MQ_Q_NAME_LENGTH];

					bq.inquire(attrs, intAttrs, charAttrs);
					string temp = newString(charAttrs, com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getJmqiEnv().getJavaCharacterSet(this.session.getQM().getHconn().getCcsid()));
					backoutRetryQueue = temp.Substring(0, MQConstants_Fields.MQ_Q_NAME_LENGTH).Trim();
					backoutThreshold = intAttrs[0];
					bq.close();
				}
				catch (Exception e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "obtainAliasQueueDetails()", e, 1);
					}

					// Issue warning message
					java.util.HashMap messageInserts = new java.util.HashMap();
					// A failure keeps the earlier values and is logged as warning MQJMS1115 with
					// the base and alias names, the threshold still in force and the exception.
					// Completion and reason codes are added only when the exception is an
					// MQException.
					messageInserts.put("XMSC_INSERT_DESTINATION_NAME", aliasBaseQueueName);
					messageInserts.put("XMSC_INSERT_STRING", destination.getName());
					messageInserts.put("XMSC_INSERT_VALUE", new java.lang.Integer(backoutThreshold));
					messageInserts.put("XMSC_INSERT_EXCEPTION", e);
					if (e is com.ibm.mq.MQException)
					{
						messageInserts.put("XMSC_INSERT_COMP_CODE", new java.lang.Integer(((com.ibm.mq.MQException)e).getCompCode()));
						messageInserts.put("XMSC_INSERT_REASON", new java.lang.Integer(((com.ibm.mq.MQException)e).getReason()));
					}
					com.ibm.msg.client.commonservices.Log.Log.log(this, "obtainAliasQueueDetails()", "MQJMS1115", messageInserts);
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "obtainAliasQueueDetails()");
			}
		}

		// <summary>
		// Retrieve the next message from MQ using the MQJMS provider.
		// 
		// </summary>
		// <exception cref="javax.jms.JMSException"> - if there is a problem retrieving
		//            next message </exception>
		// <returns> JMSMessage </returns>
		[Throws(new string[]{"javax.jms.JMSException"})]
		private JMSMessage retrieveMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()");
			}

			// Returns the next browsed message that passes the selector, or null once the queue is
			// exhausted or already closed. Each pass of the loop browses one message. A pass that
			// ends with retMessage null, because the message was requeued, dead-lettered, skipped
			// or rejected, moves on to the next message, so the caller only ever sees messages at
			// or below the threshold check.
			try
			{
				JMSMessage retMessage = null;

				// A null queue means an earlier call hit the end and closed it, so later calls
				// return null without touching MQ.
				if (queue == null)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", null, 1);
					}
					return null;
				}

				while (retMessage == null)
				{
					// The intention with this loop is to not have to maintain a full reference to the MQGetMessageOptions
					MQJMSMessage tempMessage = new MQJMSMessage();
					// A fresh message on each pass carries the ids from baseMessage, so the match
					// options set in the constructor apply to every browse, not just the first.
					tempMessage.setMessageId(baseMessage.getMessageId());
					tempMessage.setCorrelationId(baseMessage.getCorrelationId());
					try
					{
						queue.getMsg2(tempMessage, gmo);
						// After the first successful get the position moves forward: BROWSE_FIRST
						// is cleared and BROWSE_NEXT is set, so the next pass continues after this
						// message.
						gmo.options = (gmo.options & ~MQConstants_Fields.MQGMO_BROWSE_FIRST) | MQConstants_Fields.MQGMO_BROWSE_NEXT;
						retMessage = tempMessage.createJMSMessage(session, destination);

						// If backoutthreshold is 0, or the backoutcount is less than the threshold no further action needed, 
						// otherwise a backout count requeue is required
						if (this.backoutThreshold != 0 && tempMessage.getBackoutCount() >= backoutThreshold)
						{
							// For example, with a threshold of 3, a message browsed with backout
							// count 2 is returned as is, while one with count 3 or more is removed
							// here. Removal goes ahead only when the session has no pending commit
							// and is not an XA session, because this code commits or backs out the
							// queue manager's unit of work itself; otherwise the message is just
							// skipped.
							bool needBackout = !session.getCommitRequired();
							if (needBackout == true && !(session is MQXASession))
							{
								// Handle BOQ..
								// Perform MQGET from to ensure destructive intention..(braindead, I know :)
								int openop = MQConstants_Fields.MQOO_FAIL_IF_QUIESCING | MQConstants_Fields.MQOO_SAVE_ALL_CONTEXT | MQConstants_Fields.MQOO_INPUT_SHARED;
								// The queue is reopened for shared input with all context saved,
								// so that the later put to the requeue or dead-letter queue can
								// pass the original context through contextReference.
								com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue deqq = null;
								MQJMSMessage deqMessage = null;
								try
								{
									deqq = session.getQM().accessQueue(queue.name, openop);
									deqMessage = new MQJMSMessage();

									deqMessage.setMessageId(tempMessage.getMessageId());

									// The destructive get matches only on the browsed message id
									// and runs under syncpoint, so it can be rolled back if the
									// requeue cannot be completed.
									com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions deqgmo = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
									deqgmo.options = MQConstants_Fields.MQGMO_SYNCPOINT | MQConstants_Fields.MQGMO_FAIL_IF_QUIESCING;
									deqgmo.matchOptions = MQConstants_Fields.MQMO_MATCH_MSG_ID;

									deqq.getMsg2(deqMessage, deqgmo);
									// The backout count is checked again on the copy actually
									// removed. If that count is now below the threshold, the get
									// is backed out, the message stays on the queue and this
									// browse does not return it.
									if (deqMessage.getBackoutCount() < backoutThreshold)
									{
										if (Trace.isOn)
										{
											Trace.data(this, "Destructively got message has a backout count below the threshold, aborting requeue", null);
										}
										session.getQM().backout();
										closeDeqQueue(deqq);
										retMessage = null;
										// continue jumps past the selector check; the browse
										// options were already switched to BROWSE_NEXT right
										// after the browse get.
										continue;
									}
								}
								catch (com.ibm.mq.MQException mqe)
								{
									if (Trace.isOn)
									{
										Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", mqe, 3);
									}

									// Any MQ failure in the destructive get, such as the message
									// no longer being there, is rolled back, and the loop moves on
									// to the next message instead of failing the browse.
									session.getQM().backout(); // rollback read
									closeDeqQueue(deqq);
									retMessage = null;
									continue;
								}

								try
								{
									this.backoutRequeue(deqMessage, deqq);
								}
								catch (javax.jms.JMSException jmse)
								{
									if (Trace.isOn)
									{
										Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", jmse, 1);
									}
									// A failed requeue is turned into a reason code for the
									// dead-letter header or report: the MQ reason from the linked
									// exception if there is one, else
									// MQRC_BACKOUT_THRESHOLD_REACHED.
									java.lang.Exception lex = jmse.getLinkedException();
									int reason;
									if (lex != null && lex is com.ibm.mq.MQException)
									{
										reason = ((com.ibm.mq.MQException)lex).reasonCode;
									}
									else
									{
										reason = MQConstants_Fields.MQRC_BACKOUT_THRESHOLD_REACHED;
									}
									// Message is poison, requeue as is from here, remove
									try
									{
										this.removeBadMessage(deqMessage, reason, deqq);
									}
									catch (javax.jms.JMSException jmse2)
									{
										if (Trace.isOn)
										{
											Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", jmse2, 2);
										}
										if (Trace.isOn)
										{
											Trace.traceData(this, "removeBadMessage failed", null);
										}
										if (Trace.isOn)
										{
											Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", jmse2, 1);
										}
										// If neither requeueing nor removal works, the handle is
										// closed and the error leaves the browse; the syncpoint
										// get is not committed here.
										closeDeqQueue(deqq);
										throw jmse2;
									}
								}

								// On success the handle is closed and the unit of work holding the
								// destructive get and the put is committed. retMessage stays null,
								// so the removed message is never handed to the caller.
								closeDeqQueue(deqq);
								session.getQM().commit();
								retMessage = null;
							}
							else
							{
								if (Trace.isOn)
								{
									Trace.data(this, "Skipping backout requeue processing as session transaction is unclean or an XA session", session);
								}
								// Skipped messages stay on the queue untouched, and the loop
								// browses on.
								retMessage = null;
							}
						}
					}
					catch (com.ibm.mq.MQException e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", e, 1);
						}

						// Reaching the end of the queue is the normal way out. The browse handle
						// is closed, the enumeration is removed from its browser, and queue is set
						// to null in the finally block even when closing fails, so every later
						// call returns null.
						if (e.reasonCode == MQConstants_Fields.MQRC_NO_MSG_AVAILABLE)
						{
							try
							{
								queue.close();
								browser.removeEnumeration(this);
							}
							catch (com.ibm.mq.MQException e2)
							{
								if (Trace.isOn)
								{
									Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", e2, 2);
								}
								// A close failure is recorded as an FFST under PROBE_02 and is not
								// thrown; the method still returns null.
								java.util.HashMap messageInserts = new java.util.HashMap();
								messageInserts.put("Exception", e2);
								messageInserts.put("Message", "MQJMS2000");
								Trace.ffst(this, "retrieveMessage()", PROBE_02, messageInserts, ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.jms.JMSException).TypeHandle));
							}
							finally
							{
								if (Trace.isOn)
								{
									Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()");
								}
								queue = null;
							}
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", null, 2);
							}
							return null;
						}

						// Any other MQ failure becomes MQJMS1025 with the MQ exception linked. It
						// is passed to the connection's exception delivery and also thrown to the
						// caller.
						javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1025");
						jmse.setLinkedException(e);
						session.connection.deliverException(jmse);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", jmse, 1);
						}
						throw jmse;
					}
					catch (java.io.IOException e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", e, 3);
						}
						// An IOException raised while getting or converting the message becomes
						// MQJMS1000, with the cause linked.
						javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1000");
						jmse.setLinkedException(e);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", jmse, 2);
						}
						throw jmse;
					}

					// The selector sees both the JMS view and the raw MQ message. A rejected
					// message is dropped and the loop browses the next one, while a null selector
					// accepts every message.
					if (this.messageSelector != null && !this.messageSelector.isSelected(retMessage, tempMessage))
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "retrieveMessage() message rejected", null);
						}
						retMessage = null;
					}
					// Repeats the switch to BROWSE_NEXT. Setting the same bits again changes
					// nothing, so every pass leaves the options in browse-next state.
					gmo.options = gmo.options & ~MQConstants_Fields.MQGMO_BROWSE_FIRST;
					gmo.options = gmo.options | MQConstants_Fields.MQGMO_BROWSE_NEXT;
				} // While retMessage == null

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", retMessage, 3);
				}
				return retMessage;
			}
			catch (javax.jms.JMSException e)
			{
				// JMS errors from any step are traced and rethrown unchanged.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", e, 4);
				}

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "retrieveMessage()", e, 3);
				}
				throw e;
			}
		}

		// <summary>
		// Handle requeuing messages to handle Backout Count processing.
		// <br>
		// 
		// </summary>
		// <param name="tempMessage"> The message to requeue </param>
		[Throws(new string[]{"javax.jms.JMSException"})]
		private void backoutRequeue(MQJMSMessage tempMessage, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue sourceQueue)
		{
			// Puts the destructively got message onto the backout requeue queue under syncpoint,
			// and the caller commits. Failures surface as JMSException: MQJMS1080 when no requeue
			// queue can be found, and MQJMS1081 when opening the queue or putting the message
			// fails.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", new object[]{tempMessage});
			}
			com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue backoutRequeueQueue = null;

			try
			{
				// When no name is set, it is looked up again now. The type is inquired only if it
				// is still 0, an alias goes through its base queue, and any other queue is asked
				// for its own requeue name. No dead-letter fallback is applied on this path.
				if (this.backoutRetryQueue == null || this.backoutRetryQueue.Length == 0)
				{
					if (this.type == 0)
					{
						this.type = Utils.inquireInt(queue, MQConstants_Fields.MQIA_Q_TYPE);
					}
					if (this.type == MQConstants_Fields.MQQT_ALIAS)
					{
						obtainAliasQueueDetails();
					}
					else
					{
						backoutRetryQueue = Utils.inquireString(queue, MQConstants_Fields.MQCA_BACKOUT_REQ_Q_NAME);
					}
				}

				if (backoutRetryQueue == null || backoutRetryQueue.Length == 0)
				{
					javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1080");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", jmse, 1);
					}
					throw jmse;
				}

				// OK, Now it's time to use the backoutRetryQueue
				backoutRetryQueue = backoutRetryQueue.Trim();
				if (Trace.isOn)
				{
					Trace.traceData(this, "BORQ = <" + backoutRetryQueue + ">", null);
				}

				try
				{
					// Opened for output with pass-all-context, so the put copies the context saved
					// by the source queue handle named in contextReference.
					int openop = MQConstants_Fields.MQOO_FAIL_IF_QUIESCING | MQConstants_Fields.MQOO_PASS_ALL_CONTEXT | MQConstants_Fields.MQOO_OUTPUT;
					backoutRequeueQueue = session.getQM().accessQueue(backoutRetryQueue, openop, "", null, null);

					com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions pmo = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();

					// Under syncpoint the put lands in the same unit of work as the destructive
					// get, so the caller's commit or backout settles both together.
					pmo.options = MQConstants_Fields.MQPMO_SYNCPOINT | MQConstants_Fields.MQPMO_PASS_ALL_CONTEXT;
					pmo.contextReference = sourceQueue;

					backoutRequeueQueue.putMsg2(tempMessage, pmo);
				}
				catch (com.ibm.mq.MQException mqe)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", mqe, 2);
					}

					// is it just that the message has been remvoed..?
					if (mqe.reasonCode == MQConstants_Fields.MQRC_NO_MSG_AVAILABLE)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "ProviderMessage to requeue has disappeared! Continue as normal", null);
						}
					}
					else
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Unable to requeue message", null);
						}
					}

					// Whatever the reason code, including no message available, the failure is
					// thrown as MQJMS1081, and the caller then falls back to removeBadMessage.
					javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1081");
					jmse.setLinkedException(mqe);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", jmse, 2);
					}
					throw jmse;
				}
			}
			catch (javax.jms.JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", jmse, 3);
				}
				// throw the expt to the caller...
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", jmse, 3);
				}
				throw jmse;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)");
				}
				// The requeue handle is closed on every path, and a close failure is only traced
				// so it cannot hide the outcome of the put.
				try
				{
					if (backoutRequeueQueue != null)
					{
						backoutRequeueQueue.close();
					}
				}
				catch (com.ibm.mq.MQException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)", e, 4);
					}
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "backoutRequeue(MQJMSMessage)");
			}
		}

		// <summary>
		// Remove a message which is 'semantically' corrupt. For instance due to 
		// pubsub formatting errors.
		// <br>
		// Break out the message, and either discard or deadletter as per the 
		// values in the <seealso cref="MQJMSMessage"/>, depending on the reason.
		// 
		// </summary>
		// <param name="message"> MQJMSMessage Message to remove </param>
		// <param name="reason"> int Reason for removing message </param>
		// <param name="sourceQueue"> The queue the message was got from </param>
		[Throws(new string[]{"javax.jms.JMSException"})]
		private void removeBadMessage(MQJMSMessage message, int reason, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue sourceQueue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBadMessage(MQJMSMessage,int,MQQueue)", new object[]{message, new java.lang.Integer(reason)});
			}
			try
			{
				// The original message's report options choose the route: with MQRO_DISCARD_MSG
				// set the message is discarded, optionally with a report, and otherwise it goes to
				// the dead-letter queue. Errors are rethrown after tracing.
				if ((message.getReport() & MQConstants_Fields.MQRO_DISCARD_MSG) == MQConstants_Fields.MQRO_DISCARD_MSG)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Discarding message as per MQMD.Report", null);
					}
					discard(message, reason);
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Dead-lettering message as per MQMD.Report", null);
					}
					deadLetter(message, reason, sourceQueue);
				}
			} // end try
			catch (javax.jms.JMSException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBadMessage(MQJMSMessage,int,MQQueue)", e);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "throwing " + e, null);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBadMessage(MQJMSMessage,int,MQQueue)", e);
				}
				throw e;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "removeBadMessage(MQJMSMessage,int,MQQueue)");
			}
		}

		// <summary>
		// Generate the report message to be sent as a result of the bad  message being removed.
		// 
		// </summary>
		// <param name="message"> The badded message </param>
		// <param name="reason"> The reason it is being removed. </param>
		// <returns> The report message created. </returns>
		[Throws(new string[]{"javax.jms.JMSException"})]
		private com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage generateReport(MQJMSMessage message, int reason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", new object[]{message, new java.lang.Integer(reason)});
			}

			// Builds a report message describing the removed message but does not send it; the
			// caller puts it to the reply queue or the dead-letter queue.
			com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage rptMsg = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
			java.io.ByteArrayOutputStream baou = new java.io.ByteArrayOutputStream();
			java.io.DataOutputStream dos = new java.io.DataOutputStream(baou);

			try
			{

				// The report requests no reports of its own, never expires and carries the removal
				// reason as its feedback code. Encoding, character set, format, priority and
				// persistence are copied from the original.
				rptMsg.report = 0;
				rptMsg.messageType = MQConstants_Fields.MQMT_REPORT;
				rptMsg.expiry = MQConstants_Fields.MQEI_UNLIMITED;
				rptMsg.feedback = reason;
				rptMsg.encoding = message.getEncoding();
				rptMsg.characterSet = message.getCharacterSet();
				rptMsg.format = message.getFormat();

				rptMsg.priority = message.getPriority();
				rptMsg.persistence = message.getPersistence();

				// Ids follow the original's report options. The message id is passed only on
				// request, and the correlation id is the original correlation id when
				// MQRO_PASS_CORREL_ID is set, otherwise the original message id.
				if ((message.getReport() & MQConstants_Fields.MQRO_PASS_MSG_ID) == MQConstants_Fields.MQRO_PASS_MSG_ID)
				{
					rptMsg.messageId = message.getMessageId();
				}
				if ((message.getReport() & MQConstants_Fields.MQRO_PASS_CORREL_ID) == MQConstants_Fields.MQRO_PASS_CORREL_ID)
				{
					rptMsg.correlationId = message.getCorrelationId();
				}
				else
				{
					rptMsg.correlationId = message.getMessageId();
				}

				// The backout count is reset to 0, the reply queue name is left empty, and the
				// reply queue manager names this session's queue manager.
				rptMsg.backoutCount = 0;

				rptMsg.replyToQueueName = "";
				rptMsg.replyToQueueManagerName = session.getQMName();

				rptMsg.putApplicationType = MQConstants_Fields.MQAT_JAVA;
				rptMsg.putApplicationName = "MQ JMS Message Consumer";

				// Full data is tested first, so report options that match both tests copy the
				// whole body. The with-data branch writes only an MQ header, and only when the
				// format begins with MQH, leaving the report empty otherwise.
				if ((message.getReport() & MQConstants_Fields.MQRO_EXCEPTION_WITH_FULL_DATA) == MQConstants_Fields.MQRO_EXCEPTION_WITH_FULL_DATA)
				{  //copy message

					byte[] data = message.getMessageData();
					rptMsg.write(data);
				}
				else if ((message.getReport() & MQConstants_Fields.MQRO_EXCEPTION_WITH_DATA) == MQConstants_Fields.MQRO_EXCEPTION_WITH_DATA)
				{
					//Copy message header.

					string format = message.getFormat();
					int characterSet = message.getCharacterSet();
					try
					{
						// With WITH_DATA, only formats starting with "MQH" are written, through a
						// local stream that is then copied into rptMsg.
						if (format.StartsWith("MQH", System.StringComparison.Ordinal))
						{
							message.writeTo(dos, characterSet, true);
							dos.flush();
							rptMsg.write(baou.toByteArray());
						}
					}
					catch (java.io.IOException e)
					{
						// Only traced: the report is still returned, but without the header data.
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", e, 1);
						}
					}
				}
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", ioe, 2);
				}

				// An IOException or MQException while writing the report body becomes MQJMS1016,
				// with the cause linked.
				javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1016");
				jmse.setLinkedException(ioe);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", jmse, 1);
				}
				throw jmse;
			}
			catch (com.ibm.mq.MQException mqe)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", mqe, 3);
				}

				javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1016");
				jmse.setLinkedException(mqe);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", jmse, 2);
				}
				throw jmse;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "generateReport(MQJMSMessage,int)", rptMsg);
			}

			return rptMsg;
		}

		// <summary>
		// Create and send the report message, and discard the bad message for removeBadMessage().
		// If the report cannot be sent to the reply queue it is put to the dead-letter queue.
		// 
		// </summary>
		// <param name="message"> The bad message. </param>
		// <param name="reason"> The reason it is being removed </param>
		[Throws(new string[]{"javax.jms.JMSException"})]
		private void discard(MQJMSMessage message, int reason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", new object[]{message, new java.lang.Integer(reason)});
			}

			// The bad message was already got destructively under syncpoint. Discarding means only
			// sending a report when one is requested and then committing, so nothing of the
			// message is kept.
			MQJMSMessage m = message;
			try
			{
				// Any bit of MQRO_EXCEPTION_WITH_FULL_DATA requests a report. With none set, no
				// report is built and the method goes straight to the commit.
				if ((m.getReport() & MQConstants_Fields.MQRO_EXCEPTION_WITH_FULL_DATA) != 0)
				{ //bits were set
					com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage newm = generateReport(m, reason);
					string replyToQueueName = m.getReplyToQueueName().Trim();
					string replyToQueueManagerName = m.getReplyToQueueManagerName().Trim();
					try
					{
						int openop = MQConstants_Fields.MQOO_FAIL_IF_QUIESCING | MQConstants_Fields.MQOO_PASS_ALL_CONTEXT | MQConstants_Fields.MQOO_OUTPUT;
						// The report goes to the original reply-to queue on its reply-to queue
						// manager, within the same unit of work, with context taken from the
						// browse queue handle.
						com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue remQueue = session.getQM().accessQueue(replyToQueueName, openop, replyToQueueManagerName, null, null);
						com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions pmo = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();
						pmo.options = MQConstants_Fields.MQPMO_SYNCPOINT | MQConstants_Fields.MQPMO_PASS_ALL_CONTEXT;
						pmo.contextReference = queue;
						remQueue.put(newm, pmo);
						remQueue.close();
						// OK - report message sent, message left on to queue
					}
					catch (com.ibm.mq.MQException mqe)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", mqe, 1);
						}

						if (Trace.isOn)
						{
							Trace.traceData(this, "Could not put report message to replyToQ", null);
							Trace.traceData(this, "Attempting to put to DLQ instead", null);
						}

						// If the reply queue cannot take the report, the report is dead-lettered
						// instead; a missing dead-letter queue name ends this path with MQJMS1079.
						if (mqDLQName == null)
						{
							mqDLQName = Utils.inquireString(session.getQM(), MQConstants_Fields.MQCA_DEAD_LETTER_Q_NAME);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "DLQ = <" + mqDLQName + ">", null);
						}

						if (mqDLQName == null || mqDLQName.Length == 0)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "Unable to find DLQ name - is one defined?", null);
							}
							javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1079");
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", jmse, 1);
							}
							throw jmse;
						}

						DLH dlh = new DLH();
						// The dead-letter header records the MQ reason of the failed put and the
						// reply queue the report was meant for, stamped with the current GMT date
						// and time. It is written into the report message itself before the put.
						dlh.reason = mqe.reasonCode;
						dlh.destQName = replyToQueueName;
						dlh.destQMgrName = replyToQueueManagerName;
						dlh.putApplType = MQConstants_Fields.MQAT_JAVA;
						dlh.putApplName = "MQ JMS ConnectionConsumer";
						java.util.GregorianCalendar gc = new java.util.GregorianCalendar(java.util.TimeZone.getTimeZone("GMT"));
						dlh.putDate = Utils.getDate(gc);
						dlh.putTime = Utils.getTime(gc);
						dlh.write(newm);

						int dlqOpenop = MQConstants_Fields.MQOO_FAIL_IF_QUIESCING | MQConstants_Fields.MQOO_PASS_ALL_CONTEXT | MQConstants_Fields.MQOO_OUTPUT;
						com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue dlqq = session.getQM().accessQueue(mqDLQName, dlqOpenop, session.getQMName(), null, null);
						com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions dlqPmo = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();
						dlqPmo.options = MQConstants_Fields.MQPMO_SYNCPOINT | MQConstants_Fields.MQPMO_PASS_ALL_CONTEXT;
						dlqPmo.contextReference = queue;
						dlqq.put(newm, dlqPmo);
						dlqq.close();
					}
				}
			}
			catch (com.ibm.mq.MQException mqe)
			{
				if (Trace.isOn)
				{
					// Other MQ failures are handled by case. A vanished message is ignored, and a
					// non-persistent message lets the error pass. Otherwise the unit of work is
					// backed out when the session is neither transacted nor client-acknowledged,
					// and MQJMS1082 is thrown.
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", mqe, 2);
				}

				// is it just that the message has disappeared though..?
				if (mqe.reasonCode == MQConstants_Fields.MQRC_NO_MSG_AVAILABLE)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "ProviderMessage to discard has disappeared! Continue as normal", null);
					}
				}
				else if (m != null && m.getPersistence() == MQConstants_Fields.MQPER_NOT_PERSISTENT)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Could not send report message, but message isnon-persistent - so subsume the error", null);
					}
				}
				else
				{
					// Backout the original read from the source queue
					try
					{
						// Backout is left to the application when the session is transacted or
						// uses client acknowledge. A failing backout is ignored, so the original
						// error is the one thrown.
						if (session.getTransacted() || session.getAcknowledgeMode() == javax.jms.Session.__Fields.CLIENT_ACKNOWLEDGE)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "Unable to backout the message as session is transacted or Client Ack", null);
							}
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "backing out the message", null);
							}
							session.getQM().backout();
						}
					}
					catch (com.ibm.mq.MQException mqe2)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", mqe2, 3);
						}

						// already handling exception.. ignore..
					}

					// we could not put the report anywhere - throw exception.
					javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1082");
					jmse.setLinkedException(mqe);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", jmse, 2);
					}
					throw jmse;
				}
			}
			catch (javax.jms.JMSException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", e, 4);
				}

				// JMS errors, such as MQJMS1079 or a report that could not be built, follow the
				// same rule. They are ignored for non-persistent messages; otherwise the unit of
				// work is backed out where allowed and the error is rethrown.
				if (m != null && m.getPersistence() == MQConstants_Fields.MQPER_NOT_PERSISTENT)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "ProviderMessage is non-persistent so ignoring error", null);
					}
				}
				else
				{
					// Backout the original read from the source queue
					try
					{
						if (session.getTransacted() || session.getAcknowledgeMode() == javax.jms.Session.__Fields.CLIENT_ACKNOWLEDGE)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "Unable to backout the message as session is transacted or Client Ack", null);
							}
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "backing out the message", null);
							}
							session.getQM().backout();
						}
					}
					catch (com.ibm.mq.MQException mqe3)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", mqe3, 5);
						}
					}
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", e, 3);
					}
					throw e;
				}
			}

			// Reached on success or after an ignored error. The report and the removal are
			// committed unless the session is transacted or client-acknowledged, and a failed
			// commit is thrown as MQJMS1082.
			try
			{
				// SCR J049213 - Need to commit report message if not going to store message
				// SCR 5777 - need to check if session is transacted or Client ack and not commit if it is. It is not valid anyway to 
				// have an unclean or XA session at this point so we can ignore it.
				if (session.getTransacted() || session.getAcknowledgeMode() == javax.jms.Session.__Fields.CLIENT_ACKNOWLEDGE)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Unable to commit the report message as session is transacted or Client Ack", null);
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "commiting the report message", null);
					}
					session.getQM().commit();
				}
			}
			catch (com.ibm.mq.MQException mqe4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", mqe4, 6);
				}
				javax.jms.JMSException jmse4 = ConfigEnvironment.newException("MQJMS1082");
				jmse4.setLinkedException(mqe4);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)", jmse4, 4);
				}
				throw jmse4;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "discard(MQJMSMessage,int)");
			}
		}

		// <summary>
		// Create and send the DLH, DLQ'ed the message and send the report for removeBadMessage().
		// <br>
		// 
		// </summary>
		// <param name="message">
		//            The bad message.
		// </param>
		// <param name="reason">
		//            The reason it is being removed. </param>
		// <param name="sourceQueue">
		//            The queue the message was got from. </param>
		[Throws(new string[]{"javax.jms.JMSException"})]
		private void deadLetter(MQJMSMessage message, int reason, com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue sourceQueue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", new object[]{message, new java.lang.Integer(reason)});
			}

			// Declared outside the try so that the error paths can close whichever handles were
			// opened.
			com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage reportMessage = null;
			string replyToQueueName = null;
			string replyToQueueManagerName = null;
			com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue dlqq = null;
			com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue brqq = null;

			try
			{

				// The dead-letter queue name is required here, not just a fallback as in discard.
				// Without one, MQJMS1079 is thrown before anything is put.
				if (mqDLQName == null)
				{
					mqDLQName = Utils.inquireString(session.getQM(), MQConstants_Fields.MQCA_DEAD_LETTER_Q_NAME);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "DLQ = <" + mqDLQName + ">", null);
				}

				if (mqDLQName == null || mqDLQName.Length == 0)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Unable to find DLQ name - is one defined?", null);
					}
					javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1079");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", jmse, 1);
					}
					throw jmse;
				}

				// A report is built only when the original requested exception reports. Otherwise
				// reportMessage stays null and the reply put below is skipped.
				if ((message.getReport() & MQConstants_Fields.MQRO_EXCEPTION_WITH_FULL_DATA) != 0)
				{
					reportMessage = generateReport(message, reason);
					replyToQueueName = message.getReplyToQueueName().Trim();
					replyToQueueManagerName = message.getReplyToQueueManagerName().Trim();
				}

				if (Trace.isOn)
				{
					Trace.traceData(this, "Constructing DLH", null);
				}

				// The header carries the removal reason and, as its destination, the requeue queue
				// if one is known, else the browsed queue's name.
				DLH dlh = new DLH();
				dlh.reason = reason;
				if (this.backoutRetryQueue == null || this.backoutRetryQueue.Length == 0)
				{
					dlh.destQName = queue.name;
				}
				else
				{
					dlh.destQName = this.backoutRetryQueue;
				}

				dlh.destQMgrName = session.getQMName();
				dlh.putApplType = MQConstants_Fields.MQAT_JAVA;
				dlh.putApplName = "MQ JMS ConnectionConsumer";
				java.util.GregorianCalendar gc = new java.util.GregorianCalendar(java.util.TimeZone.getTimeZone("GMT"));
				dlh.putDate = Utils.getDate(gc);
				dlh.putTime = Utils.getTime(gc);
				com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage dlhMessage = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage();
				// dlhMessage is built from the header and the original message.
				dlh.write(dlhMessage, message);

				int openop = MQConstants_Fields.MQOO_FAIL_IF_QUIESCING | MQConstants_Fields.MQOO_PASS_ALL_CONTEXT | MQConstants_Fields.MQOO_OUTPUT;
				dlqq = session.getQM().accessQueue(mqDLQName, openop, session.getQMName(), null, null);
				com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions pmo;

				pmo = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();
				// Put under syncpoint, with context passed from sourceQueue, the handle that saved
				// the original's context during the destructive get.
				pmo.options = MQConstants_Fields.MQPMO_SYNCPOINT | MQConstants_Fields.MQPMO_PASS_ALL_CONTEXT;
				pmo.contextReference = sourceQueue; // as MQ 6.0 extension
				dlqq.put(dlhMessage, pmo);

				// The report is sent after the dead-lettered copy. If the reply queue rejects it,
				// the header is pointed at the reply queue with the put's reason code and written
				// into the report, and the report is put to the dead-letter queue too, with the
				// same options.
				if (reportMessage != null)
				{
					try
					{
						openop = MQConstants_Fields.MQOO_FAIL_IF_QUIESCING | MQConstants_Fields.MQOO_PASS_ALL_CONTEXT | MQConstants_Fields.MQOO_OUTPUT;
						brqq = session.getQM().accessQueue(replyToQueueName, openop, replyToQueueManagerName, null, null);
						pmo = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();
						pmo.options = MQConstants_Fields.MQPMO_SYNCPOINT | MQConstants_Fields.MQPMO_PASS_ALL_CONTEXT;
						pmo.contextReference = queue; // as MQ 6.0 extension
						brqq.put(reportMessage, pmo);
					}
					catch (com.ibm.mq.MQException mqe)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", mqe, 1);
						}

						// change the dlh destQ to be correct

						dlh.destQName = replyToQueueName;
						dlh.destQMgrName = replyToQueueManagerName;
						dlh.reason = mqe.reasonCode;

						// rewrite the dlh

						dlh.write(reportMessage);

						// try again putttingto the DLQ

						dlqq.put(reportMessage, pmo);
					}
				}
			}
			catch (com.ibm.mq.MQException mqe)
			{
				// Failure handling matches discard. A vanished or non-persistent message is
				// ignored; otherwise the unit of work is backed out where the session allows, both
				// handles are closed and MQJMS1079 is thrown.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", mqe, 2);
				}

				// is it just that the original message has disappeared though..?
				if (mqe.reasonCode == MQConstants_Fields.MQRC_NO_MSG_AVAILABLE)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "ProviderMessage to dead-letter has disappeared! Continue as normal", null);
					}
				}
				else if (message != null && message.getPersistence() == MQConstants_Fields.MQPER_NOT_PERSISTENT)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Could not send report message, but message isnon-persistent - so subsume the error", null);
					}
				}
				else
				{
					try
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "backing out attempt to send Report message", null);
						}
						if (session.getTransacted() || session.getAcknowledgeMode() == javax.jms.Session.__Fields.CLIENT_ACKNOWLEDGE)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "Unable to backout Report message as session is transacted or Client Ack", null);
							}
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "backing out Report message", null);
							}
							session.getQM().backout();
						}
					}
					catch (com.ibm.mq.MQException mqe2)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", mqe2, 3);
						}

						// ignore, we are already handling an exception
					}

					closeDeqQueue(dlqq);
					closeDeqQueue(brqq);
					javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1079");
					jmse.setLinkedException(mqe);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", jmse, 2);
					}
					throw jmse;
				}
			}
			catch (javax.jms.JMSException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", e, 4);
				}

				// The same rule holds for JMS errors such as a missing dead-letter queue or a
				// failed report build: they are ignored for non-persistent messages, else the unit
				// of work is backed out where allowed, the handles are closed and the error is
				// rethrown.
				if (message != null && message.getPersistence() == MQConstants_Fields.MQPER_NOT_PERSISTENT)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "ProviderMessage is non-persistent so ignoring error", null);
					}
				}
				else
				{
					try
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "backing out attempt to DLQ message", null);
						}
						if (session.getTransacted() || session.getAcknowledgeMode() == javax.jms.Session.__Fields.CLIENT_ACKNOWLEDGE)
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "Unable to backout DLQ'd message as session is transacted or Client Ack", null);
							}
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "backing out DLQ'd message", null);
							}
							session.getQM().backout();
						}
					}
					catch (com.ibm.mq.MQException mqe3)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", mqe3, 5);
						}
					}
					closeDeqQueue(dlqq);
					closeDeqQueue(brqq);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", e, 3);
					}
					throw e;
				}
			}

			// On the success path the handles are closed before the commit that makes the
			// dead-lettering final.
			try
			{
				// A failure of either close or of the commit is thrown as MQJMS1079. The commit is
				// skipped for transacted or client-acknowledged sessions.
				if (dlqq != null)
				{
					dlqq.close();
				}
				if (brqq != null)
				{
					brqq.close();
				}


				// SCR J049213 - Need to commit report message if not going to store message
				// SCR 5777 - need to check if session is transacted or Client ack and not commit if it is. It is not valid anyway to 
				// have an unclean or XA session at this point so we can ignore it.
				if (session.getTransacted() || session.getAcknowledgeMode() == javax.jms.Session.__Fields.CLIENT_ACKNOWLEDGE)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Unable to commit requeued message as session is transacted or Client Ack", null);
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "commiting requeued message", null);
					}
					session.getQM().commit();
				}
			}
			catch (com.ibm.mq.MQException mqe4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", mqe4, 6);
				}
				javax.jms.JMSException jmse4 = ConfigEnvironment.newException("MQJMS1079");
				jmse4.setLinkedException(mqe4);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)", jmse4, 4);
				}
				throw jmse4;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "deadLetter(MQJMSMessage,int,MQQueue)");
			}
		}

		// <summary>
		// Returns an enumeration of the next messages of this queue.
		// This will block waiting for new messages until the timeout is reached.
		// 
		// The ability to browse messages onto the queue whilst it is blocked is
		// new with JMS 1.0.1.
		// 
		// </summary>
		// <returns> True if there are more elements, False if not. </returns>
		public virtual bool hasMoreElements()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "hasMoreElements()");
			}
			bool moreElements;
			// A message fetched by an earlier call that nextElement has not yet taken still
			// counts, so repeated calls do not consume messages.
			if (bufferFilled)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "hasMoreElements found previously cached message", null);
				}
				moreElements = true;
			}
			else
			{
				// Otherwise the next message is fetched now and kept in message. Any JMSException
				// is traced and swallowed, and the method then answers false, the same as at the
				// end of the queue.
				try
				{
					message = null;
					message = retrieveMessage();
				}
				catch (javax.jms.JMSException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "hasMoreElements()", e);
					}
				}
				if (message == null)
				{
					moreElements = false;
				}
				else
				{
					this.bufferFilled = true;
					moreElements = true;
					if (Trace.isOn)
					{
						Trace.traceData(this, "hasMoreElements put message in cache", null);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "hasMoreElements()", java.lang.Boolean.valueOf(moreElements));
			}
			return moreElements;
		}

		// <summary>
		// Ruturn the next element in this queue browser enumeration.
		// 
		// </summary>
		// <returns> Object </returns>
		[Throws(new string[]{"java.util.NoSuchElementException"})]
		public virtual object nextElement()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "nextElement()");
			}

			try
			{
				JMSMessage retMessage = null;

				// The cached message from hasMoreElements is returned first and the cache is
				// cleared. Without a cache a message is fetched directly, so nextElement also
				// works without a preceding hasMoreElements.
				if (bufferFilled)
				{
					retMessage = message;
					bufferFilled = false;
				}
				else
				{
					try
					{
						retMessage = retrieveMessage();
					}
					catch (javax.jms.JMSException jmse)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "nextElement()", jmse, 1);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "JMSException thrown by retrieveMessage()", null);
						}
					}
					catch (Exception e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "nextElement()", e, 2);
						}
						// Unexpected failures are recorded as an FFST under PROBE_01 with
						// MQJMS1016; like JMS errors, they leave retMessage null.
						java.util.HashMap messageInserts = new java.util.HashMap();
						messageInserts.put("Exception", e);
						messageInserts.put("Message", "MQJMS1016");
						Trace.ffst(this, "nextElement()", PROBE_01, messageInserts, null);
						if (Trace.isOn)
						{
							Trace.traceData(this, "Unexpected Exception thrown by retrieveMessage()", null);
						}
					}
				}

				// No message, whether from the end of the queue or from a swallowed error, is
				// reported as NoSuchElementException, as the Enumeration contract expects.
				if (retMessage == null)
				{
					java.util.NoSuchElementException ne = new java.util.NoSuchElementException();
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "nextElement()", ne, 1);
					}
					throw ne;
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "nextElement()", retMessage);
					}
					return retMessage;
				}
			}
			catch (java.util.NoSuchElementException e)
			{
				// Traced and rethrown unchanged.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "nextElement()", e, 3);
				}

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueEnumeration", "nextElement()", e, 2);
				}
				throw e;
			}
		}
	}
}
