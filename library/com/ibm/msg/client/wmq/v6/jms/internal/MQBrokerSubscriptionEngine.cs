/*
 * Implements broker-based subscription handling as a sealed partial subclass of
 * MQSubscriptionEngine. The two send wrappers both call sendBrokerMessageInternal and differ only
 * in the last flag they pass. getBrokerResponse waits on the session's reply queue for the reply
 * whose correlation ID matches the request's message ID. It decodes that reply as RFH1 or RFH2
 * according to the connection's broker version. If a full response was asked for and none came
 * back, it cleans up a subscription left by a RegSub request. cancelDeferredMessage passes a token
 * to the session's queue manager, and removeDurableSubscription edits a static subscription list
 * that every engine instance shares.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	internal sealed partial class MQBrokerSubscriptionEngine : global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscriptionEngine
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
			"(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restr" +
			"icted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Con" +
			"tract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq" +
			".v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQBrokerSubscriptionEngine.java";
		/// <summary>
		/// This value is tested against 1 only; no other value changes behaviour in the code here.
		/// It switches on the local subscription list handling in removeDurableSubscription.
		/// </summary>
		private int WSClone;

		/// <summary>
		/// Static, so one list is shared by every engine instance in the process.
		/// </summary>
		private static global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerSubscriptionList localSubscriptions;

		private int cleanupLevel;

		private int SLEEPTIME;

		/// <summary>
		/// Cleanup level bits. These are distinct powers of two, so they can be combined in
		/// cleanupLevel.
		/// </summary>
		private const int CLEANUP_CANCEL_DEFERRED = 1;

		private const int CLEANUP_CANCEL_REGISTER = 2;

		private const int CLEANUP_CANCEL_SUBSCRIBE = 4;

		private const int CLEANUP_LEAVE_ONLY = 8;

		private const int CLEANUP_PURGE_QUEUE = 16;

		private global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 durableSubscriptionMessage;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void alu()
		{
		}

		/// <summary>
		/// Removes the entry for the subscription from the shared static list, so the removal is
		/// seen by every engine instance at once. A JMSException from the name lookup or from the
		/// removal is traced and rethrown unchanged. A failed cast is not a JMSException, so it
		/// leaves without the catch-block trace.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 167, 169, 103, 250, 69, 233, 70, 108, 103, 191, 22, 140, 98, 103, 254, 78, 226, 54, 129, 103, 145, 177, 167, 103, 176 })]
		public void removeDurableSubscription(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscription subscription)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "removeDurableSubscription(MQSubscription)", new object[] { subscription });
			}
			string escapedFullName;
			try
			{
				// The local subscription list is kept only when clone support is on (WSClone ==
				// 1). With any other value there is nothing to remove.
				if (this.WSClone == 1)
				{
					// The local list is keyed by the escaped full name, so the subscription must
					// be an MQBrokerSubscription. Any other type fails this cast.
					escapedFullName = ((global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerSubscription)(object)subscription).getEscapedFullName();
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("Clone Support is enabled. Attempting to remove entry for subscription ").append(escapedFullName).append(" in local subscription list ").append(localSubscriptions).toString(), null);
					}
					// The entry is removed by escaped name only; what happens when no entry has
					// that name is up to removeSubscription.
					global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerSubscriptionEngine.localSubscriptions.removeSubscription(escapedFullName);
				}
				else if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Clone Support is not enabled. Nothing to do....", null);
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "removeDurableSubscription(MQSubscription)", ex);
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "removeDurableSubscription(MQSubscription)", ex);
				}
				throw ex;
			}
			// The exit trace is written only on the normal path; the rethrow above skips it.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "removeDurableSubscription(MQSubscription)");
			}
		}

		/// <summary>
		/// Returns the byte array from the shared internal send unchanged. Apart from entry and
		/// exit tracing, its only work is passing true as the final argument.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 171, 254, 103, 255, 18, 69, 98, 111, 103, 209 })]
		private byte[] setDeferredMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscription subscription, string targetName, int flags, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 message, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions putOptions)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "setDeferredMessage(MQSubscription,String,int,MQMsg2,MQPutMessageOptions)", new object[] { subscription, targetName, global::java.lang.Integer.valueOf(flags), message, putOptions });
			}
			byte[] array = this.sendBrokerMessageInternal(subscription, targetName, flags, message, putOptions, true);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "setDeferredMessage(MQSubscription,String,int,MQMsg2,MQPutMessageOptions)", array);
			}
			return array;
		}

		/// <summary>
		/// Identical to setDeferredMessage except that false is passed as the final argument. Any
		/// change to how broker messages are built or put belongs in sendBrokerMessageInternal,
		/// which both wrappers share.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 171, 194, 103, 255, 18, 69, 111, 103, 177 })]
		private byte[] sendBrokerMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscription subscription, string targetName, int flags, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 message, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions putOptions)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessage(MQSubscription,String,int,MQMsg2,MQPutMessageOptions)", new object[] { subscription, targetName, global::java.lang.Integer.valueOf(flags), message, putOptions });
			}
			byte[] array = this.sendBrokerMessageInternal(subscription, targetName, flags, message, putOptions, false);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "sendBrokerMessage(MQSubscription,String,int,MQMsg2,MQPutMessageOptions)", array);
			}
			return array;
		}

		/// <summary>
		/// Gets a broker reply in four steps. It builds an empty message keyed to the request,
		/// waits on the reply queue, decodes the reply as RFH1 or RFH2, and, if fullResponse is
		/// set, checks that the reply holds a topic. An MQException from the wait becomes
		/// NoBrokerResponseException MQJMS5053. Any JMSException from the body is traced again by
		/// the outer catch and rethrown.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 156, 81, 162, 103, 255, 8, 74, 162, 162, 130, 226, 69, 102, 204, 104, 103, 130, 167, 102, 103, 171, 110, 178, 103, 204, 248, 86, 255, 3, 44, 98, 103, 243, 69, 103, 105, 107, 105, 103, 140, 103, 211, 185, 103, 140, 123, 103, 140, 103, 130, 103, 140, 135, 232, 69, 102, 103, 140, 223, 33, 103, 204, 103, 140, 136, 120, 115, 202, 255, 11, 90, 226, 53, 98, 103, 211, 103, 179, 136, 103, 178 })]
		private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerMessage getBrokerResponse(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 request, bool fullResponse)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2,boolean)", new object[] { session, request, global::java.lang.Boolean.valueOf(fullResponse) });
			}
			global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 mQMsg;
			global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerMessage mQBrokerMessage;
			try
			{
				// A fresh message receives the reply, and only its correlation ID is set before
				// the get.
				mQMsg = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2();
				// The reply is matched to this request by correlation ID, which is set to the
				// request's message ID. This must be set before the get, or an unrelated message
				// on the shared reply queue could be taken.
				mQMsg.setCorrelationId(request.getMessageId());
				global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue mQQueue;
				try
				{
					// An already open session reply queue is reused. Otherwise the session
					// supplies its response queue.
					if (session.replyQ == null)
					{
						mQQueue = session.getResponseQueue();
					}
					else
					{
						mQQueue = session.replyQ;
					}
					// The get options are built fresh for each request. The assignment of 1 below
					// replaces whatever options value the constructor set, and the quiesce bit is
					// then added on top.
					global::com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions mQGetMessageOptions = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
					// Options value 1 makes the get wait, for up to DEFAULT_BROKER_TIMEOUT. The
					// trace text below assumes this is 120000 ms.
					mQGetMessageOptions.options = 1;
					mQGetMessageOptions.waitInterval = DEFAULT_BROKER_TIMEOUT;
					// Fail-if-quiescing (8192) is added only when the connection asks for it. It
					// is ORed in so the wait option is kept.
					if (connection.getFailIfQuiesce() == 1)
					{
						mQGetMessageOptions.options |= 8192;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "setting broker timeout to 120000", null);
					}
					// The calling thread blocks here until a matching reply arrives or the wait
					// interval runs out. When no message arrives in time, the get raises an
					// MQException, which the catch below turns into MQJMS5053.
					mQQueue.getMsg2(mQMsg, mQGetMessageOptions);
				}
				catch (global::com.ibm.mq.MQException e2)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2,boolean)", e2, 1);
					}
					// Any MQException raised in this inner try is reported the same way, not only
					// a timeout. This includes one raised while getting the response queue. The MQ
					// exception is linked so that its reason code stays available.
					string text = "MQJMS5053";
					string errorMessage = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text);
					global::com.ibm.mq.jms.NoBrokerResponseException ex4 = new global::com.ibm.mq.jms.NoBrokerResponseException(errorMessage, text);
					ex4.setLinkedException(e2);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "error getting broker response", null);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2,boolean)", ex4, 1);
					}
					throw ex4;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "got broker response", null);
				}
				// Broker version 0 or -1 selects the RFH1 reply format; every other version is
				// decoded as RFH2. The chosen class must match the header that the broker actually
				// writes.
				if (this.getMQConnection().getBrkVersion() == 0 || this.getMQConnection().getBrkVersion() == -1)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Creating RFH1 ProviderMessage", null);
					}
					mQBrokerMessage = new global::com.ibm.msg.client.wmq.v6.jms.@internal.RFH1BrokerMessageImpl();
				}
				else
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Creating RFH2 ProviderMessage", null);
					}
					mQBrokerMessage = new global::com.ibm.msg.client.wmq.v6.jms.@internal.RFH2BrokerMessageImpl();
				}
				// After decoding, the message is returned as it is when fullResponse is false, and
				// its completion code is not checked.
				mQBrokerMessage.initializeFromMessage(mQMsg);
				// Example of the check below: a reply with MQPSTopic "" and MQPSCompCode 0 counts
				// as missing. A reply with MQPSTopic set passes whatever its code is.
				if (fullResponse)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "requested full Response. Did we get it?", null);
					}
					// A full response counts as missing when the reply has no MQPSTopic (null or
					// empty) and MQPSCompCode is not 2. A reply with completion code 2 is let
					// through even without a topic. If MQPSCompCode is absent or not numeric,
					// parseInt throws here.
					if ((mQBrokerMessage.@get("MQPSTopic") == null || global::java.lang.String.instancehelper_equals(mQBrokerMessage.@get("MQPSTopic"), "")) && global::java.lang.Integer.parseInt(mQBrokerMessage.@get("MQPSCompCode")) != 2)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "No full response. Assume that this command failed", null);
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Get the original command", null);
						}
						// The original request is decoded again so that its command can be
						// inspected. Only a RegSub command leaves a subscription behind on the
						// broker that has to be cleaned up.
						global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerMessage mQBrokerMessage2 = global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerMessage.fromMessage(request);
						// Only the command field of the decoded request is compared. For any
						// command other than RegSub, no cleanup runs and only the FFST is written.
						if (global::java.lang.String.instancehelper_equals(mQBrokerMessage2.@get("MQPSCommand"), "RegSub"))
						{
							// The CorrelAsId registration option is passed on, so cleanup
							// addresses the subscription the same way it was registered.
							bool correlAsId = mQBrokerMessage2.isOptionSet("MQPSRegOpts", "CorrelAsId");
							// Cleanup runs on the same session and the same request message,
							// before the FFST is written. If cleanup throws a JMSException, the
							// FFST is skipped and the exception leaves through the outer catch.
							this.cleanupUnwantedSubscription(session, request, correlAsId);
						}
						// An FFST is recorded here, but execution does not stop. The decoded reply
						// is still returned to the caller after cleanup.
						global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getBrokerResponse", "XO00H001", null, global::ikvm.@internal.ClassLiteral<global::com.ibm.mq.jms.NoBrokerResponseException>.Value);
					}
				}
			}
			catch (global::javax.jms.JMSException exception)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2,boolean)", exception, 2);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2,boolean)", exception, 2);
				}
				throw exception;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "getBrokerResponse(MQSession,MQMsg2,boolean)", mQBrokerMessage);
			}
			return mQBrokerMessage;
		}

		/// <summary>
		/// Cancels a deferred message by handing the token to the session's queue manager. The
		/// queue manager's support for deferred messages is checked first. A JMSException,
		/// including the MQJMS3047 thrown here, is traced by the catch and rethrown. An MQException
		/// is wrapped in BrokerCommandFailedException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 172, 62, 103, 254, 69, 103, 98, 168, 107, 103, 210, 135, 255, 8, 93, 229, 38, 98, 103, 211, 103, 179, 168, 98, 103, 211, 122, 105, 103, 179, 136, 103, 176 })]
		private void cancelDeferredMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession session, byte[] deferredToken)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cancelDeferredMessage(MQSession,byte [ ])", new object[] { session, deferredToken });
			}
			global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mQQueueManager;
			try
			{
				// The queue manager is taken from the session passed in, not from the engine's
				// connection. The cancel therefore acts on that session's queue manager.
				mQQueueManager = session.getQM();
				// Queue managers without deferred support reject the cancel with MQJMS3047 before
				// any call is made.
				if (!mQQueueManager.spiSupportsDeferred())
				{
					// The exception holds only the MQJMS3047 key as its text. Unlike the MQJMS5053
					// path, no ConfigEnvironment message lookup is made.
					global::javax.jms.JMSException e = new global::javax.jms.JMSException("MQJMS3047");
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cancelDeferredMessage(MQSession,byte [ ])", e, 1);
					}
					throw e;
				}
				// Nothing is returned. The cancel has succeeded when no exception leaves this
				// call.
				mQQueueManager.spiCancelDeferred(deferredToken);
			}
			catch (global::javax.jms.JMSException exception3)
			{
				// The MQJMS3047 exception thrown just above is also caught here, so it is traced
				// as caught before it is rethrown.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cancelDeferredMessage(MQSession,byte [ ])", exception3, 1);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cancelDeferredMessage(MQSession,byte [ ])", exception3, 2);
				}
				throw exception3;
			}
			catch (global::com.ibm.mq.MQException e4)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cancelDeferredMessage(MQSession,byte [ ])", e4, 2);
				}
				global::com.ibm.mq.jms.BrokerCommandFailedException.dw();
				// The MQ message and error code are carried into BrokerCommandFailedException, and
				// the MQ exception is linked as the cause.
				global::com.ibm.mq.jms.BrokerCommandFailedException ex6 = new global::com.ibm.mq.jms.BrokerCommandFailedException(e4.getMessage(), e4.getErrorCode());
				ex6.setLinkedException(e4);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cancelDeferredMessage(MQSession,byte [ ])", ex6, 3);
				}
				throw ex6;
			}
			// As in the other methods, the exit trace is reached only when no exception was
			// thrown.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerSubscriptionEngine", "cancelDeferredMessage(MQSession,byte [ ])");
			}
		}
	}
}
