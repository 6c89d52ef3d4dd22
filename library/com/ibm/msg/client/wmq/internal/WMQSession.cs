/*
 * Wraps one queue-manager connection handle as a JMS provider session. The constructor takes the
 * parent connection's settings and opens this session's own handle, by the plain path or the RRS
 * path depending on a property bit, and then builds a consumer-owner helper that most lifecycle
 * and async-delivery calls are delegated to. Commit and rollback both funnel into the private
 * syncpoint, which issues MQCMIT or MQBACK only when work was recorded or the session is
 * transacted. operationPerformed feeds that state and counts async puts so that MQSTAT can report
 * put failures every N puts or at close. loadMessageReference and stop share a lock-guarded,
 * cached ASF consumer.
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using javax.jms;
using com.ibm.mq;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using Pint = com.ibm.mq.jmqi.handles.Pint;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.common.@internal.messages;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using java.io;
using java.lang;
using java.util;
using MQException = com.ibm.msg.client.wmq.common.WMQException;
using Utils = com.ibm.msg.client.wmq.v6.jms.@internal.Utils;

namespace com
{
	namespace ibm
	{
		namespace msg
		{
			namespace client
			{
				namespace wmq
				{
					namespace @internal
					{
						[System.Serializable]
						public class WMQSession : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, com.ibm.msg.client.provider.ProviderSession, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, com.ibm.msg.client.wmq.common.@internal.WMQConsumerOwner, com.ibm.msg.client.wmq.common.@internal.WMQCommonSession
						{
							/// <summary>
							/// Runs once when the type is first used, and only emits a trace record
							/// when tracing is on.
							/// </summary>
							static WMQSession()
							{
								if (Trace.isOn)
								{
									Trace.data("com.ibm.msg.client.wmq.internal.WMQSession", "static", "SCCS id", sccsid1);
								}
							}
							/// <summary>
							/// Synchronized on the instance, so it cannot interleave with commit on
							/// the same session; backs out through syncpoint(false), which does
							/// nothing unless syncpoint work was recorded or the session is
							/// transacted.
							/// </summary>
							[MethodImpl(MethodImplOptions.Synchronized)]
							public virtual void rollback()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "rollback()");
								}
								syncpoint(false);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "rollback()");
								}
							}
							/// <summary>
							/// Builds the queue-manager-side name of a durable subscription as
							/// "JMS:" + qm + ":" + clientId + ":" + name, each part escaped, then
							/// appends the escaped publish queue with no separator unless it is the
							/// default stream. For example, qm QM1, client C, name S and the
							/// default stream give "JMS:QM1:C:S", assuming escaping leaves those
							/// parts unchanged. brokerPubQ must be non-null, because Equals is
							/// called on it.
							/// </summary>
							internal static string createFullSubscriptionName(string clientId, string subscriptionName, string queueManager, string brokerPubQ)
							{
								if (Trace.isOn)
								{
									Trace.entry("com.ibm.msg.client.wmq.internal.WMQSession", "createFullSubscriptionName(String,String,String,String)", new object[]{
										clientId,
										subscriptionName,
										queueManager,
										brokerPubQ
									});
								}
								StringBuffer stringBuffer = new StringBuffer();
								stringBuffer.append("JMS:");
								stringBuffer.append(WMQCommonUtils.escapeString(queueManager));
								stringBuffer.append(":");
								stringBuffer.append(WMQCommonUtils.escapeString(clientId));
								stringBuffer.append(":");
								stringBuffer.append(WMQCommonUtils.escapeString(subscriptionName));
								// The default stream adds nothing to the name, so subscriptions on
								// it keep the short four-part form; any other stream is
								// concatenated directly onto the subscription name part.
								if (!brokerPubQ.Equals("SYSTEM.BROKER.DEFAULT.STREAM"))
								{
									stringBuffer.append(WMQCommonUtils.escapeString(brokerPubQ));
								}
								string text = stringBuffer.ToString();
								if (Trace.isOn)
								{
									Trace.exit("com.ibm.msg.client.wmq.internal.WMQSession", "createFullSubscriptionName(String,String,String,String)", text);
								}
								return text;
							}
							/// <summary>
							/// Synchronized like rollback; syncpoint(true) treats one specific
							/// warning from MQCMIT as success and may also run MQSTAT before any
							/// error is thrown.
							/// </summary>
							[MethodImpl(MethodImplOptions.Synchronized)]
							public virtual void commit()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "commit()");
								}
								syncpoint(true);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "commit()");
								}
							}
							/// <summary>
							/// Delegates to the consumer-owner helper, which exists only after the
							/// constructor has connected; the flight-recorder entry/exit pair
							/// brackets the call for diagnostics.
							/// </summary>
							public virtual void addAsyncConsumer()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "addAsyncConsumer()");
								}
								environment.getFlightRecorder().entry("WMQSession.addAsyncConsumer");
								helper.addAsyncConsumer();
								environment.getFlightRecorder().exit("WMQSession.addAsyncConsumer");
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "addAsyncConsumer()");
								}
							}
							/// <summary>
							/// The browser gets this session as its owner, so it uses this
							/// session's connection handle rather than opening its own.
							/// </summary>
							public virtual com.ibm.msg.client.provider.ProviderQueueBrowser createBrowser(com.ibm.msg.client.provider.ProviderDestination destination, string selector, com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createBrowser(ProviderDestination,String,JmsPropertyContext)", new object[]{
										destination,
										selector,
										propertyContext
									});
								}
								WMQQueueBrowser wmqqueueBrowser = new WMQQueueBrowser(this, destination, selector, propertyContext);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createBrowser(ProviderDestination,String,JmsPropertyContext)", wmqqueueBrowser);
								}
								return wmqqueueBrowser;
							}
							/// <summary>
							/// The destination must be a WMQDestination because of the cast; the
							/// bool round-trip through an int does not change the value passed on.
							/// </summary>
							public virtual com.ibm.msg.client.provider.ProviderMessageConsumer createConsumer(com.ibm.msg.client.provider.ProviderDestination destination, string selector, bool nolocal, com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
							{
								int i = nolocal ? 1 : 0;
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", new object[]{
										destination,
										selector,
										Boolean.valueOf(i != 0),
										propertyContext
									});
								}
								WMQMessageConsumer wmqmessageConsumer = new WMQMessageConsumer((com.ibm.msg.client.wmq.common.@internal.WMQDestination)destination, this, selector, i != 0, propertyContext);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", wmqmessageConsumer);
								}
								return wmqmessageConsumer;
							}
							/// <summary>
							/// A durable subscriber is identified on the queue manager by the full
							/// name from createFullSubscriptionName, so the same client id,
							/// resolved queue manager and publish queue properties must be in place
							/// when it is later deleted.
							/// </summary>
							public virtual com.ibm.msg.client.provider.ProviderMessageConsumer createDurableSubscriber(com.ibm.msg.client.provider.ProviderDestination destination, string subscriptionName, string selector, bool nolocal, com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
							{
								int i = nolocal ? 1 : 0;
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createDurableSubscriber(ProviderDestination,String,String,boolean,JmsPropertyContext)", new object[]{
										destination,
										subscriptionName,
										selector,
										Boolean.valueOf(i != 0),
										propertyContext
									});
								}
								// A null or empty name produces a failure-data capture tagged with
								// JMSException before the name is built.
								if (null == subscriptionName || subscriptionName.Length == 0)
								{
									Trace.ffst(this, "createDurableSubscriber", "XN008004", null, ClassLiteral<JMSException>.Value);
								}
								string fullSubName = createFullSubscriptionName(subscriptionName);
								WMQMessageConsumer wmqmessageConsumer = new WMQMessageConsumer((com.ibm.msg.client.wmq.common.@internal.WMQDestination)destination, this, fullSubName, selector, i != 0, propertyContext);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createDurableSubscriber(ProviderDestination,String,String,boolean,JmsPropertyContext)", wmqmessageConsumer);
								}
								return wmqmessageConsumer;
							}
							/// <summary>
							/// Always returns null, so no message id is generated by this session;
							/// callers must cope with the null.
							/// </summary>
							public virtual string createMessageID()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createMessageID()");
								}
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createMessageID()", null);
								}
								return null;
							}
							public virtual com.ibm.msg.client.provider.ProviderMessageProducer createProducer(com.ibm.msg.client.provider.ProviderDestination destination, com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createProducer(ProviderDestination,JmsPropertyContext)", new object[]{
										destination,
										propertyContext
									});
								}
								WMQMessageProducer wmqmessageProducer = new WMQMessageProducer(this, (com.ibm.msg.client.wmq.common.@internal.WMQDestination)destination, propertyContext);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createProducer(ProviderDestination,JmsPropertyContext)", wmqmessageProducer);
								}
								return wmqmessageProducer;
							}
							/// <summary>
							/// Temporary destinations belong to the parent connection, so this
							/// session just forwards the request with its property context.
							/// </summary>
							public virtual com.ibm.msg.client.provider.ProviderDestination createTemporaryDestination(int destType, com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createTemporaryDestination(int,JmsPropertyContext)", new object[]{
										Integer.valueOf(destType),
										propertyContext
									});
								}
								com.ibm.msg.client.wmq.common.@internal.WMQDestination wmqdestination = connection.createTemporaryDestination(destType, propertyContext);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createTemporaryDestination(int,JmsPropertyContext)", wmqdestination);
								}
								return wmqdestination;
							}
							/// <summary>
							/// Uses the same name-building path as createDurableSubscriber, so
							/// deleting works only with the short name and properties that produced
							/// the full name originally.
							/// </summary>
							public virtual void deleteDurableSubscriber(string subscriptionName)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "deleteDurableSubscriber(String)", new object[]{
										subscriptionName
									});
								}
								string fullSubName = createFullSubscriptionName(subscriptionName);
								WMQMessageConsumer.deleteDurableSubscription(this, fullSubName);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "deleteDurableSubscriber(String)");
								}
							}
							/// <summary>
							/// Reads the state from the helper on every call; nothing is cached on
							/// the session.
							/// </summary>
							public virtual bool isAsyncRunning()
							{
								int i = helper.isAsyncRunning() ? 1 : 0;
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "isAsyncRunning()", "getter", Boolean.valueOf(i != 0));
								}
								return i != 0;
							}
							/// <summary>
							/// The name is passed through unchanged, so callers choose whether to
							/// give the short or the full subscription name.
							/// </summary>
							public virtual bool isSubscriptionInUse(string subscriptionName)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "isSubscriptionInUse(String)", new object[]{
										subscriptionName
									});
								}
								int i = helper.isSubscriptionInUse(subscriptionName) ? 1 : 0;
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "isSubscriptionInUse(String)", Boolean.valueOf(i != 0));
								}
								return i != 0;
							}
							/// <summary>
							/// Turns a flattened message reference into a real message by receiving
							/// it through a cached ASF consumer, reusing that consumer while
							/// successive references name the same destination. The whole exchange
							/// holds asfConsumerInUseLock, so stop cannot close the consumer
							/// between its creation and the receive.
							/// </summary>
							public virtual void loadMessageReference(com.ibm.msg.client.provider.ProviderMessageReference messageReference)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "loadMessageReference(ProviderMessageReference)", new object[]{
										messageReference
									});
								}
								int i = 1;
								// The reference must be a WMQMessageReference; it supplies the
								// destination, subscription id, token and length used below.
								WMQMessageReference wmqmessageReference = (WMQMessageReference)messageReference;
								com.ibm.msg.client.wmq.common.@internal.WMQDestination wmqdestination = wmqmessageReference.getDestination();
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "loadMessageReference(ProviderMessageReference)", new StringBuilder().append("Waiting for asfConsumerInUseLock:").append(asfConsumerInUseLock).ToString());
								}
								object obj = asfConsumerInUseLock;
								try
								{
									lock (obj)
									{
										if (Trace.isOn)
										{
											Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "loadMessageReference(ProviderMessageReference)", new StringBuilder().append("asfConsumerInUseLock obtained:").append(asfConsumerInUseLock).ToString());
										}
										// Because i is fixed at 1, the cached consumer is dropped
										// only when the destination differs from the one it was
										// built for, and it is closed before the field is cleared.
										if (!wmqdestination.Equals(asfDestination) || i == 0)
										{
											if (asfConsumer != null)
											{
												asfConsumer.close();
												asfConsumer = null;
											}
										}
										// A fresh consumer is built from the reference's
										// destination and subscription id and initialised before
										// first use; asfDestination is updated so that later
										// references to the same destination reuse it.
										if (null == asfConsumer)
										{
											asfConsumer = new AsfConsumerShadow(this, this, this, wmqdestination, null, false, null, wmqmessageReference.getSubID());
											asfConsumer.initialize();
											asfDestination = wmqdestination;
											asfSubName = null;
										}
										// The token identifies the exact message to fetch, and the
										// recorded length lets the consumer receive it without
										// guessing a buffer size.
										byte[] token = wmqmessageReference.getToken();
										if (Trace.isOn)
										{
											Trace.data(this, "loadMessageReference", "message token", JmqiTools.arrayToHexString(token));
										}
										int msgLength = wmqmessageReference.getMsgLength();
										com.ibm.msg.client.provider.ProviderMessage providerMessage = asfConsumer.receive(token, msgLength);
										// The received message is stored on the reference itself,
										// so the caller reads the result from the object it passed
										// in.
										wmqmessageReference.setMessage(providerMessage);
									}
								}
								finally
								{
									// The finally block only traces; the lock has already been
									// released by the end of the lock statement, even when receive
									// throws.
									if (Trace.isOn)
									{
										Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "loadMessageReference(ProviderMessageReference)", new StringBuilder().append("asfConsumerInUseLock released:").append(asfConsumerInUseLock).ToString());
									}
								}
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "loadMessageReference(ProviderMessageReference)");
								}
							}
							/// <summary>
							/// Parses the destination out of a flattened reference statically,
							/// without needing this session's handle, so a caller can resolve a
							/// destination before recreating the reference.
							/// </summary>
							public virtual string getDestinationURI(byte[] flatMR)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getDestinationURI(byte [ ])", new object[]{
										flatMR
									});
								}
								string destinationURI = WMQMessageReference.getDestinationURI(flatMR);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getDestinationURI(byte [ ])", destinationURI);
								}
								return destinationURI;
							}
							/// <summary>
							/// Rebuilds the reference object only; no message is fetched until
							/// loadMessageReference is called with it.
							/// </summary>
							public virtual com.ibm.msg.client.provider.ProviderMessageReference recreateMessageReference(byte[] flatMR, com.ibm.msg.client.provider.ProviderDestination dest)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "recreateMessageReference(byte [ ],ProviderDestination)", new object[]{
										flatMR,
										dest
									});
								}
								WMQMessageReference wmqmessageReference = new WMQMessageReference(flatMR, dest);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "recreateMessageReference(byte [ ],ProviderDestination)", wmqmessageReference);
								}
								return wmqmessageReference;
							}
							/// <summary>
							/// Mirrors addAsyncConsumer; the helper keeps the count of registered
							/// async consumers.
							/// </summary>
							public virtual void removeAsyncConsumer()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "removeAsyncConsumer()");
								}
								environment.getFlightRecorder().entry("WMQSession.removeAsyncConsumer");
								helper.removeAsyncConsumer();
								environment.getFlightRecorder().exit("WMQSession.removeAsyncConsumer");
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "removeAsyncConsumer()");
								}
							}
							/// <summary>
							/// The cache is created once in the constructor and shared with
							/// everything that asks this session for it.
							/// </summary>
							public virtual com.ibm.msg.client.wmq.common.@internal.WMQHobjCache getHobjCache()
							{
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getHobjCache()", "getter", hobjCache);
								}
								return hobjCache;
							}
							/// <summary>
							/// Forwarded to the helper as given; no full-name conversion is applied
							/// here.
							/// </summary>
							public virtual void removeSubscription(string subscriptionName)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "removeSubscription(String)", new object[]{
										subscriptionName
									});
								}
								helper.removeSubscription(subscriptionName);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "removeSubscription(String)");
								}
							}
							/// <summary>
							/// Closes the cached ASF consumer under the same lock that
							/// loadMessageReference holds, so an in-progress receive finishes
							/// first, and the next load then builds a new consumer. The helper is
							/// stopped only after the lock is released.
							/// </summary>
							public virtual void stop()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "stop()");
								}
								environment.getFlightRecorder().entry("WMQSession.stop");
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "stop()", new StringBuilder().append("Waiting for asfConsumerInUseLock:").append(asfConsumerInUseLock).ToString());
								}
								object obj = asfConsumerInUseLock;
								try
								{
									lock (obj)
									{
										if (Trace.isOn)
										{
											Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "stop()", new StringBuilder().append("asfConsumerInUseLock obtained:").append(asfConsumerInUseLock).ToString());
										}
										if (asfConsumer != null)
										{
											if (Trace.isOn)
											{
												Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "stop()", new StringBuilder().append("Closing ASF consumer: ").append(asfConsumer).ToString());
											}
											// Clearing the field forces loadMessageReference to
											// create and initialise a new consumer on its next
											// call.
											asfConsumer.close();
											asfConsumer = null;
										}
									}
								}
								finally
								{
									if (Trace.isOn)
									{
										Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "stop()", new StringBuilder().append("asfConsumerInUseLock released:").append(asfConsumerInUseLock).ToString());
									}
								}
								// Called outside asfConsumerInUseLock, so stopping the helper
								// never waits on, or blocks, an ASF receive.
								helper.stop();
								environment.getFlightRecorder().exit("WMQSession.stop");
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "stop()");
								}
							}
							/// <summary>
							/// The storage is looked up per thread by the component id taken from
							/// the connection in connect, so it is only meaningful after the
							/// constructor has run; the environment must be a JmqiSystemEnvironment
							/// for the cast to succeed.
							/// </summary>
							public virtual com.ibm.msg.client.wmq.common.WMQThreadLocalStorage getThreadLocalStorage()
							{
								JmqiSystemEnvironment jmqiSystemEnvironment = (JmqiSystemEnvironment)environment;
								com.ibm.msg.client.wmq.common.WMQThreadLocalStorage wmqthreadLocalStorage = (com.ibm.msg.client.wmq.common.WMQThreadLocalStorage)jmqiSystemEnvironment.getComponentTls(jmqiCompId);
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getThreadLocalStorage()", "getter", wmqthreadLocalStorage);
								}
								return wmqthreadLocalStorage;
							}
							/// <summary>
							/// Start state is owned by the helper; the session adds only
							/// flight-recorder bracketing.
							/// </summary>
							public virtual void start()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "start()");
								}
								environment.getFlightRecorder().entry("WMQSession.start");
								helper.start();
								environment.getFlightRecorder().exit("WMQSession.start");
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "start()");
								}
							}
							/// <summary>
							/// Returns whether the helper actually suspended delivery; callers such
							/// as callMQSTAT and syncpoint resume only when this was true, so an
							/// already-suspended service is not resumed by them.
							/// </summary>
							public virtual bool suspendAsyncService()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "suspendAsyncService()");
								}
								environment.getFlightRecorder().entry("WMQSession.suspendAsyncService");
								int i = helper.suspendAsyncService() ? 1 : 0;
								environment.getFlightRecorder().exit("WMQSession.suspendAsyncService");
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "suspendAsyncService()", Boolean.valueOf(i != 0));
								}
								return i != 0;
							}
							/// <summary>
							/// Should be paired with a suspendAsyncService call that returned true.
							/// </summary>
							public virtual void resumeAsyncService()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "resumeAsyncService()");
								}
								environment.getFlightRecorder().entry("WMQSession.resumeAsyncService");
								helper.resumeAsyncService();
								environment.getFlightRecorder().exit("WMQSession.resumeAsyncService");
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "resumeAsyncService()");
								}
							}
							/// <summary>
							/// Counter is held by the helper; increment and decrement must be
							/// balanced by callers.
							/// </summary>
							public virtual void incrementCloseCounter()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "incrementCloseCounter()");
								}
								helper.incrementCloseCounter();
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "incrementCloseCounter()");
								}
							}
							public virtual void decrementCloseCounter()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "decrementCloseCounter()");
								}
								helper.decrementCloseCounter();
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "decrementCloseCounter()");
								}
							}
							/// <summary>
							/// Anything that is not a WMQMessage counts as alien, including null,
							/// since a null reference never matches the type test.
							/// </summary>
							public virtual bool isMessageAlien(com.ibm.msg.client.provider.ProviderMessage message)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "isMessageAlien(ProviderMessage)", new object[]{
										message
									});
								}
								if (message is WMQMessage)
								{
									if (Trace.isOn)
									{
										Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "isMessageAlien(ProviderMessage)", Boolean.valueOf(false), 1);
									}
									return false;
								}
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "isMessageAlien(ProviderMessage)", Boolean.valueOf(true), 2);
								}
								return true;
							}
							/// <summary>
							/// Called by consumers and producers after each operation. Syncpointed
							/// work sets inSyncpoint, so the next commit or rollback really calls
							/// MQCMIT/MQBACK, and a syncpointed async put also marks that MQSTAT is
							/// owed at syncpoint. Outside syncpoint, any put advances the async-put
							/// counter, and when it wraps to zero MQSTAT runs with errors sent to
							/// the exception listener. With a limit of 3, puts 1 and 2 return false
							/// and put 3 triggers the check.
							/// </summary>
							public virtual void operationPerformed(com.ibm.msg.client.wmq.common.@internal.WMQConsumerOwner.Operation operation, bool syncpoint)
							{
								int num = (syncpoint ? 1 : 0);
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "operationPerformed(Operation,boolean)", new object[]{
										operation,
										Boolean.valueOf(num != 0)
									});
								}
								if (num != 0)
								{
									inSyncpoint = true;
									if (com.ibm.msg.client.wmq.common.@internal.WMQConsumerOwner.Operation.ASYNCPUT == operation)
									{
										didRecovAsyncPut = true;
									}
								}
								else if (operation.isAnyPut() && asyncPutCounter.incrementAndCheckLimit())
								{
									// Fresh holders for the MQSTAT outcome; the values are only
									// used by callMQSTATQuietly itself.
									Pint reason = environment.newPint();
									Pint compCode = environment.newPint();
									callMQSTATQuietly(reason, compCode, operation, sendable: true);
								}
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "operationPerformed(Operation,boolean)");
								}
							}
							/// <summary>
							/// Opens this session's own handle from the parent connection's
							/// settings, then optionally authenticates. On success hconn is set; on
							/// failure the handle is released and a JMSWMQ0018 exception is thrown.
							/// It also initialises the fields later methods rely on (environment,
							/// mq, jmqiCompId, queueManagerName, asyncPutCounter).
							/// </summary>
							private void connect()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "connect()");
								}
								queueManagerName = connection.getQueueManagerName();
								environment = connection.getJmqiEnvironment();
								jmqiCompId = connection.getJmqiCompId();
								mq = connection.getJmqiMQ();
								// The counter reads XMSC_WMQ_SEND_CHECK_COUNT from this session's
								// own properties; operationPerformed and close assume it exists,
								// so it must be created before either can run.
								asyncPutCounter = new AsyncPutCounter(this);
								JmqiSP jmqiSP = (JmqiSP)mq;
								com.ibm.mq.jmqi.system.JmqiConnectOptions jmqiConnectOptions = connection.getJmqiConnectOptions();
								com.ibm.mq.jmqi.MQCNO mqcno = connection.getConnectOptions();
								com.ibm.mq.jmqi.handles.Phconn phconn = environment.newPhconn();
								Pint pint = environment.newPint();
								Pint pint2 = environment.newPint();
								Pint pint3 = environment.newPint();
								Pint pint4 = environment.newPint();
								com.ibm.mq.jmqi.handles.Hconn qMgrValue = connection.getHconn();
								// The out-handle is seeded with the parent's handle before
								// jmqiConnect, unlike connectRRS, which passes it unseeded.
								phconn.setHconn(qMgrValue);
								jmqiSP.jmqiConnect(queueManagerName, jmqiConnectOptions, mqcno, qMgrValue, phconn, pint, pint2);
								// Completion code 1 with reason 2267 is accepted as success and
								// both codes are reset, so the handle is kept and the session
								// continues normally.
								if (pint.x == 1 && pint2.x == 2267)
								{
									pint.x = 0;
									pint2.x = 0;
								}
								// Any other completion code 1 still yielded a handle, so it is
								// disconnected here; the codes stay non-zero, so the error path
								// below throws.
								if (pint.x == 1)
								{
									mq.MQDISC(phconn, pint3, pint4);
								}
								if (pint.x == 0)
								{
									string userIdentifier = jmqiConnectOptions.getUserIdentifier();
									// Authentication runs only for a non-blank user id; it reuses
									// the connect code holders, so a failure here flows into the
									// same error path after the handle is disconnected.
									if (userIdentifier != null && !"".Equals(userIdentifier.Trim()))
									{
										com.ibm.mq.jmqi.handles.Hconn qMgrValue3 = phconn.getHconn();
										string password = jmqiConnectOptions.getPassword();
										mq.authenticate(qMgrValue3, userIdentifier, password, pint, pint2);
										if (pint.x != 0)
										{
											mq.MQDISC(phconn, pint3, pint4);
										}
									}
								}
								// Error path: unexpected reason/completion pairs produce a
								// failure-data capture, a broken connection is reported to the
								// connection's exception listener as JMSWMQ1107, and then a
								// JMSWMQ0018 exception carrying the queue manager, mode and host
								// inserts is thrown.
								if (pint.x != 0)
								{
									if (Reason.isImpossibleReason(pint2.x, pint.x))
									{
										global::java.util.HashMap hashMap = new global::java.util.HashMap();
										hashMap.put("reason", pint2);
										hashMap.put("compcode", pint);
										hashMap.put("queuemanager", queueManagerName);
										hashMap.put("jmqiConnOpts", jmqiConnectOptions);
										hashMap.put("connOpts", mqcno);
										Trace.ffst(this, "<init>(WMQConnection,int,JmsPropertyContext)", "XN008001", hashMap, ClassLiteral<JMSException>.Value);
									}
									if (Reason.isConnectionBroken(pint2.x))
									{
										JMSException exception = Reason.createException("JMSWMQ1107", null, pint2.x, pint.x, environment);
										connection.driveExceptionListener(exception, true);
									}
									global::java.util.HashMap hashMap2 = new global::java.util.HashMap();
									hashMap2.put("XMSC_INSERT_QUEUE_MANAGER", queueManagerName);
									hashMap2.put("XMSC_WMQ_CONNECTION_MODE", getStringProperty("XMSC_WMQ_CONNECTION_MODE"));
									hashMap2.put("XMSC_WMQ_HOST_NAME", getStringProperty("XMSC_WMQ_CONNECTION_NAME_LIST_INT"));
									JMSException exception2 = Reason.createException("JMSWMQ0018", hashMap2, pint2.x, pint.x, environment);
									if (Trace.isOn)
									{
										Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQSession", "connect()", exception2);
									}
									throw exception2;
								}
								// hconn is assigned only after every check passed, so a failed
								// connect leaves it unset.
								hconn = phconn.getHconn();
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "connect()");
								}
							}
							/// <summary>
							/// Variant of connect used when the RRS property bit is set: it
							/// additionally tolerates reason 2002 with completion code 1, skips
							/// user authentication, and, once the handle is obtained, asks the
							/// queue manager to honour RRS on it.
							/// </summary>
							private void connectRRS()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "connectRRS()");
								}
								queueManagerName = connection.getQueueManagerName();
								environment = connection.getJmqiEnvironment();
								jmqiCompId = connection.getJmqiCompId();
								mq = connection.getJmqiMQ();
								asyncPutCounter = new AsyncPutCounter(this);
								JmqiSP jmqiSP = (JmqiSP)mq;
								com.ibm.mq.jmqi.system.JmqiConnectOptions jmqiConnectOptions = connection.getJmqiConnectOptions();
								com.ibm.mq.jmqi.MQCNO mqcno = connection.getConnectOptions();
								com.ibm.mq.jmqi.handles.Phconn phconn = environment.newPhconn();
								Pint pint = environment.newPint();
								Pint pint2 = environment.newPint();
								Pint pint3 = environment.newPint();
								Pint pint4 = environment.newPint();
								com.ibm.mq.jmqi.handles.Hconn qMgrValue = connection.getHconn();
								jmqiSP.jmqiConnect(queueManagerName, jmqiConnectOptions, mqcno, qMgrValue, phconn, pint, pint2);
								// Both reason 2002 and 2267 with completion code 1 are treated as
								// success here, compared with only 2267 in connect.
								if (pint.x == 1 && (pint2.x == 2002 || pint2.x == 2267))
								{
									pint.x = 0;
									pint2.x = 0;
								}
								if (pint.x == 1)
								{
									mq.MQDISC(phconn, pint3, pint4);
								}
								if (pint.x != 0)
								{
									if (Reason.isImpossibleReason(pint2.x, pint.x))
									{
										global::java.util.HashMap hashMap = new global::java.util.HashMap();
										hashMap.put("reason", pint2);
										hashMap.put("compcode", pint);
										hashMap.put("queuemanager", queueManagerName);
										hashMap.put("jmqiConnOpts", jmqiConnectOptions);
										hashMap.put("connOpts", mqcno);
										Trace.ffst(this, "<init>(WMQConnection,int,JmsPropertyContext)", "XN008001", hashMap, ClassLiteral<JMSException>.Value);
									}
									if (Reason.isConnectionBroken(pint2.x))
									{
										JMSException exception = Reason.createException("JMSWMQ1107", null, pint2.x, pint.x, environment);
										connection.driveExceptionListener(exception, true);
									}
									global::java.util.HashMap hashMap2 = new global::java.util.HashMap();
									hashMap2.put("XMSC_INSERT_QUEUE_MANAGER", queueManagerName);
									hashMap2.put("XMSC_WMQ_CONNECTION_MODE", getStringProperty("XMSC_WMQ_CONNECTION_MODE"));
									hashMap2.put("XMSC_WMQ_HOST_NAME", getStringProperty("XMSC_WMQ_CONNECTION_NAME_LIST_INT"));
									JMSException exception2 = Reason.createException("JMSWMQ0018", hashMap2, pint2.x, pint.x, environment);
									if (Trace.isOn)
									{
										Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQSession", "connectRRS()", exception2);
									}
									throw exception2;
								}
								hconn = phconn.getHconn();
								// The connect code holders are reused; a non-zero completion code
								// here yields a failure-data capture tagged XN008009 with the
								// reason and queue manager.
								jmqiSP.honourRRS(hconn, pint, pint2);
								if (pint.x != 0)
								{
									global::java.util.HashMap hashMap3 = new global::java.util.HashMap();
									hashMap3.put("reason", pint2);
									hashMap3.put("compcode", pint);
									hashMap3.put("queuemanager", queueManagerName);
									Trace.ffst(this, "connectRRS()", "XN008009", hashMap3, ClassLiteral<JMSException>.Value);
								}
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "connectRRS()");
								}
							}
							/// <summary>
							/// Asks the queue manager for the status of earlier async puts on this
							/// handle. Async delivery is suspended around MQSTAT and resumed only
							/// if this call suspended it. A failed call throws like the other
							/// handle calls; a successful call whose status reports a reason, put
							/// failures or put warnings throws JMSWMQ0028 linked to a WMQException
							/// describing the status.
							/// </summary>
							private void callMQSTAT(Pint reason, Pint compCode)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "callMQSTAT(Pint,Pint)", new object[]{
										reason,
										compCode
									});
								}
								com.ibm.mq.jmqi.MQSTS mqsts = environment.newMQSTS();
								// Suspension comes before MQSTAT, so the call does not run while
								// async delivery is active on the same handle.
								int num = (suspendAsyncService() ? 1 : 0);
								mq.MQSTAT(hconn, 0, mqsts, compCode, reason);
								if (num != 0)
								{
									resumeAsyncService();
								}
								// Resume happens before error handling, so async delivery is
								// restored even when the call failed.
								if (0 != reason.x)
								{
									if (Reason.isImpossibleReason(reason.x, compCode.x))
									{
										global::java.util.HashMap hashMap = new global::java.util.HashMap();
										hashMap.put("reason", reason);
										hashMap.put("compcode", compCode);
										hashMap.put("queuemanager", queueManagerName);
										hashMap.put("hconn", hconn);
										Trace.ffst(this, "callMQSTAT()", "XN008006", hashMap, ClassLiteral<JMSException>.Value);
									}
									if (Reason.isConnectionBroken(reason.x))
									{
										JMSException exception = Reason.createException("JMSWMQ1107", null, reason.x, compCode.x, environment);
										connection.driveExceptionListener(exception, true);
									}
									JMSException ex = Reason.createException("MQSTAT", reason.x, compCode.x, environment);
									if (Trace.isOn)
									{
										Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQSession", "callMQSTAT(Pint,Pint)", ex, 1);
									}
									throw ex;
								}
								// Here the call itself succeeded, but the returned status
								// describes problems with earlier puts; a status with reason none
								// and zero failure and warning counts passes.
								if (mqsts.getReason() != com.ibm.mq.constants.CMQC.MQRC_NONE || mqsts.getPutFailureCount() != 0 || mqsts.getPutWarningCount() != 0)
								{
									StringBuffer stringBuffer = new StringBuffer("JMSWMQ0002");
									stringBuffer.append(": ");
									string text = NLSServices.getMessage("JMSWMQ0002", new object[]{
										Integer.toString(mqsts.getCompCode()),
										Integer.toString(mqsts.getReason()),
										mqsts.getObjectName(),
										mqsts.getResolvedObjectName(),
										Integer.toString(mqsts.getObjectType()),
										mqsts.getObjectQMgrName(),
										mqsts.getResolvedQMgrName(),
										Integer.toString(mqsts.getPutFailureCount()),
										Integer.toString(mqsts.getPutSuccessCount()),
										Integer.toString(mqsts.getPutWarningCount())
									});
									stringBuffer.append(text);
									text = stringBuffer.ToString();
									// The detailed status text, including object names and the put
									// success, failure and warning counts, goes into the linked
									// exception, and the thrown JMSException carries the
									// JMSWMQ0028 message.
									MQException ex2 = new MQException(text, "JMSWMQ0002", mqsts.getReason(), mqsts.getCompCode());
									JMSException ex3 = (JMSException)NLSServices.createException("JMSWMQ0028", null);
									ex3.setLinkedException(ex2);
									if (Trace.isOn)
									{
										Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQSession", "callMQSTAT(Pint,Pint)", ex3, 2);
									}
									throw ex3;
								}
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "callMQSTAT(Pint,Pint)");
								}
							}
							/// <summary>
							/// Runs callMQSTAT but never lets its JMSException escape. When
							/// sendable is true the exception goes to the connection's exception
							/// listener, marked broken according to the reason left in the holder.
							/// If the listener itself throws, both exceptions and the operation are
							/// recorded in failure data instead. When sendable is false the error
							/// is only traced.
							/// </summary>
							private void callMQSTATQuietly(Pint reason, Pint compCode, WMQConsumerOwner.Operation operation, bool sendable)
							{
								int num = (sendable ? 1 : 0);
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "callMQSTATQuietly(Pint,Pint,Operation,boolean)", new object[]{
										reason,
										compCode,
										operation,
										Boolean.valueOf(num != 0)
									});
								}
								try
								{
									callMQSTAT(reason, compCode);
								}
								catch (JMSException exception)
								{
									if (Trace.isOn)
									{
										Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQSession", "callMQSTATQuietly(Pint,Pint,Operation,boolean)", exception, 1);
									}
									if (num != 0)
									{
										try
										{
											// reason still holds the MQSTAT reason code here, so
											// connection-broken status is judged from the status
											// call itself.
											connection.driveExceptionListener(exception, Reason.isConnectionBroken(reason.x));
										}
										catch (JMSException exception2)
										{
											if (Trace.isOn)
											{
												Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQSession", "callMQSTATQuietly(Pint,Pint,Operation,boolean)", exception2, 2);
											}
											global::java.util.HashMap hashMap = new global::java.util.HashMap();
											// The operation may be null when called from close or
											// syncpoint, so a placeholder string is stored
											// instead.
											hashMap.put("Operation", null != operation ? operation.ToString() : "<null>");
											hashMap.put("JMSException1", exception);
											hashMap.put("JMSException2", exception2);
											Trace.ffst(this, "operationPerformed", "XN008007", hashMap, null);
										}
									}
								}
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "callMQSTATQuietly(Pint,Pint,Operation,boolean)");
								}
							}
							/// <summary>
							/// Releases this session's handle. A non-zero reason yields a
							/// failure-data capture for unexpected pairs, a listener call if the
							/// connection is broken, and then a thrown JMSWMQ0019 exception with
							/// the same inserts used by connect.
							/// </summary>
							private void disconnect()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "disconnect()");
								}
								Pint compCode = environment.newPint();
								Pint reason = environment.newPint();
								com.ibm.mq.jmqi.handles.Phconn phconn = new com.ibm.mq.jmqi.handles.Phconn(environment);
								phconn.setHconn(hconn);
								mq.MQDISC(phconn, compCode, reason);
								if (0 != reason.x)
								{
									if (Reason.isImpossibleReason(reason.x, compCode.x))
									{
										global::java.util.HashMap hashMap = new global::java.util.HashMap();
										hashMap.put("reason", reason);
										hashMap.put("compcode", compCode);
										hashMap.put("queuemanager", queueManagerName);
										hashMap.put("hconn", hconn);
										Trace.ffst(this, "close()", "XN008003", hashMap, ClassLiteral<JMSException>.Value);
									}
									if (Reason.isConnectionBroken(reason.x))
									{
										JMSException exception = Reason.createException("JMSWMQ1107", null, reason.x, compCode.x, environment);
										connection.driveExceptionListener(exception, true);
									}
									global::java.util.HashMap hashMap2 = new global::java.util.HashMap();
									hashMap2.put("XMSC_INSERT_QUEUE_MANAGER", queueManagerName);
									hashMap2.put("XMSC_WMQ_CONNECTION_MODE", getStringProperty("XMSC_WMQ_CONNECTION_MODE"));
									hashMap2.put("XMSC_WMQ_HOST_NAME", getStringProperty("XMSC_WMQ_CONNECTION_NAME_LIST_INT"));
									JMSException exception2 = Reason.createException("JMSWMQ0019", hashMap2, reason.x, compCode.x, environment);
									if (Trace.isOn)
									{
										Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQSession", "disconnect()", exception2);
									}
									throw exception2;
								}
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "disconnect()");
								}
							}
							/// <summary>
							/// Commits or backs out when syncpoint work was recorded or ackMode is
							/// 0 (transacted). Any error from that call is held back until the
							/// optional MQSTAT step has run, so both results can be reported. Async
							/// delivery is suspended around the call, as in callMQSTAT.
							/// </summary>
							private void syncpoint(bool commit)
							{
								int num = (commit ? 1 : 0);
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "syncpoint(boolean)", new object[]{
										Boolean.valueOf(num != 0)
									});
								}
								Pint pint = environment.newPint();
								Pint pint2 = environment.newPint();
								JMSException ex = null;
								if (inSyncpoint || 0 == ackMode)
								{
									// The flag is cleared before MQCMIT/MQBACK, so it stays
									// cleared even if the call fails; later work must set it again
									// through operationPerformed.
									inSyncpoint = false;
									int num2 = (suspendAsyncService() ? 1 : 0);
									if (num != 0)
									{
										mq.MQCMIT(hconn, pint, pint2);
										// Commit completion code 1 with reason 2408 is accepted as
										// success and both codes are reset, so it neither raises
										// an error nor blocks the MQSTAT step.
										if (pint.x == 1 && pint2.x == 2408)
										{
											pint.x = 0;
											pint2.x = 0;
										}
									}
									else
									{
										mq.MQBACK(hconn, pint, pint2);
									}
									if (num2 != 0)
									{
										resumeAsyncService();
									}
									// Error objects are built but not thrown yet; the exception is
									// stored in ex and thrown at the end of the method.
									if (0 != pint2.x)
									{
										string text = ((num == 0) ? "MQBACK" : "MQCMIT");
										if (Reason.isImpossibleReason(pint2.x, pint.x))
										{
											global::java.util.HashMap hashMap = new global::java.util.HashMap();
											hashMap.put("reason", pint2);
											hashMap.put("compcode", pint);
											hashMap.put("queuemanager", queueManagerName);
											hashMap.put("method", text);
											hashMap.put("hconn", hconn);
											Trace.ffst(this, "syncpoint()", "XN008005", hashMap, ClassLiteral<JMSException>.Value);
										}
										if (Reason.isConnectionBroken(pint2.x))
										{
											JMSException exception = Reason.createException("JMSWMQ1107", null, pint2.x, pint.x, environment);
											connection.driveExceptionListener(exception, true);
										}
										ex = Reason.createException(text, pint2.x, pint.x, environment);
									}
								}
								// Only for transacted sessions that recorded a syncpointed async
								// put. If commit/back succeeded, MQSTAT errors go nowhere (quiet,
								// not sendable). If it failed, MQSTAT may throw, and that
								// exception is linked to the commit exception when committing and
								// dropped when backing out.
								if (0 == ackMode && didRecovAsyncPut)
								{
									try
									{
										if (null == ex)
										{
											callMQSTATQuietly(pint2, pint, null, sendable: false);
										}
										else
										{
											callMQSTAT(pint2, pint);
										}
									}
									catch (JMSException ex2)
									{
										if (Trace.isOn)
										{
											Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQSession", "syncpoint(boolean)", ex2);
										}
										if (null != ex && num != 0)
										{
											ex.setLinkedException(ex2);
										}
									}
									finally
									{
										if (Trace.isOn)
										{
											Trace.finallyBlock(this, "com.ibm.msg.client.wmq.internal.WMQSession", "syncpoint(boolean)");
										}
										// pint2 now holds the MQSTAT reason, so the flag is
										// cleared whenever the status call itself returned reason
										// 0, even if the status reported put failures; a failed
										// status call leaves the flag set, so the next syncpoint
										// asks again.
										if (0 == pint2.x)
										{
											didRecovAsyncPut = false;
										}
									}
								}
								// The deferred MQCMIT/MQBACK exception, possibly carrying a linked
								// MQSTAT exception, is thrown only now.
								if (null != ex)
								{
									if (Trace.isOn)
									{
										Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQSession", "syncpoint(boolean)", ex);
									}
									throw ex;
								}
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "syncpoint(boolean)");
								}
							}
							/// <summary>
							/// Fills in the other name parts from this session's properties: client
							/// id, resolved queue manager and broker publish queue. Changing any of
							/// those between creating and deleting a durable subscription changes
							/// the computed name.
							/// </summary>
							private string createFullSubscriptionName(string subExpression)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createFullSubscriptionName(String)", new object[]{
										subExpression
									});
								}
								string stringProperty = getStringProperty("XMSC_CLIENT_ID");
								string stringProperty2 = getStringProperty("XMSC_WMQ_RESOLVED_QUEUE_MANAGER");
								string stringProperty3 = getStringProperty("XMSC_WMQ_BROKER_PUBQ");
								string text = createFullSubscriptionName(stringProperty, subExpression, stringProperty2, stringProperty3);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "createFullSubscriptionName(String)", text);
								}
								return text;
							}
							/// <summary>
							/// Order matters: the lock and flags are set before anything can use
							/// them, the session is registered for failure data, the handle cache
							/// is created, the connection is opened, and only then the helper is
							/// built, because it needs queueManagerName, which connect sets.
							/// </summary>
							internal WMQSession(WMQConnection connection, int ackMode, com.ibm.msg.client.jms.JmsPropertyContext propertyContext) : base(propertyContext)
							{
								didRecovAsyncPut = false;
								inSyncpoint = false;
								asfConsumerInUseLock = new java.lang.Object();
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "<init>(WMQConnection,int,JmsPropertyContext)", new object[]{
										connection,
										Integer.valueOf(ackMode),
										propertyContext
									});
								}
								this.connection = connection;
								this.ackMode = ackMode;
								WMQFFSTInfo.addSession(this);
								hobjCache = new WMQHobjCache();
								// Bit 0x100 of this property picks the RRS connect path; the same
								// bit gates the RRS checks in getTransacted and
								// isInGlobalTransaction.
								int shortProperty = getShortProperty("XMSC_ADMIN_OBJECT_TYPE");
								if ((shortProperty & 0x100) == 0)
								{
									connect();
								}
								else
								{
									connectRRS();
								}
								this.helper = new WMQConsumerOwnerShadow(this, queueManagerName);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "<init>(WMQConnection,int,JmsPropertyContext)");
								}
							}
							/// <summary>
							/// Serialization-framework constructor that only initialises the base;
							/// readObject below rejects Java-side deserialization.
							/// </summary>
							[IKVM.Attributes.HideFromJava]
							protected WMQSession(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
							{
							}
							/// <summary>
							/// Equality and hashing are left to the base property-context
							/// implementation.
							/// </summary>
							public override bool equals(object obj)
							{
								return base.equals(obj);
							}
							/// <summary>
							/// Entry point used by other components. In a transacted session or ack
							/// mode 2, it only commits, and only when both commit and
							/// forceTransactedCommit are set and no global transaction is active;
							/// it never rolls back in those modes. In any other mode it commits or
							/// rolls back as asked.
							/// </summary>
							public virtual void syncpoint(bool commit, bool forceTransactedCommit, com.ibm.msg.client.wmq.common.@internal.WMQDestination destination)
							{
								int num = (commit ? 1 : 0);
								int num2 = (forceTransactedCommit ? 1 : 0);
								if (getTransacted() || getAckMode() == 2)
								{
									if (num != 0 && num2 != 0 && !isInGlobalTransaction())
									{
										this.commit();
									}
								}
								else if (num != 0)
								{
									this.commit();
								}
								else
								{
									rollback();
								}
							}
							/// <summary>
							/// Value comes straight from the helper on every call.
							/// </summary>
							public virtual int getCloseCounter()
							{
								int counter = helper.getCloseCounter();
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getCloseCounter()", "getter", Integer.valueOf(counter));
								}
								return counter;
							}
							/// <summary>
							/// The lock object is owned by the helper; callers use it to serialise
							/// work on this session's handle.
							/// </summary>
							public virtual object getHconnLock()
							{
								object obj = helper.getHconnLock();
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getHconnLock()", "getter", obj);
								}
								return obj;
							}
							public virtual int getAckMode()
							{
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getAckMode()", "getter", Integer.valueOf(ackMode));
								}
								return ackMode;
							}
							public virtual WMQCommonConnection getConnection()
							{
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getConnection()", "getter", connection);
								}
								return connection;
							}
							public virtual JmqiEnvironment getJmqiEnvironment()
							{
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getJmqiEnvironment()", "getter", environment);
								}
								return environment;
							}
							public virtual global::com.ibm.mq.jmqi.handles.Hconn getHconn()
							{
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getHconn()", "getter", hconn);
								}
								return hconn;
							}
							public virtual JmqiMQ getJmqiMQ()
							{
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getJmqiMQ()", "getter", mq);
								}
								return mq;
							}
							/// <summary>
							/// True when bit 0x40 of the admin object type is set, or when bit
							/// 0x100 is set and an RRS transaction is in progress on this thread.
							/// If the property cannot be read, both flags stay 0 and the answer is
							/// false.
							/// </summary>
							public virtual bool isInGlobalTransaction()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "isInGlobalTransaction()");
								}
								int num = 0;
								int num2 = 0;
								try
								{
									int shortProperty = getShortProperty("XMSC_ADMIN_OBJECT_TYPE");
									num = (((shortProperty & 0x40) == 0) ? 0 : 1);
									num2 = (((shortProperty & 0x100) == 0) ? 0 : 1);
								}
								catch (JMSException exception)
								{
									if (Trace.isOn)
									{
										Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQSession", "isInGlobalTransaction()", exception);
									}
								}
								int num3 = (((num2 != 0 && Utils.isRRSTransactionInProgress()) || num != 0) ? 1 : 0);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "isInGlobalTransaction()", Boolean.valueOf(num3 != 0));
								}
								return num3 != 0;
							}
							/// <summary>
							/// Dumps the session's state as a table for diagnostics; the parent
							/// connection is shown only as class name and hex hash rather than
							/// through its own toString.
							/// </summary>
							public override string toString()
							{
								TableBuilder tableBuilder = new TableBuilder();
								tableBuilder.append("Instance", base.toString());
								if (null == connection)
								{
									tableBuilder.append("Parent Connection", "<null>");
								}
								else
								{
									tableBuilder.append("Parent Connection", new StringBuilder().append(java.lang.Object.instancehelper_getClass(connection).getName()).append('@').append(Integer.toHexString(java.lang.Object.instancehelper_hashCode(connection))).ToString());
								}
								tableBuilder.append("ackMode", Integer.valueOf(ackMode));
								tableBuilder.append("asfConsumer", asfConsumer);
								tableBuilder.append("asfDestination", asfDestination);
								tableBuilder.append("asfSubName", asfSubName);
								tableBuilder.append("asyncPutCounter", asyncPutCounter);
								tableBuilder.append("didRecovAsyncPut", Boolean.valueOf(didRecovAsyncPut));
								tableBuilder.append("helper", helper);
								tableBuilder.append("inSyncpoint", Boolean.valueOf(inSyncpoint));
								tableBuilder.append("queueManagerName", queueManagerName);
								return tableBuilder.toString();
							}
							/// <summary>
							/// True for ackMode 0, or when the RRS bit is set and an RRS
							/// transaction is in progress. A property read failure only drops the
							/// RRS part, so ackMode 0 still gives true.
							/// </summary>
							public virtual bool getTransacted()
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getTransacted()");
								}
								int num = ((0 == ackMode) ? 1 : 0);
								int num2 = 0;
								try
								{
									int shortProperty = getShortProperty("XMSC_ADMIN_OBJECT_TYPE");
									num2 = (((shortProperty & 0x100) == 0) ? 0 : 1);
								}
								catch (JMSException exception)
								{
									if (Trace.isOn)
									{
										Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getTransacted()", exception);
									}
								}
								int num3 = ((num != 0 || (num2 != 0 && Utils.isRRSTransactionInProgress())) ? 1 : 0);
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "getTransacted()", Boolean.valueOf(num3 != 0));
								}
								return num3 != 0;
							}
							/// <summary>
							/// For non-transacted sessions with puts counted since the last check,
							/// a final MQSTAT reports async put failures to the exception listener
							/// before the handle is disconnected. The session is removed from the
							/// failure-data registry in the finally block, even when disconnect
							/// throws.
							/// </summary>
							public virtual void close(bool closingFromConnection)
							{
								int num = (closingFromConnection ? 1 : 0);
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "close(boolean)", new object[]{
										Boolean.valueOf(num != 0)
									});
								}
								try
								{
									Pint pint = environment.newPint();
									Pint pint2 = environment.newPint();
									// With the send-check count set to 0 the counter never moves,
									// so no final MQSTAT is made.
									if (ackMode != 0 && asyncPutCounter.getCounter() > 0)
									{
										callMQSTATQuietly(pint2, pint, null, sendable: true);
									}
									disconnect();
								}
								finally
								{
									if (Trace.isOn)
									{
										Trace.finallyBlock(this, "com.ibm.msg.client.wmq.internal.WMQSession", "close(boolean)");
									}
									WMQFFSTInfo.removeSession(this);
								}
								if (Trace.isOn)
								{
									Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQSession", "close(boolean)");
								}
							}
							/// <summary>
							/// Exposes the flag that operationPerformed sets and syncpoint clears.
							/// </summary>
							protected internal virtual bool isInSyncPoint()
							{
								if (Trace.isOn)
								{
									Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQSession", "isInSyncPoint()", "getter", Boolean.valueOf(inSyncpoint));
								}
								return inSyncpoint;
							}
							public override int hashCode()
							{
								return base.hashCode();
							}
							/// <summary>
							/// Any Java deserialization attempt fails with
							/// NotSerializableException, regardless of the Serializable markers on
							/// the type.
							/// </summary>
							private void readObject(ObjectInputStream objectInputStream)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "readObject(ObjectInputStream)", new object[]{
										objectInputStream
									});
								}
								NotSerializableException exception = new NotSerializableException();
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQSession", "readObject(ObjectInputStream)", exception);
								}
								throw exception;
							}
							/// <summary>
							/// Serialization fails in the same way, so a session cannot be written
							/// out even though it declares itself serializable.
							/// </summary>
							private void writeObject(ObjectOutputStream objectOutputStream)
							{
								if (Trace.isOn)
								{
									Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "writeObject(ObjectOutputStream)", new object[]{
										objectOutputStream
									});
								}
								NotSerializableException exception = new NotSerializableException();
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQSession", "writeObject(ObjectOutputStream)", exception);
								}
								throw exception;
							}
							internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
							internal const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQSession.java";
							private const long serialVersionUID = 1489582154L;
							/// <summary>
							/// 0 means transacted, as getTransacted and syncpoint show; other
							/// values are passed in from the connection when the session is
							/// created.
							/// </summary>
							private int ackMode;
							[System.NonSerialized]
							private WMQSyncConsumerShadow asfConsumer;
							/// <summary>
							/// The destination the cached ASF consumer was built for; a reference
							/// naming a different destination forces a rebuild.
							/// </summary>
							private com.ibm.msg.client.wmq.common.@internal.WMQDestination asfDestination;
							/// <summary>
							/// Only ever set to null in this class; it is shown in toString.
							/// </summary>
							private string asfSubName;
							[System.NonSerialized]
							private AsyncPutCounter asyncPutCounter;
							private WMQConnection connection;
							/// <summary>
							/// Set when an async put is made under syncpoint; cleared by syncpoint
							/// once a status call succeeds.
							/// </summary>
							private bool didRecovAsyncPut;
							[System.NonSerialized]
							private JmqiEnvironment environment;
							/// <summary>
							/// Component id used to look up thread-local storage; copied from the
							/// connection.
							/// </summary>
							private int jmqiCompId;
							[System.NonSerialized]
							private global::com.ibm.mq.jmqi.handles.Hconn hconn;
							[System.NonSerialized]
							private WMQConsumerOwnerShadow helper;
							private com.ibm.msg.client.wmq.common.@internal.WMQHobjCache hobjCache;
							/// <summary>
							/// Set by operationPerformed for syncpointed work and cleared at the
							/// start of each MQCMIT/MQBACK in syncpoint.
							/// </summary>
							private bool inSyncpoint;
							[System.NonSerialized]
							private JmqiMQ mq;
							private string queueManagerName;
							/// <summary>
							/// Guards asfConsumer and asfDestination across loadMessageReference
							/// and stop.
							/// </summary>
							private object asfConsumerInUseLock;
							/// <summary>
							/// Counts puts made outside syncpoint and signals when
							/// XMSC_WMQ_SEND_CHECK_COUNT of them have been made, so that MQSTAT
							/// runs periodically; a limit of 0 turns counting off.
							/// </summary>
							internal sealed class AsyncPutCounter : java.lang.Object
							{
								private int counter;
								private readonly int limit;
								private readonly bool off;
								internal AsyncPutCounter(com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
								{
									counter = 0;
									if (Trace.isOn)
									{
										Trace.entry(this, "com.ibm.msg.client.wmq.internal.AsyncPutCounter", "<init>(JmsPropertyContext)", new object[]{
											propertyContext
										});
									}
									// Read once at construction from the owning session's
									// properties; later changes to that property have no effect on
									// an existing counter.
									limit = propertyContext.getIntProperty("XMSC_WMQ_SEND_CHECK_COUNT");
									off = 0 == limit;
									if (Trace.isOn)
									{
										Trace.exit(this, "com.ibm.msg.client.wmq.internal.AsyncPutCounter", "<init>(JmsPropertyContext)");
									}
								}
								/// <summary>
								/// Synchronized with incrementAndCheckLimit, so close sees a
								/// consistent count.
								/// </summary>
								[MethodImpl(MethodImplOptions.Synchronized)]
								internal int getCounter()
								{
									if (Trace.isOn)
									{
										Trace.data(this, "com.ibm.msg.client.wmq.internal.AsyncPutCounter", "getCounter()", "getter", Integer.valueOf(counter));
									}
									return counter;
								}
								/// <summary>
								/// Adds one put and returns true exactly when the count reaches the
								/// limit, resetting it to 0 at that point. With limit 1, every call
								/// returns true; with limit 0 (off), the count never changes and
								/// every call returns false.
								/// </summary>
								[MethodImpl(MethodImplOptions.Synchronized)]
								internal bool incrementAndCheckLimit()
								{
									if (Trace.isOn)
									{
										Trace.entry(this, "com.ibm.msg.client.wmq.internal.AsyncPutCounter", "incrementAndCheckLimit()");
									}
									if (off)
									{
										if (Trace.isOn)
										{
											Trace.exit(this, "com.ibm.msg.client.wmq.internal.AsyncPutCounter", "incrementAndCheckLimit()", Boolean.valueOf(false), 1);
										}
										return false;
									}
									counter++;
									if (counter == limit)
									{
										counter = 0;
									}
									int num = ((0 == counter) ? 1 : 0);
									if (Trace.isOn)
									{
										Trace.exit(this, "com.ibm.msg.client.wmq.internal.AsyncPutCounter", "incrementAndCheckLimit()", Boolean.valueOf(num != 0), 2);
									}
									return num != 0;
								}
							}
						}
					}
				}
			}
		}
	}
}
