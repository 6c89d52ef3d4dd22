namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using System;
	using com.ibm.msg.client.jms;
	using com.ibm.msg.client.provider;
	using com.ibm.msg.client.wmq.common.@internal;
	using com.ibm.msg.client.wmq.v6.@base.@internal;
	using IKVM.Attributes;
	using javax.jms;
	using Object = System.Object;
	
	/// <summary> JMS consumer for point-to-point and publish/subscribe.
	/// 
	/// </summary>
	/// <seealso cref="com.ibm.msg.client.jms.JmsMessageConsumer">
	/// </seealso>
	[System.Serializable]
	[Implements(new System.String[]{"com.ibm.msg.client.provider.ProviderMessageConsumer"})]
	public partial class MQMessageConsumer:WMQPropertyContext, ProviderMessageConsumer, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		// Serialization identifier. Changing it breaks deserialization of consumers that were
		// serialized earlier.
		private const System.Int64 serialVersionUID = - 7819506386906934953L;
		
		/// <summary> Copyright Notice</summary>
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, " + "5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All" + " Rights Reserved. US Government Users Restricted Rights - Use, duplication or" + " disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary> SCCSID</summary>
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQMessageConsumer.java";
		
		/// <summary> Rescan Interval.
		/// 
		/// Time between checks for new messages for an asynchronous consumer.
		/// 
		/// </summary>
		private static int CHUNKTIME;
		
		// Default number of asynchronous delivery attempts, used for maxAsyncAttempts.
		internal const int DEFAULT_MAX_ASYNC_ATTEMPTS = 5;
		
		/// <summary> Indicates no syncpoint should be used</summary>
		private const int NO_SYNCPOINT = 3;
		
		private const System.String PROBE_01 = "01";
		
		private const System.String PROBE_02 = "02";
		
		private const System.String PROBE_03 = "03";
		
		/// <summary> Indicates syncpoint should be used if the message is persistent</summary>
		private const int SPIP = 2;
		
		/// <summary> Indicates syncpoint should be used</summary>
		private const int SYNCPOINT = 1;
	    
	    // Property name for useDefaultBOValues. Lookups must use this exact string.
	    protected internal const System.String useDefaultBOValues = "com.ibm.mq.jms.useDefaultBOValues";
		
		
		/// <summary>MQHeader listing for index magic of header. </summary>
		private const long MQHEADER_ASCII = 5571313378871214080L;

		/// <summary>MQHEader listing for index magic of headeri in ebcdic</summary>
		private const long MQHEADER_EBCDIC = - 3109515640373772288L;

		/// <summary> Mask for header index </summary>
		private const long MQHEADER_MASK = - 1099511627776L;
		
		private const long MQRFH2_ASCII = 5571313732236222496L;
		
		private const long MQRFH2_EBCDIC = - 3109514705028104128L;
		
		/// <summary> A local copy of the acknowledgement mode that will be set when the user creates the
		/// Consumer.  This will only be used for 2 Phase MDB XA Sessions, need to keep track if the
		/// acknowledge mode is set to CLIENT_ACKNOWLEDGE.
		/// </summary>
		private int acknowledgeMode;
		
		
		/// <summary> Queue to put messages if they fail backout one or more times.</summary>
		private System.String backoutRetryQueue;  // MQ_BOTR_Q_NAME
		
		
		/// <summary> How many times to try to deliver a message to a listener
		/// before giving up and throwing it to the backout queue (a.k.a. poison
		/// pill queue or dead message queue).
		/// </summary>
		private int backoutThreshold;  // MQ_BACKOUT_THRESHOLD
		
		
		/// <summary> The base message level JMS Message handler that will create
		/// the JMS messages to be handled by the message listeners.
		/// Allows you to override the data before constructing the JMS
		/// Message handler actually used to construct the JMS Message.
		/// </summary>
		private MQJMSMessage baseMessage;
		
		
		/// <summary> Name of the queue this PTP Message Consumer pulls messages from.</summary>
		private System.String baseQueueName;
		
		
		/// <summary> Whether the consumer has been closed.</summary>
		private bool closed;
		
		
		/// <summary> Whether the consumer is specifically in the process of closing.</summary>
		private bool closing;
		
		/// <summary> Whether the destination for this message consumer is a durable subscriber.
		/// true if it is durable, false if non-durable or PTP.
		/// </summary>	
		private bool durable;
		
		/// <summary> Get options used for destructive gets.</summary>
		private int getOptions;
		
		/// <summary> Get options used for browsing.</summary>
		private int browseOptions;
		
		/// <summary> Get options used for deleting a browsed message.</summary>
		private int deleteOptions;
		
		/// <summary> Get options used for accepting a message.</summary>
		private int acceptOptions;
		
		/// <summary> MQGetMessageOptionsStructure for the underlying MQQueue get() calls</summary>
		private MQGetMessageOptions gmo;
		
		
		/// <summary> Correpsonding message listener if this is an asynchronous
		/// message consumer.
		/// </summary>
		private ProviderMessageListener listener;
		
		
		/// <summary> Number of attempts that will be made to get an asynchronous message if one
		/// fails to be delivered.
		/// </summary>
		private int maxAsyncAttempts;
		
		
		/// <summary> JMS message selector, which uses as its base a message hierarchy
		/// rather than a string, since selectors are MQMD-related.
		/// </summary>
		private MQMessageSelector messageSelector;
		
		
		/// <summary> The Message Queue Name of the Multicast DLQ. Applies only if pubsub messaging and reliable messaging
		/// over Multicast is enabled
		/// </summary>
		private System.String mqDLQName; // MQ_DLQ_Q_NAME
		
		
		/// <summary> JMS logical destination reference name of this message consumer used
		/// for error reporting.
		/// </summary>
		private System.String name;
		
		
		/// <summary> Whether the consumer needs to restart itself if the client
		/// connection gets broken.  This results, for example, from
		/// taking the queue manager down while the client is running.
		/// </summary>
		private bool needsRestart;
		
		
		/// <summary> Next generation seen message IDs down to the current level.
		/// Used for rescanning the queue from the beginning when get next returns false and
		/// the transaction is in progress.
		/// When commit is issued, the nextGenSeenList is copied to prevGenSeenList.
		/// </summary>
	    private java.util.Hashtable nextGenSeenList;
		
		
		// Set for subscribers that must not receive messages they published themselves.
		private bool noLocal; // subscriber:  don't give back own pub
		
		
		/// <summary> Since we cannot allow any Object instance to map to a Property
		/// as null, this becomes the &quot;stand-in&quot; Object for null since
		/// Hashtable, which we use, will not allow putting a null in as a value
		/// for a key.
		/// </summary>
		private System.Object nullValue;
		
		
		/// <summary> Previous generation seen message IDs of messages in the queue</summary>
		private java.util.Hashtable prevGenSeenList;
		
		
		/// <summary> The MQQueue object created and returned on doOpen(). This object is non serializable.
		/// So it is marked as transient. If the MQMessageConsumer is serialized, this field should not be 
		/// serialized. Since we maintain the serialized state of the MQSession, only the MQSession object would 
		/// serialized.
		/// </summary>
	    private com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue queue;
		
		
		/// <summary> How long to wait between polls to see if the asynchronous delivery failed
		/// (because the JMS provider is supposed to call the message listener, and if
		/// it couldn't call it for some reason, setup a timer to call it).
		/// </summary>
		private long rescanTimeInterval;
		
		
		/// <summary> How long to wait between polls to see if the asynchronous delivery failed
		/// in milliseconds.  Note that a value of 0 seconds (therefore 0 millis)
		/// is allowed, but problematic as the resulting tight loop can trigger
		/// a failure in the stress test.
		/// </summary>
		private long rescanTimeMillis;
		
		
		/// <summary> Whether the session is currently running.  Only applies to asynchronous consumers;
		/// turned on and off through calls to session.start() and session.stop().
		/// </summary>
		private bool running;
		
		
		/// <summary> Whether the selector has been set on the current queue inquire, to avoid
		/// doing it over and over again.
		/// </summary>
		private bool selectorSet;
		
		
		/// <summary> Reference to the session that was used to create this MessageConsumer.
		/// This is used to look up various parts of the session state, such
		/// as whether transactions are in use and whether syncpoint should
		/// be allowed for gets, and whether to remap the bytes message format
		/// on bytes messages.
		/// </summary>
		private MQSession session;
		
		
		/// <summary> Whether the message consumer knows this is a poingt-to-point message
		/// producer.
		/// </summary>	
		private bool setForPTP;
		
		
		/// <summary> Whether the message consumer knows it belongs to a publish/subscribe session.
		/// It will be set up for publish/subscribe if it has a subscriber identifier,
		/// which it will have if it is a topic subscriber.
		/// </summary>
		private bool setForPubSub;
		
		
		/// <summary> Whether this is a publish/subscribe consumer on a shared queue.</summary>
		private bool shared_queue;
		
		
		/// <summary> Whether only a specially-selected message should be pulled from (or
		/// tried to pull from) the queue.
		/// </summary>
		private bool specialCase;
		
		
		/// <summary> Subscriber identifier byte array.  Stored for this consumer because it is
		/// also referenced on publishing.
		/// </summary>
		private byte[] subscriberId;
		
		
		/// <summary> Reference to the relevant subscription if it needs one.</summary>
		internal MQSubscription subscription;
		
		
		/// <summary> Whether to syncpoint the operation or not.  Retrieved from the session.
		/// 
		/// Three states:
		/// 
		/// syncPoint = 1 = SYNCPOINT - use syncpoint
		/// syncPoint = 2 = SPIP - use syncpoint if PERSISTENT
		/// syncPoint = 3 = NO_SYNCPOINT - don't use syncpoint
		/// 
		/// </summary>
		private int syncPoint;
		
		
		/// <summary> Whether the session is transacted, which directly determines whether
		/// the message is syncpointed.
		/// </summary>
		private bool transacted;
		
		
		/// <summary> The type of this message consumer.</summary>
		private int type;
		
		
		/// <summary> Whether to use MQ browse to do PubSub onpull style receives
		/// or whether to use MQ get.  MQ browse has ease of use advantages since
		/// you don't need a syncpoint, but MQ get has an advantage in that you can have
		/// more than one consumer going against the same scan point.
		/// </summary>
		private bool useBrowse;

		
		/// <summary> Destination for this message consumer.</summary>
		private com.ibm.msg.client.wmq.common.@internal.WMQDestination destination;
		
		public static void  amp()
		{
		}
		
		/// <summary> Sets the message selector and tests it against the given message.
		/// A selector made up only of blanks, or an empty one, is treated as no selector.
		/// </summary>
		/// <param name="selector">The selector string</param>
		/// <param name="message">The message the selector is set against</param>
		/// <param name="getMessageOptions">The get message options</param>
		/// <returns> The result of setting the selector</returns>
		/// <exception cref="InvalidSelectorException"> Thrown if the selector is invalid
		/// </exception>
		private bool setMessageSelector(System.String selector, MQMsg2 message, MQGetMessageOptions getMessageOptions)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2,com.ibm.msg.client.wmq.v6.base.internal.MQGetMessageOptions)", new System.Object[]{selector, message, getMessageOptions});
			}
			System.String selectorString = selector;
			bool result;
			try
			{
				// The selector object is created lazily and reused, so later calls replace the
				// selector text on the same instance.
				if (messageSelector == null)
				{
					messageSelector = new MQMessageSelector();
				}
				try
				{
					if (selectorString != null)
					{
						// A selector that is exactly one NUL character is rejected as a syntax
						// error before the blank scan. It then goes through the same wrapping as
						// any parse failure below.
						if (selectorString.Equals("\0"))
						{
							com.ibm.mq.jms.SyntaxException syntaxException = new com.ibm.mq.jms.SyntaxException();
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2,com.ibm.msg.client.wmq.v6.base.internal.MQGetMessageOptions)", syntaxException, 1);
							}
							throw syntaxException;
						}
						bool allBlanks = false;
						bool scanning = true;
						// Scan stops at the first non-blank character, so allBlanks ends true only
						// when every character is a space. For "  a" it is true after the two
						// spaces, then false at 'a'; for "   " it stays true.
						for (int index = 0; scanning && index < selectorString.Length; index++)
						{
							if (selectorString[index] == ' ')
							{
								allBlanks = true;
							}
							else
							{
								allBlanks = false;
								scanning = false;
							}
						}
						// An empty string never enters the loop and leaves allBlanks false, so the
						// length check is needed to treat "" as no selector too.
						if (selectorString.Length == 0 || allBlanks)
						{
							// A null selector means no selector, so blank or empty input selects
							// every message rather than failing to parse.
							selectorString = null;
						}
					}
					// Unlike the single-argument overload, this one also passes the message and
					// get options, and returns the selector's result to the caller.
					result = messageSelector.setSelector(selectorString, message, getMessageOptions);
				}
				catch (com.ibm.mq.jms.SyntaxException se)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2,com.ibm.msg.client.wmq.v6.base.internal.MQGetMessageOptions)", se, 1);
					}
					// Parse failures surface to JMS callers as InvalidSelectorException with key
					// MQJMS0004. The original SyntaxException is kept both as the linked exception
					// and as the cause.
					System.String key = "MQJMS0004";
					System.String msg = ConfigEnvironment.getErrorMessage(key);
					InvalidSelectorException ise = new InvalidSelectorException(msg, key);
					ise.setLinkedException(se);
					ise.initCause(se);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2,com.ibm.msg.client.wmq.v6.base.internal.MQGetMessageOptions)", ise, 2);
					}
					throw ise;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2,com.ibm.msg.client.wmq.v6.base.internal.MQGetMessageOptions)", java.lang.Boolean.valueOf(result));
				}
			}
			catch (InvalidSelectorException ise)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2,com.ibm.msg.client.wmq.v6.base.internal.MQGetMessageOptions)", ise, 2);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2,com.ibm.msg.client.wmq.v6.base.internal.MQGetMessageOptions)", ise, 3);
				}
				// Rethrows the same InvalidSelectorException, so callers see the exception built
				// above and not a new one.
				throw;
			}
			return result;
		}
		
		/// <summary> Works out whether gets should be done under syncpoint, from the session state,
		/// and sets the get and accept options to match.
		/// </summary>
		/// <param name="syncpointIfPersistent">Whether to use syncpoint if the message is persistent
		/// </param>
		private void  setSyncpointBehaviour(bool syncpointIfPersistent)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setSyncpointBehaviour(boolean)", new System.Object[]{java.lang.Boolean.valueOf(syncpointIfPersistent)});
			}
			bool syncpointAllGets = session.getSyncpointAllGets();
			// acknowledge mode 2 is CLIENT_ACKNOWLEDGE
			if (transacted || syncpointAllGets || acknowledgeMode == 2 || session.getDistTransactionMode() == 2)
			{
				syncPoint = SYNCPOINT;
				// Get and accept options are given the same syncpoint bit, so an accepted message
				// is handled under the same unit of work as a plain get.
				getOptions |= 2; // MQGMO_SYNCPOINT
				acceptOptions |= 2;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "syncpoint enabled", null);
				}
			}
			else if (durable || syncpointIfPersistent)
			{
				syncPoint = SPIP;
				getOptions |= 4096; // MQGMO_SYNCPOINT_IF_PERSISTENT
				acceptOptions |= 4096;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "using syncpoint if persistent", null);
				}
			}
			else
			{
				// Reached only when there is no transaction, no CLIENT_ACKNOWLEDGE, no distributed
				// mode 2, the consumer is not durable, and the caller did not ask for
				// syncpoint-if-persistent.
				syncPoint = NO_SYNCPOINT;
				getOptions |= 4; // MQGMO_NO_SYNCPOINT
				acceptOptions |= 4;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "syncpoint disabled", null);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setSyncpointBehaviour(boolean)");
			}
		}
		
		/// <summary> Sets the message selector.
		/// A selector made up only of blanks, or an empty one, is treated as no selector.
		/// </summary>
		/// <param name="selector">The selector string</param>
		/// <exception cref="InvalidSelectorException"> Thrown if the selector is invalid
		/// </exception>
		private void  setMessageSelector(System.String selector)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String)", new System.Object[]{selector});
			}
			System.String selectorString = selector;
			try
			{
				if (messageSelector == null)
				{
					messageSelector = new MQMessageSelector();
				}
				try
				{
					if (selectorString != null)
					{
						// Same NUL check as the three-argument overload. Both copies must stay in
						// step so the two entry points accept the same selectors.
						if (selectorString.Equals("\0"))
						{
							com.ibm.mq.jms.SyntaxException syntaxException = new com.ibm.mq.jms.SyntaxException();
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String)", syntaxException, 1);
							}
							throw syntaxException;
						}
						bool allBlanks = false;
						bool scanning = true;
						// Same blank scan as the other overload: "   " and "" both become null.
						for (int index = 0; scanning && index < selectorString.Length; index++)
						{
							if (selectorString[index] == ' ')
							{
								allBlanks = true;
							}
							else
							{
								allBlanks = false;
								scanning = false;
							}
						}
						if (selectorString.Length == 0 || allBlanks)
						{
							selectorString = null;
						}
					}
					messageSelector.setSelector(selectorString);
				}
				catch (com.ibm.mq.jms.SyntaxException se)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String)", se, 1);
					}
					System.String key = "MQJMS0004";
					System.String msg = ConfigEnvironment.getErrorMessage(key);
					InvalidSelectorException ise = new InvalidSelectorException(msg, key);
					ise.setLinkedException(se);
					ise.initCause(se);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String)", ise, 2);
					}
					throw ise;
				}
			}
			catch (InvalidSelectorException ise)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String)", ise, 2);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String)", ise, 3);
				}
				throw;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "setMessageSelector(String)");
			}
		}

        /// <summary> Closes the queue and detaches this consumer from its session.
        /// 
        /// The queue is closed under a lock because the close might happen while a receive
        /// or receive variant is happening.
        /// 
        /// </summary>
        /// <exception cref="JMSException"> Thrown if the queue cannot be closed
        /// </exception>
        private void  closeQ()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeQ()");
            }
            try
            {
                // closing is set before taking the lock, so a thread inside a receive that holds
                // the lock can already see that a close is pending.
                closing = true;
                lock (this)
                {
                    if (session != null)
                    {
                        // The session is switched into play-nice mode for the whole close. The
                        // finally block switches it off again even when the close throws, so the
                        // session is never left in that mode.
                        session.setPlayNice(true);
                        // The consumer is taken off the session before the queue is closed, so the
                        // session stops handing work to a consumer that is going away.
                        session.removeConsumer(this);
                    }
                    // Only an asynchronous consumer has a listener, and only then is it also
                    // removed from the session's asynchronous list. Clearing the listener stops
                    // further deliveries to it.
                    if (listener != null)
                    {
                        if (session != null)
                        {
                            session.removeAsync(this);
                        }
                        listener = null;
                    }
                    // closed is set before queue.close(), so the consumer counts as closed even if
                    // closing the queue fails and the exception below is thrown.
                    closed = true;
                    if (queue != null)
                    {
                        try
                        {
                            queue.close();
                            // The queue reference is cleared only after a successful close. If
                            // close throws, the reference is kept.
                            queue = null;
                        }
                        catch (com.ibm.mq.MQException mqe)
                        {
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeQ()", mqe, 1);
                            }
                            // An MQ failure on close is reported as JMSException MQJMS2000, with
                            // the MQException linked so the reason code stays available.
                            JMSException closeException = ConfigEnvironment.newException("MQJMS2000");
                            closeException.setLinkedException(mqe);
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeQ()", closeException, 1);
                            }
                            throw closeException;
                        }
                    }
                    if (session != null)
                    {
                        // Switched off here on the normal path as well as in the finally block.
                        // Calling it twice has the same result.
                        session.setPlayNice(false);
                    }
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        // The session reference is deliberately kept after close, and the finally
                        // block below relies on it still being set.
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Leaving the session object in the Consumer", null);
                    }
                }
            }
            catch (JMSException jmse)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeQ()", jmse, 2);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeQ()", jmse, 2);
                }
                // Only JMSException is caught and rethrown here. Any other exception still passes
                // through the finally block, which resets play-nice mode.
                throw;
            }
            finally
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeQ()");
                }
                if (session != null)
                {
                    session.setPlayNice(false);
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "closeQ()");
            }
        }
	}
}
