/*
 * Handles closing a queue-manager connection, creating sessions and connection browsers, passing
 * exceptions to a listener, generating a unique ID, and reading broker queue names from connection
 * properties. createUniqueID puts an empty message to a report queue, backs it out, and
 * hex-encodes the message ID that the put produced. close shuts things down in a fixed order:
 * temporary queue manager, broker session, state change with notifications, initial queue manager,
 * then services. The session and browser factories check the property context or destination
 * before delegating to createSessionInternal or MQConnectionBrowser. deliverException follows
 * linked exceptions to tell the listener whether the connection is broken.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using IKVM.Attributes;
using ikvm.@internal;
using javax.jms;
using java.lang;
using java.util;
using MQException = com.ibm.mq.MQException;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{

	public partial class MQConnection : WMQPropertyContext, ProviderConnection, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, Map, WMQCommonConnection
	{
		/// <summary>
		/// Builds an ID from the message ID the queue manager assigns to a put on
		/// SYSTEM.JMS.REPORT.QUEUE. The message is then backed out, so only the ID is kept. Any
		/// MQException from opening, putting or closing is rethrown as a JMSException.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			166, 119, 103, 250, 81, 162, 177, 166,
			102, 110, 143, 200, 245, 78, 255, 2,
			53, 98, 103, 179, 103, 111, 114, 114,
			255, 12, 69, 134, 255, 2, 80, 226,
			51, 98, 103, 211, 125, 137, 103, 146,
			168, 103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string createUniqueID(MQQueueManager queueManager)
		{
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createUniqueID(MQQueueManager)", new object[] { queueManager });
            }

            string text2;
            try
            {
                // The queue is opened with the option value 8210 exactly as written; the message
                // put to it carries no body.
                MQQueue queue = queueManager.accessQueue("SYSTEM.JMS.REPORT.QUEUE", 8210);
                MQMessage message = new MQMessage();
                MQPutMessageOptions putMessageOptions = new MQPutMessageOptions();
                // Sets bit value 2 and clears bit value 4 in the put options before the put; the
                // backout that follows is applied to this put.
                putMessageOptions.options |= 2;
                putMessageOptions.options &= -5;
                queue.put(message, putMessageOptions);
                try
                {
                    // A failed backout is only reported through an FFST and is not rethrown, so
                    // the ID is still returned even though the message may stay on the queue.
                    queueManager.backout();
                }
                catch (MQException exception2)
                {
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createUniqueID(MQQueueManager)", exception2, 1);
                    }

                    java.util.HashMap hashMap = new java.util.HashMap();
                    hashMap.put("Exception", exception2);
                    hashMap.put("Message", "MQJMS1016");
                    hashMap.put("Comment", "failed to backout conID message from queue");
                    Trace.ffst(this, "createUniqueID(MQQueueManager)", "XO008005", hashMap, ClassLiteral<JMSException>.Value);
                }

                queue.close();
                // messageId is read after put, which fills it in; the hex form of those bytes is
                // the returned ID.
                text2 = Utils.bytesToHex(message.messageId);
            }
            catch (MQException writeConIDMessageFailedException)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createUniqueID(MQQueueManager)", writeConIDMessageFailedException, 2);
                }

                // The JMSException names the queue and the decimal reason code, and links the
                // original MQException so callers can inspect it.
                JMSException ex = ConfigEnvironment.newException("MQJMS5087", "SYSTEM.JMS.REPORT.QUEUE", java.lang.String.valueOf(writeConIDMessageFailedException.reasonCode));
                ex.setLinkedException(writeConIDMessageFailedException);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createUniqueID(MQQueueManager)", ex);
                }

                throw ex;
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createUniqueID(MQQueueManager)", text2);
            }

            return text2;
        }

		/// <summary>
		/// Synchronized on the instance. Cleanup runs in a fixed order, and only JMSExceptions
		/// raised inside it are caught, traced and rethrown.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			163, 14, 103, 240, 70, 104, 232, 70,
			107, 251, 79, 253, 51, 97, 103, 146,
			108, 104, 103, 147, 249, 73, 104, 108,
			231, 69, 149, 142, 102, 102, 101, 139,
			229, 70, 103, 127, 10, 151, 126, 103,
			147, 232, 75, 168, 251, 70, 255, 7,
			60, 98, 103, 191, 11, 187, 104, 231,
			69, 104, 107, 251, 76, 226, 56, 98,
			103, 147, 103, 147, 168, 103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void close()
		{
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "close()");
            }

			try
			{
				// The temporary queue manager is disconnected only when qServices is also set.
				// Failure throws MQJMS2003 before the state changes, so the connection keeps its
				// state and tempQqm stays set for a later attempt.
				if (qServices != null && tempQqm != null)
				{
					try
					{
						tempQqm.disconnect();
						tempQqm = null;
					}
					catch (java.lang.Exception ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "close()", ex, 1);
						}

						JMSException ex1 = ConfigEnvironment.newException("MQJMS2003");
						ex1.setLinkedException(ex);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "close()", ex1, 1);
						}

						throw ex1;
					}
				}

				if (cbBrokerSession != null)
				{
					// The broker session is closed with true and cleared so a repeated close skips
					// it.
					cbBrokerSession.close(true);
					cbBrokerSession = null;
				}

				// Only a started or stopped connection moves to closed. The memory barrier
				// publishes the new state before browsers and sessions are notified.
				if (state == STATE_STARTED || state == STATE_STOPPED)
				{
					state = STATE_CLOSED;
					System.Threading.Thread.MemoryBarrier();
					notifyBrowsers();
					notifySessions();
				}
				else
				{
					// An already closed connection falls through, and the later null checks skip
					// everything already released. Any other state raises an FFST and throws
					// MQJMS1005, which leaves the initial queue manager and services untouched.
					if (state != STATE_CLOSED)
					{
						HashMap hashMap = new HashMap();
						hashMap.put("WMQJMS Exception", ConfigEnvironment.newException("MQJMS1005", java.lang.String.valueOf(state), "STATE_CLOSED"));
						Trace.ffst(this, "close()", "XO008003", hashMap, ClassLiteral<JMSException>.Value);
						JMSException exception = ConfigEnvironment.newException("MQJMS1005", java.lang.String.valueOf(state), "STATE_CLOSED");
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "close()", exception, 2);
						}

						throw exception;
					}
				}

				if (initialQm != null)
				{
					try
					{
						// Disconnect errors here are traced and swallowed, and initialQm is
						// cleared either way, so close still completes.
						initialQm.disconnect();
					}
					catch (MQException e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "close()", e, 2);
						}
					}

					initialQm = null;
				}

				if (qServices != null)
				{
					qServices = null;
				}

				// psServices being set is the signal to close the subscription engine before the
				// services reference is dropped.
				if (psServices != null)
				{
					subscriptionEngine.close();
					psServices = null;
				}
			}
			catch (JMSException cause)
			{
				// The original JMSException is rethrown unchanged after tracing.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "close()", cause, 3);
				}

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "close()", cause, 3);
				}

				throw cause;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "close()");
			}
		}

		/// <summary>
		/// Accepts only queue or topic destinations. Anything else raises
		/// InvalidDestinationException with code MQJMS0003.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			163, 253, 103, 223, 13, 98, 112, 103,
			108, 130, 102, 103, 105, 103, 146, 168,
			103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ProviderConnectionBrowser createConnectionBrowser(ProviderDestination destination, string selector, ProviderMessageReferenceHandler mrh, int quantityHint)
		{
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createConnectionBrowser(ProviderDestination,String,ProviderMessageReferenceHandler,int)", new object[] { destination, selector, mrh, Integer.valueOf(quantityHint) });
            }

			ProviderConnectionBrowser result;
			if (destination.isQueue() || destination.isTopic())
			{
				// Casts to WMQDestination, which selects the overload taking that type, and passes
				// the other arguments through.
				result = createConnectionBrowser((WMQDestination)(object)destination, selector, mrh, quantityHint);
			}
			else
			{
				string text = "MQJMS0003";
				string errorMessage = ConfigEnvironment.getErrorMessage(text);
				InvalidDestinationException ex = new InvalidDestinationException(errorMessage, text);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createConnectionBrowser(ProviderDestination,String,ProviderMessageReferenceHandler,int)", ex);
				}

				throw ex;
			}

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createConnectionBrowser(ProviderDestination,String,ProviderMessageReferenceHandler,int)", result);
            }

			return result;
		}

		/// <summary>
		/// Builds a browser over a durable subscription. A destination that is not a topic returns
		/// null without an error. clientid and noLocal are traced but not passed to the browser.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			158, 103, 163, 103, 255, 32, 69, 98,
			139, 154, 131, 118, 118, 162, 106, 107,
			231, 69, 109, 103, 105, 107, 103, 179,
			136, 173, 108, 103, 179, 232, 69, 131,
			108, 103, 179, 168, 121, 167, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ProviderConnectionBrowser createDurableConnectionBrowser(ProviderDestination destination, string clientid, string subName, string selector, ProviderMessageReferenceHandler mrh, int quantityHint, bool noLocal)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createDurableConnectionBrowser(ProviderDestination,String,String,String,ProviderMessageReferenceHandler,int,boolean)", new object[]
				{
					destination,
					clientid,
					subName,
					selector,
					mrh,
					Integer.valueOf(quantityHint),
					java.lang.Boolean.valueOf(noLocal)
				});
			}

			MQConnectionBrowser mQConnectionBrowser = null;
			if (destination.isTopic())
			{
				// num is 1 when there is no services manager or it is not in pub/sub mode; in that
				// case pub/sub services are added before the browser is built.
				int num = (this.servicesMgr == null || !this.servicesMgr.isPubSub()) ? 1 : 0;
				if (num != 0)
				{
					// Reuses the first existing session when there is one. Otherwise a session is
					// created only to add the services and is closed at once.
					if (this.sessions != null && this.sessions.size() > 0)
					{
						((MQSession)this.sessions.elementAt(0)).addPubSubServices();
					}
					else
					{
						// Arguments mean not transacted, acknowledge mode 1 and folder 0, matching
						// the order that createSession passes them.
						ProviderSession providerSession = this.createSessionInternal(false, 1, 0);
						((MQSession)(object)providerSession).addPubSubServices();
						providerSession.close(true);
					}
				}

				if (!((WMQDestination)(object)destination).isTopic())
				{
					string errorMessage = ConfigEnvironment.getErrorMessage("MQJMS0003");
					InvalidDestinationException ex = new InvalidDestinationException(errorMessage, "MQJMS0003");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createDurableConnectionBrowser(ProviderDestination,String,String,String,ProviderMessageReferenceHandler,int,boolean)", ex, 1);
					}

					throw ex;
				}

				// Temporary topics are rejected with MQJMS0003.
				if (((WMQDestination)(object)destination).isTemporary())
				{
					JMSException ex2 = ConfigEnvironment.newException("MQJMS0003");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createDurableConnectionBrowser(ProviderDestination,String,String,String,ProviderMessageReferenceHandler,int,boolean)", ex2, 2);
					}

					throw ex2;
				}

				// A null subscription name is rejected with MQJMS3039; an empty name passes this
				// check.
				if (subName == null)
				{
					JMSException ex2 = ConfigEnvironment.newException("MQJMS3039");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createDurableConnectionBrowser(ProviderDestination,String,String,String,ProviderMessageReferenceHandler,int,boolean)", ex2, 3);
					}

					throw ex2;
				}

				MQConnectionBrowser.ami();
				mQConnectionBrowser = new MQConnectionBrowser(this, (WMQDestination)(object)destination, selector, mrh, quantityHint, subName);
				// The new browser is registered with the connection before it is returned.
				this.addBrowser(mQConnectionBrowser);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createDurableConnectionBrowser(ProviderDestination,String,String,String,ProviderMessageReferenceHandler,int,boolean)", mQConnectionBrowser);
			}

			return mQConnectionBrowser;
		}

		/// <summary>
		/// Builds a session from XMSC properties. Without a context holding XMSC_TRANSACTED, it
		/// only raises an FFST and returns null.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			166, 66, 103, 154, 130, 115, 108, 140,
			140, 99, 105, 163, 171, 99, 172, 162,
			103, 110, 99, 142, 183, 103, 145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ProviderSession createSession(JmsPropertyContext jmsPropertyContext1)
		{
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSession(JmsPropertyContext)", new object[] { jmsPropertyContext1 });
            }

			ProviderSession providerSession = null;
			if (jmsPropertyContext1 != null && jmsPropertyContext1.propertyExists("XMSC_TRANSACTED"))
			{
				// The transacted flag and acknowledge mode are passed straight through to
				// createSessionInternal.
				int num = jmsPropertyContext1.getBooleanProperty("XMSC_TRANSACTED") ? 1 : 0;
				int intProperty = jmsPropertyContext1.getIntProperty("XMSC_ACKNOWLEDGE_MODE");
				int shortProperty = jmsPropertyContext1.getShortProperty("XMSC_ADMIN_OBJECT_TYPE");
				// The folder depends on bit value 256 of the admin object type. For example, 257
				// gives 257 & 256 = 256, so folder stays 2; 1 gives 0, so folder becomes 0.
				int folder = 2;
				if ((shortProperty & 256) == 0)
				{
					folder = 0;
				}

				providerSession = createSessionInternal(num != 0, intProperty, folder);
				// The session keeps the caller's property context when one was created.
				if (providerSession != null)
				{
					((MQSession)(object)providerSession).setPropertyContext(jmsPropertyContext1);
				}
			}
			else
			{
				HashMap hashMap = new HashMap();
				hashMap.put("jmsPropertyContext1", jmsPropertyContext1);
				if (jmsPropertyContext1 != null)
				{
					// The null entry records that the context exists but lacks XMSC_TRANSACTED.
					hashMap.put("XMSC_TRANSACTED", null);
				}

				Trace.ffst(this, "createSession", "XO008001", hashMap, ClassLiteral<JMSException>.Value);
			}

			ProviderSession result = providerSession;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "createSession(JmsPropertyContext)", result);
			}

			return result;
		}

		/// <summary>
		/// Passes e to the exception listener, with a flag saying whether the connection is broken.
		/// With no listener, the exception is only traced.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			166, 207, 103, 218, 103, 230, 72, 98,
			130, 99, 103, 107, 104, 205, 104, 194,
			199, 162, 136, 130, 103, 204, 103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void deliverException(JMSException e)
		{
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "deliverException(JMSException)", new object[] { e });
            }

			// The listener field is read once into a local, so the null check and the call use the
			// same listener.
			ProviderExceptionListener providerExceptionListener = this.exceptionListener;
			if (providerExceptionListener != null)
			{
				JMSException jMSException = e;
				int calculateIsConnectionBroken = 0;
				// Follows linked JMSExceptions until a non-JMS link. For example, e linked to a
				// JMSException that is linked to an MQException tests that MQException's reason
				// code. A chain ending in null or another exception type gives false.
				while (jMSException != null)
				{
					java.lang.Exception linkedException = jMSException.getLinkedException();
					if (linkedException is JMSException)
					{
						jMSException = (JMSException)linkedException;
						continue;
					}

					if (linkedException is MQException)
					{
						int reasonCode = ((MQException)(object)linkedException).reasonCode;
						calculateIsConnectionBroken = (Reason.isConnectionBroken(reasonCode) ? 1 : 0);
					}

					break;
				}

				// The original e is delivered, not the inner exception that decided the flag.
				providerExceptionListener.onException(e, calculateIsConnectionBroken != 0);
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "No exception listener - exception ignored", e);
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "deliverException(JMSException)");
			}
		}

		/// <summary>
		/// Returns the XMSC_WMQ_BROKER_CC_SUBQ connection property, traced as a getter; the value
		/// is not checked.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			167, 62, 108, 103, 150
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string getBrkCCSubQueue()
		{
			string stringProperty = this.getStringProperty("XMSC_WMQ_BROKER_CC_SUBQ");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getBrkCCSubQueue()", "getter", stringProperty);
			}

			return stringProperty;
		}

		/// <summary>
		/// Returns the XMSC_WMQ_BROKER_CONTROLQ property unchanged and traces it.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			167, 76, 108, 103, 150
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string getBrkControlQueue()
		{
			string stringProperty = this.getStringProperty("XMSC_WMQ_BROKER_CONTROLQ");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getBrkControlQueue()", "getter", stringProperty);
			}

			return stringProperty;
		}

		/// <summary>
		/// Returns the XMSC_WMQ_BROKER_PUBQ property unchanged and traces it.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			167, 97, 108, 103, 150
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string getBrkPubQueue()
		{
			string stringProperty = this.getStringProperty("XMSC_WMQ_BROKER_PUBQ");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getBrkPubQueue()", "getter", stringProperty);
			}

			return stringProperty;
		}

		/// <summary>
		/// Returns the XMSC_WMQ_BROKER_QMGR property unchanged and traces it.
		/// </summary>
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			167, 107, 108, 103, 150
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string getBrkQueueManager()
		{
			string stringProperty = this.getStringProperty("XMSC_WMQ_BROKER_QMGR");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection", "getBrkQueueManager()", "getter", stringProperty);
			}

			return stringProperty;
		}
	}
}
