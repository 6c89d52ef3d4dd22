/*
 * Implements a JMS message producer that checks each send, works out the delivery mode, priority
 * and time-to-live to use, writes those header fields onto a provider-level message and passes it
 * to a provider producer. The public send overloads first check the destination, then all go
 * through send_. send_ holds the session's sync lock while it runs the state and argument checks,
 * loads the nested ProducerProperties with the chosen destination and values, and calls
 * sendMessage. sendMessage converts the message for the session's provider and applies the
 * effective values, where properties on the destination can override the producer's own. For a
 * message from another implementation, it then copies the resulting headers back onto the caller's
 * object. The producer's defaults live in the inherited property store, and the provider producer
 * is attached afterwards through setProviderProducer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Collections;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms.@internal
{
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsMessageProducer" })]
	[global::System.Serializable]
	public class JmsMessageProducerImpl : JmsPropertyContextImpl, JmsMessageProducer, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, javax.jms.MessageProducer
	{
		private const long serialVersionUID = -1195401497038673446L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsMessageProducerImpl.java";

		// These constants hold the same values that the constructor writes into the property store
		// as literals: delivery mode 2 (persistent in the JMS API), priority 4, time-to-live 0,
		// and message IDs and timestamps enabled.
		private const int defaultDeliveryMode = 2;

		private const int defaultPriority = 4;

		private const long defaultTimeToLive = 0L;

		private const bool defaultDisableMessageTimestamp = false;

		private const bool defaultDisableMessageID = false;

		// Destination fixed when the producer was created. A null value makes this an unidentified
		// producer whose sends must name a destination, and send_ uses this field to choose which
		// identity check applies.
		private global::com.ibm.msg.client.jms.admin.JmsDestinationImpl destination;

		// Provider-side producer that performs the actual send and close. The constructor does not
		// set it; it is assigned through setProviderProducer. validateTimeToLive and
		// validatePriority also consult it for values outside the standard range.
		private global::com.ibm.msg.client.provider.ProviderMessageProducer providerProducer;

		// Owning session. The constructor assigns it after the alien-destination check. It
		// supplies the provider session, both locks, and the connection type name used to detect
		// foreign messages.
		private JmsSessionImpl session = null;

		// Open/closed state. The getters, setters, validateProperty and send_ consult it through
		// checkNotClosed with error key JMSCC0026, and close switches it.
		protected internal State state;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private JmsMessageProducerImpl.ProducerProperties producerProps;

		// Lock taken from the session and shared with it, so sends through the session's producers
		// run one at a time. close takes it only for sessions that are not asynchronous.
		private global::java.util.concurrent.locks.ReentrantLock sessionSyncLock;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void tn()
		{
		}
		// Rejects a destination that is not a JmsDestinationImpl, because later code casts to that
		// type; the error JMSCC0099 carries the destination's toString as an insert. A null
		// destination passes: the constructor then builds an unidentified producer, and a null
		// per-send destination is reported by checkNotNullDestination instead.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			164,
			18,
            103,
			186,
			107,
			102,
			114,
			145,
			103,
			177,
			135,
			103,
			178
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void checkNotAlienDestination(global::javax.jms.Destination dest)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotAlienDestination(Destination)", new object[]
				{
					dest
				});
			}
			if (dest != null && !(dest is global::com.ibm.msg.client.jms.admin.JmsDestinationImpl))
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("XMSC_DESTINATION_NAME", global::java.lang.@Object.instancehelper_toString(dest));
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0099", hashMap);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotAlienDestination(Destination)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotAlienDestination(Destination)");
			}
		}
		// Closes the producer under two locks taken in a fixed order: first the session sync lock
		// (skipped for asynchronous sessions), then the session's onMessage lock. A close
		// therefore cannot run in the middle of a send or a listener callback that holds either
		// lock. closingFromSession is passed unchanged to the provider producer. The producer is
		// removed from the session only when a provider producer is attached.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			159,
			96,
			66,
			103,
			byte.MaxValue,
			0,
			70,
			109,
			171,
			140,
			134,
			109,
			103,
			byte.MaxValue,
			3,
			78,
			103,
			176,
			202,
			109,
			139,
			235,
			61,
			109,
			139,
			225,
			45,
			104,
			172,
			249,
			76,
			109,
			139,
			230,
			53,
			103,
			176,
			102,
			164,
			109,
			139,
			231,
			53,
			105,
			176,
			102,
			168,
			109,
			139,
			225,
			61,
			109,
			107,
			162,
			103,
			177
		})]
		public virtual void close(bool closingFromSession)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "close(boolean)", new object[]
				{
					global::java.lang.Boolean.valueOf(closingFromSession)
				});
			}
			// Asynchronous sessions do not take the sync lock, which is why the outer finally
			// checks ownership before it unlocks.
			if (!this.session.isAsync())
			{
				this.sessionSyncLock.@lock();
			}
			try
			{
				global::java.util.concurrent.locks.ReentrantLock onMessageLock = this.session.getOnMessageLock();
				// Taken inside the try, so the outer finally still releases the sync lock if
				// acquiring or using this lock throws.
				onMessageLock.@lock();
				try
				{
					// When State.close() returns true, the method leaves early and skips the
					// provider close and the session removal. Both finally blocks still release
					// the locks on that path.
					if (this.state.close())
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "close(boolean)", 1);
						}
						return;
					}
					// With no provider producer attached, there is nothing to close at provider
					// level, and the session's producer list is left unchanged.
					if (this.providerProducer != null)
					{
						this.providerProducer.close(closingFromSession);
						// Removal happens only after the provider close returns; if that close
						// throws, the producer stays registered with the session.
						this.session.removeProducer(this);
					}
				}
				finally
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "close(boolean)");
					}
					onMessageLock.unlock();
				}
			}
			finally
			{
				// Unlocks only when this thread holds the lock, which covers the asynchronous case
				// where the lock was never taken.
				if (this.sessionSyncLock.isHeldByCurrentThread())
				{
					this.sessionSyncLock.unlock();
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "close(boolean)", 2);
			}
		}
		// Used only by the overloads that take an explicit destination argument; a null
		// destination there raises JMSCC0085 with no inserts.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			163,
			246,
			103,
			186,
			99,
			145,
			103,
			177,
			135,
			103,
			178
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void checkNotNullDestination(global::javax.jms.Destination dest)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotNullDestination(Destination)", new object[]
				{
					dest
				});
			}
			if (dest == null)
			{
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0085", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotNullDestination(Destination)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotNullDestination(Destination)");
			}
		}
		// Blocks cross-domain sends: a queue destination on a producer that is also a
		// TopicPublisher, or a topic on one that is also a QueueSender. A plain producer that
		// implements neither subinterface accepts both kinds. The error JMSCC1112 carries the
		// attempted method form and the runtime class name.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			164,
			47,
			103,
			186,
			127,
			7,
			102,
			117,
			109,
			119,
			113,
			103,
			177,
			135,
			103,
			178
		})]
		private void checkNotMixedDomain(global::javax.jms.Destination dest)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotMixedDomain(Destination)", new object[]
				{
					dest
				});
			}
			if ((dest is global::javax.jms.Queue && this is global::javax.jms.TopicPublisher) || (dest is global::javax.jms.Topic && this is global::javax.jms.QueueSender))
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				// For example, a Topic sent through a QueueSender produces "send(Topic)" as the
				// method insert.
				string value = (!(dest is global::javax.jms.Queue)) ? "send(Topic)" : "send(Queue)";
				hashMap.put("XMSC_INSERT_METHOD", value);
				hashMap.put("XMSC_INSERT_TYPE", global::java.lang.@Object.instancehelper_getClass(this).getName());
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC1112", hashMap);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotMixedDomain(Destination)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotMixedDomain(Destination)");
			}
		}
		// Shared path for all four send overloads. sendWithOnlyMsgSpecified is true for the
		// overloads without a destination argument and chooses which identity check runs.
		// specifyAllSendParameters is true when the caller passed delivery mode, priority and
		// time-to-live explicitly, and only then are those values validated. The whole sequence
		// runs under sessionSyncLock, which the finally releases even if a check throws.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			158,
			214,
			165,
			103,
			byte.MaxValue,
			47,
			71,
			203,
			176,
			144,
			163,
			102,
			194,
			198,
			167,
			135,
			99,
			104,
			104,
			200,
			178,
			172,
			107,
			35,
			98,
			98,
			103,
			176
		})]
		private void send_(bool sendWithOnlyMsgSpecified, global::com.ibm.msg.client.jms.admin.JmsDestinationImpl dest, global::javax.jms.Message message, int deliveryMode, int priority, long timeToLive, bool specifyAllSendParameters)
		{
			// The booleans are kept as 0/1 ints; the trace call converts them back.
			int num = sendWithOnlyMsgSpecified ? 1 : 0;
			int num2 = specifyAllSendParameters ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "send_(boolean,JmsDestinationImpl,Message,int,int,long,boolean)", new object[]
				{
					global::java.lang.Boolean.valueOf(num != 0),
					dest,
					message,
					global::java.lang.Integer.valueOf(deliveryMode),
					global::java.lang.Integer.valueOf(priority),
					global::java.lang.Long.valueOf(timeToLive),
					global::java.lang.Boolean.valueOf(num2 != 0)
				});
			}
			this.sessionSyncLock.@lock();
			try
			{
				// The checks run in this order, so a closed producer reports JMSCC0026 before any
				// argument error, and a producer used from the wrong context fails before its
				// arguments are looked at.
				this.state.checkNotClosed("JMSCC0026");
				this.session.checkSynchronousUsage("send_");
				// A destination-less send needs a producer with a fixed destination (JMSCC0029
				// otherwise). A send that names a destination needs a producer without one
				// (JMSCC0030 otherwise).
				if (num != 0)
				{
					this.checkNotUnidentifiedProducer();
				}
				else
				{
					this.checkNotIdentifiedProducer();
				}
				this.checkNotNullMessage(message);
				// Only temporary destinations can fail here, and only once they report themselves
				// deleted.
				this.checkTemporaryDest(dest);
				// The overloads that pass the producer's stored property values pass false, so
				// those values are not checked again here.
				if (num2 != 0)
				{
					this.validatePriority(priority);
					this.validateDeliveryMode(deliveryMode);
					this.validateTimeToLive(timeToLive);
				}
				// Must run before sendMessage, which reads the effective values from producerProps
				// instead of from the arguments.
				this.producerProps.update(dest, deliveryMode, priority, timeToLive);
				this.sendMessage(message, dest);
			}
			finally
			{
				this.sessionSyncLock.unlock();
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "send_(boolean,JmsDestinationImpl,Message,int,int,long,boolean)");
			}
		}
		// Accepts only 1 and 2, the JMS non-persistent and persistent modes. Any other value, such
		// as 0 or 3, raises JMSCC0005 naming JMSDeliveryMode with the rejected value. The provider
		// producer is never consulted.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			161,
			114,
			103,
			223,
			0,
			110,
			102,
			127,
			7,
			113,
			113,
			103,
			177,
			167,
			103,
			178
		})]
		private void validateDeliveryMode(int deliveryMode)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validateDeliveryMode(int)", new object[]
				{
					global::java.lang.Integer.valueOf(deliveryMode)
				});
			}
			if (deliveryMode != 1 && deliveryMode != 2)
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("XMSC_INSERT_VALUE", "" + deliveryMode);
				hashMap.put("XMSC_INSERT_NAME", "JMSDeliveryMode");
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0005", hashMap);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validateDeliveryMode(int)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validateDeliveryMode(int)");
			}
		}
		// Zero and positive values pass without consulting the provider, because the ||
		// short-circuits. A negative value passes only if the provider producer's
		// providerTimeToLiveValidate accepts it; otherwise JMSCC0005 is raised with the name
		// timeToLive. For example, 60000 never reaches the provider, while -1 is decided there.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			161,
			251,
			103,
			byte.MaxValue,
			0,
			73,
			149,
			102,
			102,
			127,
			7,
			113,
			113,
			103,
			177,
			167,
			103,
			178
		})]
		private void validateTimeToLive(long timeToLive)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validateTimeToLive(long)", new object[]
				{
					global::java.lang.Long.valueOf(timeToLive)
				});
			}
			int num = (timeToLive >= 0L || this.providerProducer.providerTimeToLiveValidate(timeToLive)) ? 1 : 0;
			if (num == 0)
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("XMSC_INSERT_VALUE", "" + timeToLive);
				hashMap.put("XMSC_INSERT_NAME", "timeToLive");
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0005", hashMap);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validateTimeToLive(long)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validateTimeToLive(long)");
			}
		}
		// Priorities from 0 to 9 inclusive pass without consulting the provider. Other values,
		// such as 10 or -1, pass only when providerPriorityValidate returns true; otherwise
		// JMSCC0005 is raised naming JMSPriority with the value.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			161,
			198,
			103,
			byte.MaxValue,
			0,
			71,
			153,
			102,
			102,
			127,
			7,
			113,
			113,
			103,
			177,
			167,
			103,
			178
		})]
		private void validatePriority(int priority)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validatePriority(int)", new object[]
				{
					global::java.lang.Integer.valueOf(priority)
				});
			}
			int num = ((priority >= 0 && priority <= 9) || this.providerProducer.providerPriorityValidate(priority)) ? 1 : 0;
			if (num == 0)
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("XMSC_INSERT_VALUE", "" + priority);
				hashMap.put("XMSC_INSERT_NAME", "JMSPriority");
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0005", hashMap);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validatePriority(int)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validatePriority(int)");
			}
		}
		// Guard for sends that name no destination: the producer needs the destination fixed at
		// creation, or an UnsupportedOperationException built from JMSCC0029 is thrown.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"java.lang.UnsupportedOperationException"
		}), LineNumberTable(new byte[]
		{
			163,
			194,
			103,
			176,
			104,
			113,
			103,
			177,
			135,
			103,
			178
		})]
		private void checkNotUnidentifiedProducer()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotUnidentifiedProducer()");
			}
			if (this.destination == null)
			{
				global::java.lang.UnsupportedOperationException ex = (global::java.lang.UnsupportedOperationException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0029", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotUnidentifiedProducer()", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotUnidentifiedProducer()");
			}
		}
		// Guard for sends that name a destination: a producer created with a destination rejects
		// them with an UnsupportedOperationException built from JMSCC0030, even when the named
		// destination is the one it already has.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"java.lang.UnsupportedOperationException"
		}), LineNumberTable(new byte[]
		{
			163,
			168,
			103,
			176,
			104,
			113,
			103,
			177,
			135,
			103,
			178
		})]
		private void checkNotIdentifiedProducer()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotIdentifiedProducer()");
			}
			if (this.destination != null)
			{
				global::java.lang.UnsupportedOperationException ex = (global::java.lang.UnsupportedOperationException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0030", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotIdentifiedProducer()", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotIdentifiedProducer()");
			}
		}
		// Raises JMSCC0098 for a null message. In send_ this runs after the closed, usage and
		// producer-identity checks, so those errors take precedence.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			163,
			220,
			103,
			186,
			99,
			113,
			103,
			177,
			135,
			103,
			178
		})]
		private void checkNotNullMessage(global::javax.jms.Message message)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotNullMessage(Message)", new object[]
				{
					message
				});
			}
			if (message == null)
			{
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0098", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotNullMessage(Message)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkNotNullMessage(Message)");
			}
		}
		// Refuses a temporary queue or topic whose isDeleted() returns true, raising JMSCC3019
		// with the destination's string form as an insert. For any other destination type the flag
		// stays 0 and the check passes.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			162,
			176,
			103,
			186,
			98,
			104,
			108,
			98,
			104,
			172,
			131,
			102,
			114,
			145,
			103,
			177,
			167,
			103,
			178
		})]
		private void checkTemporaryDest(global::com.ibm.msg.client.jms.admin.JmsDestinationImpl dest)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkTemporaryDest(JmsDestinationImpl)", new object[]
				{
					dest
				});
			}
			int num = 0;
			if (dest is global::com.ibm.msg.client.jms.@internal.JmsTemporaryQueueImpl)
			{
				num = (((global::com.ibm.msg.client.jms.@internal.JmsTemporaryQueueImpl)dest).isDeleted() ? 1 : 0);
			}
			else if (dest is global::com.ibm.msg.client.jms.@internal.JmsTemporaryTopicImpl)
			{
				num = (((global::com.ibm.msg.client.jms.@internal.JmsTemporaryTopicImpl)dest).isDeleted() ? 1 : 0);
			}
			if (num != 0)
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("XMSC_DESTINATION_NAME", dest.toString());
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC3019", hashMap);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkTemporaryDest(JmsDestinationImpl)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "checkTemporaryDest(JmsDestinationImpl)");
			}
		}
		// Builds the provider message and sends it. A message from another implementation is first
		// turned into a JmsMessageImpl through messageToJmsMessageImpl, and the underlying
		// provider message is then converted for this session's provider. The effective header
		// values come from producerProps, the destination is written as its provider URI, and the
		// message ID and timestamp follow the producer's two disable flags. After the provider
		// send, a foreign message gets the header values copied back, and the cached toString of
		// the message is invalidated because its headers have changed.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			162,
			223,
			103,
			254,
			70,
			136,
			227,
			70,
			109,
			162,
			231,
			70,
			189,
			108,
			109,
			173,
			103,
			104,
			177,
			109,
			132,
			118,
			130,
			199,
			109,
			132,
			106,
			231,
			70,
			102,
			104,
			130,
			203,
			132,
			104,
			130,
			200,
			179,
			142,
			131,
			233,
			69,
			134,
			103,
			178
		})]
		private void sendMessage(global::javax.jms.Message message, global::com.ibm.msg.client.jms.admin.JmsDestinationImpl dest)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "sendMessage(Message,JmsDestinationImpl)", new object[]
				{
					message,
					dest
				});
			}
			int num = this.isAlienMessage(message) ? 1 : 0;
			global::com.ibm.msg.client.jms.@internal.JmsMessageImpl jmsMessageImpl;
			if (num != 0)
			{
				jmsMessageImpl = global::com.ibm.msg.client.jms.@internal.JmsMessageImpl.messageToJmsMessageImpl(this.session, message);
			}
			else
			{
				jmsMessageImpl = (global::com.ibm.msg.client.jms.@internal.JmsMessageImpl)message;
			}
			// All header writes below go to this converted providerMessage, not to the caller's
			// message object.
			global::com.ibm.msg.client.provider.ProviderMessage providerMessage = jmsMessageImpl.providerMessageFactory.convertMessageUsingSession(jmsMessageImpl.getProviderMessage(), this.session.getProviderSession());
			// These may be the destination's overrides rather than the values passed to send; see
			// ProducerProperties.
			int effectiveDeliveryMode = this.producerProps.getEffectiveDeliveryMode();
			int effectivePriority = this.producerProps.getEffectivePriority();
			long effectiveTTL = this.producerProps.getEffectiveTTL();
			providerMessage.setJMSDeliveryMode(effectiveDeliveryMode);
			providerMessage.setJMSPriority(effectivePriority);
			// The destination is set as a string URI from its provider form, for identified and
			// unidentified producers alike.
			providerMessage.setJMSDestinationAsString(JmsDestinationImplProxy.getProviderDestination(dest).toURI());
			// With message IDs disabled, the ID is set to null explicitly; otherwise the provider
			// session creates a fresh one for every send.
			int num2 = this.getBooleanProperty("XMSC_DISABLE_MSG_ID") ? 1 : 0;
			if (num2 == 0)
			{
				providerMessage.setJMSMessageID(this.session.getProviderSession().createMessageID());
			}
			else
			{
				providerMessage.setJMSMessageID(null);
			}
			int num3 = this.getBooleanProperty("XMSC_DISABLE_MSG_TS") ? 1 : 0;
			// The clock is read at most once per send, and only when it is needed: for a nonzero
			// TTL to compute the expiration, or when timestamps are enabled. For example, a TTL of
			// 30000 with timestamps disabled gives an expiration of now+30000 and a timestamp of
			// 0. A TTL of 0 with timestamps disabled never reads the clock and writes 0 for both
			// fields.
			long num4 = 0L;
			if (effectiveTTL != 0L || num3 == 0)
			{
				num4 = global::java.lang.@System.currentTimeMillis();
			}
			// An effective TTL of 0 is written as expiration 0, so no expiry time is derived from
			// the clock.
			if (effectiveTTL == 0L)
			{
				providerMessage.setJMSExpiration(0L);
			}
			else
			{
				providerMessage.setJMSExpiration(num4 + effectiveTTL);
			}
			if (num3 == 0)
			{
				providerMessage.setJMSTimestamp(num4);
			}
			else
			{
				providerMessage.setJMSTimestamp(0L);
			}
			// A producer with a fixed destination passes null here. Only an unidentified producer
			// passes the per-send destination's provider form.
			global::com.ibm.msg.client.provider.ProviderDestination providerDestination = (this.destination == null) ? JmsDestinationImplProxy.getProviderDestination(dest) : null;
			this.providerProducer.send(providerDestination, providerMessage);
			// For a foreign message, the header values were written to the provider message built
			// from the conversion, so updateAlienMessage mirrors them onto the caller's object.
			if (num != 0)
			{
				this.updateAlienMessage(message, providerMessage, dest);
			}
			jmsMessageImpl.invalidateToStringCache();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "sendMessage(Message,JmsDestinationImpl)");
			}
		}
		// Decides whether a message is foreign in three steps. A message that is not a
		// JmsMessageImpl is foreign. A JmsMessageImpl whose connection type name differs from the
		// session's is foreign. Otherwise the provider session's isMessageAlien decides, based on
		// the underlying provider message.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			163,
			71,
			103,
			218,
			130,
			106,
			131,
			98,
			130,
			156,
			131,
			98,
			162,
			108,
			210,
			103,
			182
		})]
		private bool isAlienMessage(global::javax.jms.Message message)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "isAlienMessage(Message)", new object[]
				{
					message
				});
			}
			int num = (message is global::com.ibm.msg.client.jms.@internal.JmsMessageImpl) ? 1 : 0;
			int num2;
			if (num == 0)
			{
				num2 = 1;
			}
			else
			{
				// The two connection type names are compared by string equality. A message created
				// under a different connection type is treated as foreign without asking the
				// provider.
				int num3 = global::java.lang.String.instancehelper_equals(((global::com.ibm.msg.client.jms.@internal.JmsMessageImpl)message).getConnectionTypeName(), this.session.getConnectionTypeName()) ? 1 : 0;
				if (num3 == 0)
				{
					num2 = 1;
				}
				else
				{
					global::com.ibm.msg.client.provider.ProviderSession providerSession = this.session.getProviderSession();
					num2 = (providerSession.isMessageAlien(((global::com.ibm.msg.client.jms.@internal.JmsMessageImpl)message).getProviderMessage()) ? 1 : 0);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "isAlienMessage(Message)", global::java.lang.Boolean.valueOf(num2 != 0));
			}
			return num2 != 0;
		}
		// Copies the sent header values from the provider message back onto a foreign message:
		// priority, delivery mode, message ID, expiration, timestamp and destination. The two
		// property groups are copied in separate try blocks. A Java exception inside one group is
		// traced and skips the rest of that group, while the other group still runs.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			163,
			113,
			103,
			byte.MaxValue,
			3,
			69,
			113,
			113,
			108,
			113,
			113,
			199,
			118,
			118,
			118,
			byte.MaxValue,
			14,
			72,
			226,
			58,
			97,
			103,
			242,
			72,
			118,
			118,
			byte.MaxValue,
			14,
			72,
			226,
			58,
			97,
			103,
			242,
			69,
			103,
			176
		})]
		private void updateAlienMessage(global::javax.jms.Message message, global::com.ibm.msg.client.provider.ProviderMessage pm, global::javax.jms.Destination dest)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "updateAlienMessage(Message,ProviderMessage,Destination)", new object[]
				{
					message,
					pm,
					dest
				});
			}
			// These header setters sit outside the try blocks. A failure here reaches the caller
			// of send after the provider send has already completed.
			message.setJMSPriority(pm.getJMSPriority().intValue());
			message.setJMSDeliveryMode(pm.getJMSDeliveryMode().intValue());
			message.setJMSMessageID(pm.getJMSMessageID());
			message.setJMSExpiration(pm.getJMSExpiration().longValue());
			message.setJMSTimestamp(pm.getJMSTimestamp().longValue());
			message.setJMSDestination(dest);
			try
			{
				message.setStringProperty("JMSXAppID", pm.getStringProperty("JMSXAppID"));
				message.setStringProperty("JMSXUserID", pm.getStringProperty("JMSXUserID"));
				message.setStringProperty("JMSXGroupID", pm.getStringProperty("JMSXGroupID"));
				message.setIntProperty("JMSXGroupSeq", pm.getIntProperty("JMSXGroupSeq"));
			}
			catch (System.Exception obj)
			{
				// Exceptions that do not map to java.lang.Exception come back as null and are
				// rethrown unchanged. Mapped ones are traced with block id 1 and swallowed.
				global::java.lang.Exception ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				global::java.lang.Exception ex2 = ex;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "updateAlienMessage(Message,ProviderMessage,Destination)", ex2, 1);
				}
			}
			// The second group runs even when the first group stopped partway; its failures are
			// traced with block id 2.
			try
			{
				message.setStringProperty("JMS_IBM_PutDate", pm.getStringProperty("JMS_IBM_PutDate"));
				message.setStringProperty("JMS_IBM_PutTime", pm.getStringProperty("JMS_IBM_PutTime"));
				message.setIntProperty("JMS_IBM_PutApplType", pm.getIntProperty("JMS_IBM_PutApplType"));
			}
			catch (System.Exception obj2)
			{
				global::java.lang.Exception ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(obj2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex3 == null)
				{
					throw;
				}
				global::java.lang.Exception ex4 = ex3;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "updateAlienMessage(Message,ProviderMessage,Destination)", ex4, 2);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "updateAlienMessage(Message,ProviderMessage,Destination)");
			}
		}
		// The base property context is initialized with the session, and the defaults are written
		// through the property setters: delivery mode 2, priority 4, TTL 0, and IDs and timestamps
		// enabled. An identity value from System.identityHashCode is stored too. The destination
		// is checked and cast only after these writes, and a null destination makes an
		// unidentified producer. The provider producer is not set here.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			68,
			234,
			48,
			135,
			204,
			235,
			75,
			103,
			254,
			71,
			108,
			108,
			141,
			108,
			204,
			byte.MaxValue,
			5,
			73,
			226,
			57,
			97,
			103,
			246,
			71,
			167,
			140,
			103,
			140,
			103,
			176
		})]
		protected internal JmsMessageProducerImpl(global::javax.jms.Destination dest, JmsSessionImpl session) : base(session, true)
		{
			this.session = null;
			this.state = new State(1);
			this.producerProps = new JmsMessageProducerImpl.ProducerProperties();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "<init>(Destination,JmsSessionImpl)", new object[]
				{
					dest,
					session
				});
			}
			this.setIntProperty("deliveryMode", 2);
			this.setIntProperty("priority", 4);
			this.setLongProperty("timeToLive", 0L);
			this.setBooleanProperty("XMSC_DISABLE_MSG_TS", false);
			this.setBooleanProperty("XMSC_DISABLE_MSG_ID", false);
			// A JMSException from storing the identity property is traced as expected and ignored,
			// and construction continues.
			try
			{
				this.setLongProperty("XMSC_OBJECT_IDENTITY", global::java.lang.@System.identityHashCode(this));
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "<init>(Destination,JmsSessionImpl)", "Caught expected exception", ex);
				}
			}
			// Runs before the cast on the next line, which would otherwise throw an invalid-cast
			// error for a destination of another type.
			this.checkNotAlienDestination(dest);
			this.destination = (global::com.ibm.msg.client.jms.admin.JmsDestinationImpl)dest;
			this.session = session;
			// The lock object comes from the session, so this producer's sends are serialized with
			// the session's other work that uses the same lock.
			this.sessionSyncLock = session.getSessionSyncLock();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "<init>(Destination,JmsSessionImpl)");
			}
		}
		// Public JMS close; it always passes false for closingFromSession.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			118,
			103,
			144,
			103,
			103,
			146
		})]
		public virtual void close()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "close()");
			}
			this.close(false);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "close()");
			}
		}
		// Returns the producer's stored value, not the effective one. At send time a destination
		// whose deliveryMode property is 1 or 2 replaces it.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			160,
			128,
			144,
			140,
			103,
			187
		})]
		public virtual int getDeliveryMode()
		{
			this.state.checkNotClosed("JMSCC0026");
			int intProperty = this.getIntProperty("deliveryMode");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "getDeliveryMode()", "getter", global::java.lang.Integer.valueOf(intProperty));
			}
			return intProperty;
		}
		// Returns null for an unidentified producer, and throws once the producer is closed.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			160,
			146,
			144,
			103,
			187
		})]
		public virtual global::javax.jms.Destination getDestination()
		{
			this.state.checkNotClosed("JMSCC0026");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "getDestination()", "getter", this.destination);
			}
			return this.destination;
		}
		// Reads the same flag that sendMessage checks on every send to choose between creating an
		// ID and setting it to null.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			160,
			162,
			144,
			140,
			103,
			187
		})]
		public virtual bool getDisableMessageID()
		{
			this.state.checkNotClosed("JMSCC0026");
			int num = this.getBooleanProperty("XMSC_DISABLE_MSG_ID") ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "getDisableMessageID()", "getter", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}
		// Reads the same flag that sendMessage checks on every send to choose between the current
		// time and 0 for the timestamp.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			160,
			180,
			144,
			140,
			103,
			187
		})]
		public virtual bool getDisableMessageTimestamp()
		{
			this.state.checkNotClosed("JMSCC0026");
			int num = this.getBooleanProperty("XMSC_DISABLE_MSG_TS") ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "getDisableMessageTimestamp()", "getter", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}
		// Returns the stored priority. A destination whose priority property is anything other
		// than -2 overrides it at send time.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			160,
			198,
			144,
			140,
			103,
			187
		})]
		public virtual int getPriority()
		{
			this.state.checkNotClosed("JMSCC0026");
			int intProperty = this.getIntProperty("priority");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "getPriority()", "getter", global::java.lang.Integer.valueOf(intProperty));
			}
			return intProperty;
		}
		// Returns the stored TTL. A destination whose timeToLive property is anything other than
		// -2 overrides it at send time.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			160,
			216,
			144,
			140,
			103,
			187
		})]
		public virtual long getTimeToLive()
		{
			this.state.checkNotClosed("JMSCC0026");
			long longProperty = this.getLongProperty("timeToLive");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "getTimeToLive()", "getter", global::java.lang.Long.valueOf(longProperty));
			}
			return longProperty;
		}
		// Form with an explicit destination and explicit values. The destination checks run here,
		// before send_ takes the lock, and the three values are validated inside send_.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			160,
			233,
			103,
			byte.MaxValue,
			28,
			70,
			167,
			167,
			167,
			148,
			103,
			178
		})]
		public virtual void send(global::javax.jms.Destination dest, global::javax.jms.Message message, int deliveryMode, int priority, long timeToLive)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "send(Destination,Message,int,int,long)", new object[]
				{
					dest,
					message,
					global::java.lang.Integer.valueOf(deliveryMode),
					global::java.lang.Integer.valueOf(priority),
					global::java.lang.Long.valueOf(timeToLive)
				});
			}
			this.checkNotNullDestination(dest);
			this.checkNotAlienDestination(dest);
			this.checkNotMixedDomain(dest);
			// The cast relies on checkNotAlienDestination having rejected every other destination
			// type.
			this.send_(false, (global::com.ibm.msg.client.jms.admin.JmsDestinationImpl)dest, message, deliveryMode, priority, timeToLive, true);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "send(Destination,Message,int,int,long)");
			}
		}
		// Form with an explicit destination that uses the producer's stored delivery mode,
		// priority and TTL. These are read before send_ takes the lock and are not validated
		// again.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			161,
			8,
			103,
			254,
			69,
			167,
			167,
			135,
			108,
			108,
			172,
			146,
			103,
			178
		})]
		public virtual void send(global::javax.jms.Destination dest, global::javax.jms.Message message)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "send(Destination,Message)", new object[]
				{
					dest,
					message
				});
			}
			this.checkNotNullDestination(dest);
			this.checkNotAlienDestination(dest);
			this.checkNotMixedDomain(dest);
			int intProperty = this.getIntProperty("deliveryMode");
			int intProperty2 = this.getIntProperty("priority");
			long longProperty = this.getLongProperty("timeToLive");
			this.send_(false, (global::com.ibm.msg.client.jms.admin.JmsDestinationImpl)dest, message, intProperty, intProperty2, longProperty, false);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "send(Destination,Message)");
			}
		}
		// Destination-less form with explicit values, for a producer with a fixed destination. It
		// passes that fixed destination, and the values are validated in send_.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			161,
			43,
			103,
			byte.MaxValue,
			23,
			70,
			147,
			103,
			178
		})]
		public virtual void send(global::javax.jms.Message message, int deliveryMode, int priority, long timeToLive)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "send(Message,int,int,long)", new object[]
				{
					message,
					global::java.lang.Integer.valueOf(deliveryMode),
					global::java.lang.Integer.valueOf(priority),
					global::java.lang.Long.valueOf(timeToLive)
				});
			}
			this.send_(true, this.destination, message, deliveryMode, priority, timeToLive, true);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "send(Message,int,int,long)");
			}
		}
		// Simplest form: the fixed destination plus the stored values, with no revalidation. For
		// an unidentified producer this.destination is null, and send_ rejects the call with
		// JMSCC0029 before that null reaches the later steps.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			161,
			66,
			103,
			218,
			108,
			108,
			172,
			146,
			103,
			146
		})]
		public virtual void send(global::javax.jms.Message message)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "send(Message)", new object[]
				{
					message
				});
			}
			int intProperty = this.getIntProperty("deliveryMode");
			int intProperty2 = this.getIntProperty("priority");
			long longProperty = this.getLongProperty("timeToLive");
			this.send_(true, this.destination, message, intProperty, intProperty2, longProperty, false);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "send(Message)");
			}
		}
		// Stores the default delivery mode after the closed check. validateProperty holds the type
		// and range check for this property name.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			161,
			91,
			103,
			223,
			0,
			176,
			140,
			103,
			178
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setDeliveryMode(int deliveryMode)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "setDeliveryMode(int)", new object[]
				{
					global::java.lang.Integer.valueOf(deliveryMode)
				});
			}
			this.state.checkNotClosed("JMSCC0026");
			this.setIntProperty("deliveryMode", deliveryMode);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "setDeliveryMode(int)");
			}
		}
		// Stores the flag that sendMessage reads on every send; true makes it set the message ID
		// to null instead of creating one.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			159,
			14,
			130,
			103,
			219,
			142
		})]
		public virtual void setDisableMessageID(bool disableMsgID)
		{
			int num = disableMsgID ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "setDisableMessageID(boolean)", "setter", global::java.lang.Boolean.valueOf(num != 0));
			}
			this.setBooleanProperty("XMSC_DISABLE_MSG_ID", num != 0);
		}
		// true makes sendMessage write timestamp 0. If the effective TTL is also 0, the clock is
		// not read at all.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			159,
			10,
			98,
			103,
			219,
			142
		})]
		public virtual void setDisableMessageTimestamp(bool disableMsgTS)
		{
			int num = disableMsgTS ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "setDisableMessageTimestamp(boolean)", "setter", global::java.lang.Boolean.valueOf(num != 0));
			}
			this.setBooleanProperty("XMSC_DISABLE_MSG_TS", num != 0);
		}
		// Stores the default priority after the closed check. validateProperty accepts 0 to 9, or
		// whatever the provider producer allows.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			161,
			174,
			103,
			223,
			0,
			176,
			140,
			103,
			178
		}), Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setPriority(int priority)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "setPriority(int)", new object[]
				{
					global::java.lang.Integer.valueOf(priority)
				});
			}
			this.state.checkNotClosed("JMSCC0026");
			this.setIntProperty("priority", priority);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "setPriority(int)");
			}
		}
		// Stores the default TTL in milliseconds, since sendMessage adds it to currentTimeMillis
		// to get the expiration. Here the trace call comes before the closed check.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			161,
			233,
			103,
			219,
			144,
			142
		})]
		public virtual void setTimeToLive(long timeToLive)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "setTimeToLive(long)", "setter", global::java.lang.Long.valueOf(timeToLive));
			}
			this.state.checkNotClosed("JMSCC0026");
			this.setLongProperty("timeToLive", timeToLive);
		}
		// Returns the attached provider producer, or null until setProviderProducer has been
		// called.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			162,
			30,
			103,
			187
		})]
		public virtual global::com.ibm.msg.client.provider.ProviderMessageProducer getProviderProducer()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "getProviderProducer()", "getter", this.providerProducer);
			}
			return this.providerProducer;
		}
		// Attaches the provider producer used by sends, close and out-of-range validation. close
		// skips all provider work while this is null.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			162,
			42,
			103,
			182,
			135
		})]
		public virtual void setProviderProducer(global::com.ibm.msg.client.provider.ProviderMessageProducer providerProducer)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "setProviderProducer(ProviderMessageProducer)", "setter", providerProducer);
			}
			this.providerProducer = providerProducer;
		}
		// Property-context hook that checks the type and range of the three send defaults.
		// deliveryMode and priority must be java.lang.Integer and timeToLive must be
		// java.lang.Long, after which the matching validator runs. A wrong type raises JMSCC0005
		// with the name and value; for example, a timeToLive given as Integer 5000 is rejected on
		// type alone. Any other property name passes unchanged, and the closed check runs first
		// for every name.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), LineNumberTable(new byte[]
		{
			162,
			57,
			103,
			222,
			144,
			130,
			109,
			106,
			113,
			98,
			109,
			106,
			113,
			98,
			109,
			106,
			177,
			102,
			102,
			127,
			7,
			109,
			113,
			103,
			177,
			135,
			103,
			178
		})]
		protected internal override void validateProperty(string name, object value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validateProperty(String,Object)", new object[]
				{
					name,
					value
				});
			}
			this.state.checkNotClosed("JMSCC0026");
			// Starts as valid, so names outside the three checked ones, such as the two disable
			// flags, go through.
			int num = 1;
			if (global::java.lang.String.instancehelper_equals(name, "deliveryMode"))
			{
				num = (value is global::java.lang.Integer ? 1 : 0);
				if (num != 0)
				{
					this.validateDeliveryMode(((global::java.lang.Integer)value).intValue());
				}
			}
			else if (global::java.lang.String.instancehelper_equals(name, "timeToLive"))
			{
				num = (value is global::java.lang.Long ? 1 : 0);
				if (num != 0)
				{
					this.validateTimeToLive(((global::java.lang.Long)value).longValue());
				}
			}
			else if (global::java.lang.String.instancehelper_equals(name, "priority"))
			{
				num = (value is global::java.lang.Integer ? 1 : 0);
				if (num != 0)
				{
					this.validatePriority(((global::java.lang.Integer)value).intValue());
				}
			}
			// Reached with num 0 only for a wrong value type; range failures have already thrown
			// inside the validators.
			if (num == 0)
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("XMSC_INSERT_VALUE", "" + value);
				hashMap.put("XMSC_INSERT_NAME", name);
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0005", hashMap);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validateProperty(String,Object)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "validateProperty(String,Object)");
			}
		}
		// Java serialization hook that always throws NotSerializableException, so a producer
		// cannot be written to an object stream even though it declares Serializable.
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"java.io.IOException"
		}), LineNumberTable(new byte[]
		{
			165,
			67,
			103,
			186,
			139,
			103,
			177
		})]
		private void writeObject(global::java.io.ObjectOutputStream stream)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "writeObject(ObjectOutputStream)", new object[]
				{
					stream
				});
			}
			global::java.io.NotSerializableException ex = new global::java.io.NotSerializableException("com.ibm.msg.client.jms.JmsMessageProducer");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "writeObject(ObjectOutputStream)", ex);
			}
			throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
		}
		// Reading hook that always throws NotSerializableException, matching writeObject, so no
		// producer can be rebuilt from a stream.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			165,
			81,
			103,
			186,
			139,
			103,
			177
		}), Throws(new string[]
		{
			"java.io.IOException"
		})]
		private void readObject(global::java.io.ObjectInputStream stream)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "readObject(ObjectInputStream)", new object[]
				{
					stream
				});
			}
			global::java.io.NotSerializableException ex = new global::java.io.NotSerializableException("com.ibm.msg.client.jms.JmsMessageProducer");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "readObject(ObjectInputStream)", ex);
			}
			throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
		}
		// Calls JmsPropertyContextImpl.tr() and, when tracing is on, records the sccsid string.
		[LineNumberTable(new byte[]
		{
			159,
			127,
			69,
			103,
			187
		})]
		static JmsMessageProducerImpl()
		{
			global::com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl.tr();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsMessageProducerImpl", "static", "SCCS id", global::com.ibm.msg.client.jms.@internal.JmsMessageProducerImpl.sccsid);
			}
		}
		// Wraps the producer in the java.io.Serializable struct by storing the reference in its
		// field, so it can be passed where that interface type is expected.
		[HideFromJava]
		public static implicit operator global::java.io.Serializable(JmsMessageProducerImpl producer)
		{
			global::java.io.Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = producer;
			return result;
		}
		// Deserialization constructor for .NET; it hands info and context to the base constructor
		// and adds nothing of its own.
		[HideFromJava]
		protected JmsMessageProducerImpl(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		// Per-send scratch state: the producer's chosen values (the in fields) and any overrides
		// taken from the destination's own properties (the inOverride fields). The value
		// int.MinValue, widened to long for the TTL, marks a field as unset. update loads a send's
		// values and recomputes the overrides, and each getEffective method returns the override
		// when it is set, otherwise the producer's value.
		[SourceFile("JmsMessageProducerImpl.java"), Modifiers(Modifiers.Super), InnerClass(null, Modifiers.Static)]
		internal sealed class ProducerProperties : global::java.lang.Object
		{
			/// <summary>
			/// The TTL sentinel is int.MinValue widened to long, not long.MinValue, and every TTL
			/// comparison in this class uses -2147483648L.
			/// </summary>
			private const int unsetDeliveryMode = -2147483648;

			private const int unsetPriority = -2147483648;

			private const long unsetTTL = -2147483648L;

			/// <summary>
			/// Set by update before calcOverrides reads it; the getEffective methods use it only
			/// for the failure record.
			/// </summary>
			private JmsDestination dest;

			private int inDeliveryModeOverride;

			private int inPriorityOverride;

			private long inTTLOverride;

			private int inDeliveryMode;

			private int inPriority;

			private long inTTL;
			/// <summary>
			/// Reads the destination's deliveryMode, priority and timeToLive properties. Delivery
			/// mode overrides only when it is 1 or 2, while priority and TTL override unless the
			/// destination holds -2. For example, a destination priority of 7 overrides a producer
			/// priority of 4, a destination priority of -2 leaves 4 in force, and a destination
			/// deliveryMode of 0 leaves the producer's mode.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
			{
				"javax.jms.JMSException"
			}), LineNumberTable(new byte[]
			{
				164,
				160,
				103,
				240,
				81,
				113,
				104,
				167,
				113,
				101,
				167,
				113,
				102,
				167,
				103,
				146
			})]
			private void calcOverrides()
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "calcOverrides()");
				}
				// The dest field must already be set; update assigns it before calling this
				// method.
				int intProperty = dest.getIntProperty("deliveryMode");
				if (intProperty == 1 || intProperty == 2)
				{
					this.inDeliveryModeOverride = intProperty;
				}
				int intProperty2 = dest.getIntProperty("priority");
				if (intProperty2 != -2)
				{
					this.inPriorityOverride = intProperty2;
				}
				long longProperty = dest.getLongProperty("timeToLive");
				if (longProperty != -2L)
				{
					this.inTTLOverride = longProperty;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "calcOverrides()");
				}
			}
			/// <summary>
			/// Every field starts unset, so a getEffective call made before any update would hit
			/// the failure record.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				164,
				105,
				232,
				47,
				139,
				139,
				172,
				139,
				139,
				236,
				71,
				103,
				176,
				103,
				146
			})]
			internal ProducerProperties()
			{
				this.inDeliveryModeOverride = int.MinValue;
				this.inPriorityOverride = int.MinValue;
				this.inTTLOverride = -2147483648L;
				this.inDeliveryMode = int.MinValue;
				this.inPriority = int.MinValue;
				this.inTTL = -2147483648L;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "<init>()");
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "<init>()");
				}
			}
			/// <summary>
			/// Replaces all state for a new send. It stores the destination and the producer's
			/// values, resets the overrides to unset, and then recomputes them, so an override from
			/// a previous destination never carries over.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
			{
				"javax.jms.JMSException"
			}), LineNumberTable(new byte[]
			{
				164,
				128,
				103,
				byte.MaxValue,
				23,
				69,
				199,
				103,
				103,
				136,
				107,
				107,
				140,
				102,
				103,
				178
			})]
			internal void update(JmsDestination dest, int deliveryMode, int priority, long timeToLive)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "update(JmsDestination,int,int,long)", new object[]
					{
						dest,
						global::java.lang.Integer.valueOf(deliveryMode),
						global::java.lang.Integer.valueOf(priority),
						global::java.lang.Long.valueOf(timeToLive)
					});
				}
				this.dest = dest;
				this.inDeliveryMode = deliveryMode;
				this.inPriority = priority;
				this.inTTL = timeToLive;
				// Without this reset, a destination lacking an override would inherit one from the
				// previous send, because calcOverrides writes only the fields it finds set.
				this.inDeliveryModeOverride = int.MinValue;
				this.inPriorityOverride = int.MinValue;
				this.inTTLOverride = -2147483648L;
				this.calcOverrides();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "update(JmsDestination,int,int,long)");
				}
			}
			/// <summary>
			/// The override wins over the producer's value; for example, an unset override with
			/// inDeliveryMode 1 gives 1, and an override of 2 gives 2. If both are unset, a failure
			/// record XJ007001 with all inputs is written through Trace.ffst and int.MinValue is
			/// still returned.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				164,
				205,
				103,
				176,
				230,
				69,
				141,
				103,
				162,
				167,
				107,
				102,
				119,
				127,
				7,
				127,
				12,
				127,
				12,
				178,
				103,
				182
			})]
			internal int getEffectiveDeliveryMode()
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "getEffectiveDeliveryMode()");
				}
				int num;
				if (this.inDeliveryModeOverride != int.MinValue)
				{
					num = this.inDeliveryModeOverride;
				}
				else
				{
					num = this.inDeliveryMode;
				}
				if (num == -2147483648)
				{
					global::java.util.HashMap hashMap = new global::java.util.HashMap();
					hashMap.put("destination", global::java.lang.@Object.instancehelper_toString(this.dest));
					hashMap.put("effectiveDeliveryMode", "" + num);
					hashMap.put("inDeliveryModeOverride", "" + this.inDeliveryModeOverride);
					hashMap.put("inDeliveryMode", "" + this.inDeliveryMode);
					global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getEffectiveDeliveryMode()", "XJ007001", hashMap, null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "getEffectiveDeliveryMode()", global::java.lang.Integer.valueOf(num));
				}
				return num;
			}
			/// <summary>
			/// The override wins over the producer's value; for example, a destination priority of
			/// 0 beats a producer priority of 9 and gives 0. If both are unset, failure record
			/// XJ007002 is written and int.MinValue is returned.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				164,
				245,
				103,
				176,
				230,
				69,
				141,
				103,
				162,
				167,
				107,
				102,
				119,
				127,
				7,
				127,
				12,
				127,
				12,
				178,
				103,
				182
			})]
			internal int getEffectivePriority()
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "getEffectivePriority()");
				}
				int num;
				if (this.inPriorityOverride != int.MinValue)
				{
					num = this.inPriorityOverride;
				}
				else
				{
					num = this.inPriority;
				}
				if (num == -2147483648)
				{
					global::java.util.HashMap hashMap = new global::java.util.HashMap();
					hashMap.put("destination", global::java.lang.@Object.instancehelper_toString(this.dest));
					hashMap.put("effectivePriority", "" + num);
					hashMap.put("inPriorityOverride", "" + this.inPriorityOverride);
					hashMap.put("inPriority", "" + this.inPriority);
					global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getEffectivePriority()", "XJ007002", hashMap, null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "getEffectivePriority()", global::java.lang.Integer.valueOf(num));
				}
				return num;
			}
			/// <summary>
			/// The override wins over the producer's value. For example, a producer TTL of 60000
			/// with a destination timeToLive of 0 gives 0, which sendMessage writes as expiration
			/// 0. If both are unset, failure record XJ007003 is written and -2147483648 is
			/// returned.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				165,
				29,
				103,
				176,
				231,
				69,
				142,
				103,
				162,
				167,
				108,
				102,
				119,
				127,
				7,
				127,
				12,
				127,
				12,
				178,
				103,
				182
			})]
			internal long getEffectiveTTL()
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "getEffectiveTTL()");
				}
				long num;
				if (this.inTTLOverride != -2147483648L)
				{
					num = this.inTTLOverride;
				}
				else
				{
					num = this.inTTL;
				}
				if (num == -2147483648L)
				{
					global::java.util.HashMap hashMap = new global::java.util.HashMap();
					hashMap.put("destination", global::java.lang.@Object.instancehelper_toString(this.dest));
					hashMap.put("effectiveTTL", "" + num);
					hashMap.put("inTTLOverride", "" + this.inTTLOverride);
					hashMap.put("inTTL", "" + this.inTTL);
					global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getEffectiveTTL()", "XJ007003", hashMap, null);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.ProducerProperties", "getEffectiveTTL()", global::java.lang.Long.valueOf(num));
				}
				return num;
			}
		}
	}
}
