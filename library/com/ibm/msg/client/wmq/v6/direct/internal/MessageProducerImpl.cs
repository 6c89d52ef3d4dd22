/*
 * Publishes messages to topics for a session and holds the producer's default delivery mode,
 * priority, time to live, and timestamp and ID switches. Each send overload first checks that the
 * producer is open, settles on a destination that is a topic without wildcard levels, and
 * validates the per-call header values. A MessageImpl is then used as is, any other message is
 * rebuilt as one, and publishInternal does the rest. publishInternal merges the topic's
 * properties, the call's values and the producer's stored settings into the headers, fills in
 * encoding, character set and timestamp, and hands the message to the session's connection. close
 * and closeTP clear the active flag and the session reference, after which the settings getters
 * and setters, getDestination and every send overload throw IllegalStateException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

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
					namespace v6
					{
						namespace direct
						{
							namespace @internal
							{
								
								/// <summary>
								/// Publisher for one optional default topic. It keeps producer
								/// settings of delivery mode, priority and time to live, and merges
								/// them with per-call and per-topic values before handing each
								/// message to the session's connection.
								/// </summary>
								[Implements(new string[]{"com.ibm.msg.client.provider.ProviderMessageProducer", "com.ibm.disthub2.spi.ClientLogConstants", "com.ibm.disthub2.spi.ClientExceptionConstants"})]
								[Serializable]
								public class MessageProducerImpl : DHPropertyContext, com.ibm.msg.client.provider.ProviderMessageProducer, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants
								{
									// Fixed so that serialized instances stay readable.
									private const long serialVersionUID = 8486182670759436851L;
									
									internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication " + "or disclosure restricted by GSA ADP Schedule Contract with " + "IBM Corp.";
									
									// Written to trace once, by the static constructor, and only
									// when tracing is on at the time the type is first used. No
									// instance method reads it.
									private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/MessageProducerImpl.java";
									// -1 passed as a per-call argument means the producer's own
									// setting applies.
									private const int JMS101_DEFAULT_VAL = - 1;
									
									// One debug object is shared by all instances and created in
									// the static constructor. Every debug call in this class is
									// wrapped in a debugIt test, so the boxed values passed to
									// debug are built only when debugIt returns true.
									[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
									private static com.ibm.disthub2.impl.client.DebugObject debug;
									// Delivery mode 1 is the only one that validate accepts for
									// the "deliveryMode" property.
									private const int defaultDeliveryMode = 1;
									// True from construction until close. isClosed and isActive
									// both read this single flag, and nothing in this class sets
									// it back to true after close, so a closed producer cannot be
									// reopened.
									private bool active;
									// Starts false, is changed by setDisableMessageID and returned
									// by getDisableMessageID. Both accessors throw once the
									// producer is closed.
									private bool disableMessageID;
									// Starts false. publishInternal reads it through
									// getDisableMessageTimestamp on every publish, and it decides
									// between stamping the current time and resetting the
									// timestamp.
									private bool disableMessageTimestamp;
									// Producer default for delivery mode. publishInternal uses it
									// only when the topic's deliveryMode property is -2 and the
									// call passed -1. In this class it is assigned only by the
									// constructor and by setDeliveryMode, which validates first.
									protected internal int deliveryMode;
									// Producer default priority, 4 after construction. It reaches
									// a message only when the topic's priority property is -2 and
									// the call passed -1, through getPriority in publishInternal.
									protected internal int priority;
									// Producer default time to live. setTimeToLive accepts only 0,
									// so within this class the field can hold nothing else.
									// publishInternal copies it into the expiration when the topic
									// says -2 and the call says -1.
									protected internal long timeToLive;
									// Set by the constructor and set to null by close.
									// publishInternal reaches the connection through it,
									// createGryphonDomesticMessage uses it to create empty
									// body-typed messages, and closeTP uses it to notify the
									// session before closing.
									private SessionImpl parentSession;
									// Default destination, or null when the producer was built
									// without one. The constructor stores it only after the
									// isTopic and wildcard checks pass, and closeTP sets it back
									// to null.
									protected internal com.ibm.msg.client.wmq.common.@internal.WMQDestination topic;
									
									// Set once in the static constructor. While it is false, the
									// two-argument send throws AssertionError when any of the four
									// header values it reads is null.
									[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
									internal static bool assertionsDisabled;
									
									// A topic is treated as a wildcard when its name holds either
									// '#' or '+' as a whole level. If the name property cannot be
									// read, the topic counts as having no wildcard.
									[MethodImpl(MethodImplOptions.NoInlining)]
									public virtual bool containsWildcard(com.ibm.msg.client.wmq.common.@internal.WMQDestination topic)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "containsWildcard(WMQDestination)", new object[]{topic});
										System.String tName;
										try
										{
											// Only the destination name is searched, so other
											// topic properties play no part in the wildcard
											// decision. Only a JMSException from this read is
											// caught and turned into false. Any other exception
											// leaves the method unchanged.
											tName = topic.getStringProperty("XMSC_DESTINATION_NAME");
										}
										catch (javax.jms.JMSException e)
										{
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "containsWildcard(WMQDestination)", e);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "containsWildcard(WMQDestination)", java.lang.Boolean.valueOf(false), 1);
											return false;
										}
										// A wildcard is found when either search returns an index
										// of 0 or more. Both must return -1 for a plain name.
										bool retVal = !(findFirstMatchManyWildcard(tName) < 0 && findFirstMatchOneWildcard(tName) < 0);
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "containsWildcard(WMQDestination)", java.lang.Boolean.valueOf(retVal), 2);
										
										return retVal;
									}
									
									// Every public operation except close and closeTP throws
									// IllegalStateException once this is true. Those two return
									// quietly instead.
									[MethodImpl(MethodImplOptions.NoInlining)]
									protected internal virtual bool isClosed()
									{
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "isClosed");
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "isClosed", java.lang.Boolean.valueOf(!active));
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "isClosed()", "getter", java.lang.Boolean.valueOf(!active));
										
										// Closed and active are exact opposites, so isActive
										// always returns the negation of this result. No other
										// state, such as the session reference, is consulted.
										return !active;
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  setTimeToLive(long timeToLive)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setTimeToLive(long)", new object[]{java.lang.Long.valueOf(timeToLive)});
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "setTimeToLive", java.lang.Long.valueOf(timeToLive));
										// The closed check runs before the value is examined, so a
										// closed producer reports IllegalStateException even when
										// the value would also be invalid.
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setTimeToLive(long)", illegalStateException, 1);
											throw illegalStateException;
										}
										System.String exMsg;
										System.String key;
										// The producer's own time to live can only be 0. A
										// negative value is reported as an invalid parameter, and
										// a positive one as unsupported.
										if (timeToLive < 0)
										{
											
											key = "MQJMS1006";
											exMsg = ConfigEnvironment.getErrorMessage(key);
											com.ibm.mq.jms.JMSInvalidParameterException illegalParamEx = new com.ibm.mq.jms.JMSInvalidParameterException(exMsg);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setTimeToLive(long)", illegalParamEx, 2);
											throw illegalParamEx;
										}
										else if (timeToLive > 0)
										{
											// A positive value gets a plain JMSException carrying
											// its key, while a negative one gets
											// JMSInvalidParameterException. Callers can therefore
											// tell "out of range" from "not supported" by the
											// exception type.
											key = "MQJMS6402";
											exMsg = ConfigEnvironment.getErrorMessage(key);
											javax.jms.JMSException jmse = new javax.jms.JMSException(exMsg, key);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setTimeToLive(long)", jmse, 3);
											throw jmse;
										}
										// Reached only with timeToLive equal to 0.
										this.timeToLive = timeToLive;
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "setTimeToLive");
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setTimeToLive(long)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  send(com.ibm.msg.client.provider.ProviderMessage message, int deliveryMode, int priority, long timeToLive)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderMessage,int,int,long)", new object[]{message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
										// Checks run in a fixed order: closed state, missing
										// default topic, delivery mode, priority, then time to
										// live. The first failure decides which exception the
										// caller sees, and no message is converted or changed
										// until all of them pass.
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderMessage,int,int,long)", illegalStateException, 1);
											throw illegalStateException;
										}
										
										System.String exMsg;
										System.String key;
										// A producer created without a topic cannot use the sends
										// that take no destination. It must be given a destination
										// on each send.
										if (this.topic == null)
										{
											key = "MQJMS4124";
											exMsg = ConfigEnvironment.getErrorMessage(key, "Topic");
											com.ibm.mq.jms.JMSNotSupportedException jmse = new com.ibm.mq.jms.JMSNotSupportedException(exMsg);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderMessage,int,int,long)", jmse, 2);
											throw jmse;
										}
										
										// Both validators run before the message is converted or
										// touched, so a call rejected here leaves the caller's
										// message exactly as it was.
										MessageImpl.validateDeliveryMode(deliveryMode);
										MessageImpl.validatePriority(priority);
										
										// Positive time to live is refused, and -1 passes as the
										// marker for the producer's own setting.
										if (timeToLive > 0)
										{
											key = "MQJMS6402";
											exMsg = ConfigEnvironment.getErrorMessage(key);
											javax.jms.JMSException jmse = new javax.jms.JMSException(exMsg, key);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderMessage,int,int,long)", jmse, 3);
											throw jmse;
										}
										
										// Example: -1 passes both time-to-live checks and later
										// stands for the producer's stored value. -5 fails here
										// with MQJMS1006. 0 passes and becomes expiration 0 when
										// the topic defers to the call. 10 has already failed
										// above with MQJMS6402.
										if (timeToLive != JMS101_DEFAULT_VAL && timeToLive < 0)
										{
											// Unlike the positive case, this exception comes from
											// ConfigEnvironment.newException with the field name
											// and the rejected value as inserts, so the message
											// text names what was wrong.
											javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1006", "Time to Live", java.lang.String.valueOf(timeToLive));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderMessage,int,int,long)", jmse, 4);
											throw jmse;
										}
										
										MessageImpl gryphonDomesticMessage;
										// A MessageImpl is published as is, not copied. The
										// expiration, priority, delivery mode, encoding, character
										// set and timestamp written in publishInternal therefore
										// land on the caller's own object.
										if (message is MessageImpl)
											gryphonDomesticMessage = (MessageImpl) message;
										else
											gryphonDomesticMessage = createGryphonDomesticMessage(message);
										
										// The stored default topic goes to publishInternal
										// directly. The wildcard and isTopic checks are not
										// repeated here, because the constructor ran them before
										// storing it.
										publishInternal(topic, gryphonDomesticMessage, deliveryMode, priority, timeToLive);
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderMessage,int,int,long)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									private MessageImpl  createGryphonDomesticMessage(com.ibm.msg.client.provider.ProviderMessage message)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "createGryphonDomesticMessage(ProviderMessage)", new object[]{message});
										
										MessageImpl gryphonMessage;
										// Both send overloads already pass a MessageImpl through
										// without calling this method. This branch keeps the
										// method correct for any other caller by returning the
										// same object, not a copy.
										if (message is MessageImpl)
										{
											gryphonMessage = (MessageImpl) message;
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "createGryphonDomesticMessage(ProviderMessage)", gryphonMessage, 1);
											return gryphonMessage;
										}
										
										gryphonMessage = null;
										// The session's factory methods create the empty target
										// messages. close sets the session reference to null, so
										// this relies on the callers' isClosed check having passed
										// first.
										SessionImpl session = getSession();
										// getInterfaces returns only the interfaces declared
										// directly on the message's own class, not inherited ones.
										// A message whose body interface is declared on a
										// superclass matches none of the cases below and becomes a
										// plain MessageImpl without a body. The first matching
										// interface wins, because every case ends with break.
										java.lang.Class[] interfaces = java.lang.Object.instancehelper_getClass(message).getInterfaces();
										for (int i = 0; i < interfaces.Length; i++)
										{
											// Interface names are compared as full strings, so
											// only these exact names select a body type. A class
											// implementing a differently named interface with the
											// same methods falls through to the bodiless case.
											System.String interfaceName = interfaces[i].getName();
											if (interfaceName.Equals("com.ibm.msg.client.provider.ProviderBytesMessage"))
											{
												gryphonMessage = (BytesMessageImpl) session.createBytesMessage();
												// Bytes are copied in 256-byte chunks while
												// readBytes fills the whole buffer. The short final
												// read is written with its length, and -1 means
												// nothing was left. Example: 600 bytes are copied as
												// 256 + 256 + 88. Exactly 512 bytes are copied as
												// 256 + 256, and the third read returns -1, so
												// nothing more is written. The source must be a
												// JMSBytesMessage, or the cast throws.
												byte[] buffer = new byte[256];
												int bytesRead;
												// Each readBytes call advances the source's read
												// position, as a JMS bytes message does. A source
												// that was partly read before conversion is
												// therefore copied only from its current position
												// onward.
												while ((bytesRead = ((com.ibm.msg.client.wmq.v6.jms.@internal.JMSBytesMessage) message).readBytes(buffer)) == buffer.Length)
													((BytesMessageImpl) gryphonMessage).writeBytes(buffer);
												if (bytesRead != - 1)
													((BytesMessageImpl) gryphonMessage).writeBytes(buffer, 0, bytesRead);
												break;
											}
											if (interfaceName.Equals("com.ibm.msg.client.provider.ProviderStreamMessage"))
											{
												// Elements are copied in read order, so the new
												// stream keeps the source's sequence, and
												// writeObject receives each value as the object that
												// readObject returned.
												gryphonMessage = (StreamMessageImpl) session.createStreamMessage();
												try
												{
													// The stream body is copied element by element until
													// the source signals its end with
													// MessageEOFException. That exception is the normal
													// exit from the loop, not a failure. Any other
													// JMSException from readObject or writeObject
													// propagates out.
													while (true)
														((com.ibm.msg.client.provider.ProviderStreamMessage) gryphonMessage).writeObject(((com.ibm.msg.client.provider.ProviderStreamMessage) message).readObject());
												}
												catch (javax.jms.MessageEOFException eofException)
												{
													if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
														com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "createGryphonDomesticMessage(ProviderMessage)", eofException);
												}
												break;
											}
											if (interfaceName.Equals("com.ibm.msg.client.provider.ProviderTextMessage"))
											{
												// The text is copied as one string with a single get
												// and set. Whatever getText returns, including null,
												// is passed to setText unchanged.
												gryphonMessage = (TextMessageImpl) session.createTextMessage();
												((com.ibm.msg.client.provider.ProviderTextMessage) gryphonMessage).setText(((com.ibm.msg.client.provider.ProviderTextMessage) message).getText());
												break;
											}
											if (interfaceName.Equals("com.ibm.msg.client.provider.ProviderObjectMessage"))
											{
												// The source is read through JMSObjectMessage, not
												// through ProviderObjectMessage, so an object
												// message of any other class fails this cast even
												// though its interface matched.
												gryphonMessage = (ObjectMessageImpl) session.createObjectMessage();
												((ObjectMessageImpl) gryphonMessage).setObject(((com.ibm.msg.client.wmq.v6.jms.@internal.JMSObjectMessage) message).getObject());
												break;
											}
											if (interfaceName.Equals("com.ibm.msg.client.provider.ProviderMapMessage"))
											{
												gryphonMessage = (MapMessageImpl) session.createMapMessage();
												// Each entry is moved with getObject and setObject
												// under its own name, so the number of entries is
												// kept. An empty map gives an empty enumeration, and
												// the new map message stays empty.
												java.util.Enumeration mapNames = ((com.ibm.msg.client.provider.ProviderMapMessage) message).getMapNames();
												while (mapNames.hasMoreElements())
												{
													System.String mapName = (System.String) mapNames.nextElement();
													((com.ibm.msg.client.provider.ProviderMapMessage) gryphonMessage).setObject(mapName, ((com.ibm.msg.client.provider.ProviderMapMessage) message).getObject(mapName));
												}
												break;
											}
										}
										
										// No recognised body interface was found, so a bodiless
										// MessageImpl carries the headers and properties instead.
										if (gryphonMessage == null)
											gryphonMessage = new MessageImpl();
										// Only correlation ID, priority, expiration and type are
										// copied here. Delivery mode and timestamp are set later
										// by publishInternal.
										gryphonMessage.setJMSCorrelationID(message.getJMSCorrelationID());
										// intValue unboxes the source header, so a source whose
										// priority header is null throws here before any property
										// is copied.
										gryphonMessage.setJMSPriority(message.getJMSPriority().intValue());
										// The expiration is narrowed to int here before it is
										// stored.
										gryphonMessage.setJMSExpiration(message.getJMSExpiration().intValue());
										gryphonMessage.setJMSType(message.getJMSType());
										
										// Every property is copied by name with its object value.
										// The source must implement JmsReadablePropertyContext, or
										// the cast throws. With no properties, the loop does
										// nothing.
										java.util.Enumeration propertyNames = message.getPropertyNames();
										while (propertyNames.hasMoreElements())
										{
											System.String propertyName = (System.String) propertyNames.nextElement();
											gryphonMessage.setObjectProperty(propertyName, message.getObjectProperty(propertyName));
										}
										
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "createGryphonDomesticMessage(ProviderMessage)", gryphonMessage, 2);
										return gryphonMessage;
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									protected internal virtual void  publishInternal(com.ibm.msg.client.wmq.common.@internal.WMQDestination topic, MessageImpl message, int deliveryMode, int priority, long timeToLive)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "publishInternal(WMQDestination,MessageImpl,int,int,long)", new object[]{topic, message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
										// Repeated here so that a direct caller of this protected
										// method is held to the same rule as the send overloads
										// that reach it.
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "publishInternal(WMQDestination,MessageImpl,int,int,long)", illegalStateException, 1);
											throw illegalStateException;
										}
										
										if (message == null)
										{
											System.String key = "MQJMS4124";
											System.String exMsg = ConfigEnvironment.getErrorMessage(key, "ProviderMessage");
											javax.jms.MessageFormatException mfe = new javax.jms.MessageFormatException(exMsg, key);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "publishInternal(WMQDestination,MessageImpl,int,int,long)", mfe, 2);
											throw mfe;
										}
										
										// Bytes messages get prepareMessage before the topic and
										// headers are set. No other message type gets this step.
										if (message is BytesMessageImpl)
											((BytesMessageImpl) message).prepareMessage();
										// The topic is attached before any header is filled. Every
										// topic property read below comes from this topic
										// argument, which may be a per-call destination rather
										// than the producer's default.
										message.setTopic(topic);
										
										// Topic properties override per-call values. For
										// timeToLive, -2 means the call decides, and a call value
										// of -1 then takes the producer's setting. A positive
										// topic value is rejected with MQJMS6403. Any other topic
										// value, 0 or another negative, is stored directly as the
										// expiration.
										long topicTimeToLive = topic.getLongProperty("timeToLive");
										if (topicTimeToLive == - 2)
										{
											if (timeToLive == JMS101_DEFAULT_VAL)
												message.setJMSExpiration(getTimeToLive());
											else
												message.setJMSExpiration(timeToLive);
										}
										else if (topicTimeToLive > 0)
										{
											System.String key = "MQJMS6403";
											System.String exMsg = ConfigEnvironment.getErrorMessage(key);
											javax.jms.JMSException jmse = new javax.jms.JMSException(exMsg, key);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "publishInternal(WMQDestination,MessageImpl,int,int,long)", jmse, 3);
											throw jmse;
										}
										else
											message.setJMSExpiration(topicTimeToLive);
										
										// Priority follows the same pattern. For the topic value,
										// -2 defers to the call, and a call value of -1 defers to
										// the producer. A topic value of -1 forces priority 4. Any
										// other topic value is used as given.
										int topicPriority = topic.getIntProperty("priority");
										if (topicPriority == - 2)
										{
											if (priority == JMS101_DEFAULT_VAL)
												message.setPriority(getPriority());
											else
												message.setPriority(priority);
										}
										else if (topicPriority == - 1)
											message.setJMSPriority(4);
										else
											message.setJMSPriority(topicPriority);
										
										// For delivery mode, -2 on the topic defers to the call,
										// and a call value of -1 defers to the producer. Any other
										// topic value is validated on every publish, because it
										// never passes through setDeliveryMode.
										int topicDeliveryMode = topic.getIntProperty("deliveryMode");
										if (topicDeliveryMode == - 2)
										{
											if (deliveryMode == JMS101_DEFAULT_VAL)
												message.setJMSDeliveryMode(getDeliveryMode());
											else
												message.setJMSDeliveryMode(deliveryMode);
										}
										else
										{
											MessageImpl.validateDeliveryMode(topicDeliveryMode);
											message.setJMSDeliveryMode(topicDeliveryMode);
										}
										
										// An encoding already set on the message is kept and used
										// for the character-set lookup. Only a missing encoding is
										// taken from the topic, and then it is written both as a
										// property and into the header.
										java.lang.Integer encoding_obj = (java.lang.Integer) message.getObjectProperty("JMS_IBM_Encoding");
										int encoding;
										if (encoding_obj == null)
										{
											encoding = topic.getIntProperty("encoding");
											// Both the property and the header field receive the
											// topic's value, so later readers of either see the
											// same encoding. When the message already had one,
											// neither is rewritten and only the local variable
											// takes the value.
											message.setIntProperty("JMS_IBM_Encoding", encoding);
											message.setJMSEncoding(encoding);
										}
										else
											encoding = encoding_obj.intValue();
										
										// The character set is filled in only when the property is
										// absent. It is derived from the topic's CCSID together
										// with the encoding settled above, so the encoding step
										// must come first.
										if (message.getStringProperty("JMS_IBM_Character_Set") == null)
										{
											// The CCSID always comes from the topic, even when the
											// encoding came from the message. The pair passed to
											// the lookup can therefore mix a message value with a
											// topic value.
											int codedCharSetID = topic.getIntProperty("CCSID");
											System.String character_set = com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSMessage.getCharacterSetString(codedCharSetID, encoding);
											// As with encoding, the resulting name is stored both
											// as a property and in the header field. A message
											// that already names a character set keeps it, and the
											// lookup is skipped.
											message.setStringProperty("JMS_IBM_Character_Set", character_set);
											message.setJMSCharset(character_set);
										}
										
										// With timestamps disabled, the timestamp is actively
										// reset rather than left alone. A reused message therefore
										// does not keep a stale time.
										if (!getDisableMessageTimestamp())
											message.setJMSTimestamp(java.lang.System.currentTimeMillis());
										else
											message.resetJMSTimestamp();
										try
										{
											// messageId is cleared only after the connection
											// accepted the message. If an IOException is thrown,
											// it is left as set and the failure is rethrown
											// wrapped as a JMSWrappedException.
											getSession().getConnection().send(message);
											message.messageId = null;
										}
										catch (java.io.IOException ioe)
										{
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "publishInternal(WMQDestination,MessageImpl,int,int,long)", ioe);
											// Only IOException is translated here. A JMSException
											// or a runtime exception thrown by the connection
											// propagates unchanged, and the message's headers stay
											// as this method set them.
											JMSWrappedException jmse = new JMSWrappedException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(800870265, new object[]{ioe}), ioe);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "publishInternal(WMQDestination,MessageImpl,int,int,long)", jmse, 4);
											throw jmse;
										}
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "publishInternal(WMQDestination,MessageImpl,int,int,long)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									internal virtual SessionImpl  getSession()
									{
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "getSession");
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "getSession", parentSession);
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getSession()", "getter", parentSession);
										
										// No closed check is made, so after close this returns
										// null instead of throwing. closeTP tests for that null
										// before notifying the session.
										return parentSession;
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  send(com.ibm.msg.client.provider.ProviderDestination topic, com.ibm.msg.client.provider.ProviderMessage message, int deliveryMode, int priority, long timeToLive)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage,int,int,long)", new object[]{topic, message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
										// Checks run in this order: closed, deleted temporary
										// topic, null, not a topic, wildcard, delivery mode,
										// priority, then time to live. The first failure decides
										// the exception, and no conversion happens before all of
										// them pass.
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage,int,int,long)", illegalStateException, 1);
											throw illegalStateException;
										}
										
										System.String exMsg;
										System.String key;
										// A deleted temporary topic is refused before the null
										// check. The instanceof test already excludes null, so
										// this order does not throw on a null topic.
										if (topic != null && topic is TemporaryTopicImpl && ((TemporaryTopicImpl) topic).isDeleted())
										{
											key = "MQJMS3019";
											exMsg = ConfigEnvironment.getErrorMessage(key);
											javax.jms.JMSException jmse = new javax.jms.JMSException(exMsg, key);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage,int,int,long)", jmse, 2);
											throw jmse;
										}
										
										
										// Unlike the two-argument send with a destination, a null
										// destination here does not fall back to the producer's
										// default topic. It is always rejected, even when a
										// default exists.
										if (topic == null)
										{
											key = "MQJMS4124";
											exMsg = ConfigEnvironment.getErrorMessage(key, "Topic");
											com.ibm.mq.jms.JMSParameterIsNullException jmse = new com.ibm.mq.jms.JMSParameterIsNullException(exMsg);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage,int,int,long)", jmse, 3);
											throw jmse;
										}
										
										// Only destinations that report themselves as topics may
										// be published to. The cast to WMQDestination below relies
										// on this.
										if (!topic.isTopic())
										{
											javax.jms.InvalidDestinationException jmse = new javax.jms.InvalidDestinationException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(231319338, new object[]{java.lang.Object.instancehelper_getClass(topic).toString()}));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage,int,int,long)", jmse, 4);
											throw jmse;
										}
										
										// The cast assumes that every destination reporting
										// isTopic is a WMQDestination. Any other class that passes
										// isTopic throws InvalidCastException here, before the
										// wildcard check.
										com.ibm.msg.client.wmq.common.@internal.WMQDestination wmqTopic = (com.ibm.msg.client.wmq.common.@internal.WMQDestination) topic;
										
										// This destination was never seen by the constructor, so
										// the wildcard test must run on each call. A name holding
										// '#' or '+' as a whole level is refused before anything
										// is published.
										if (containsWildcard(wmqTopic))
										{
											javax.jms.InvalidDestinationException jmse = new javax.jms.InvalidDestinationException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(166257773, new object[]{topic}));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage,int,int,long)", jmse, 5);
											throw jmse;
										}
										
										// All argument checks run before any conversion, so a
										// rejected call never builds a converted copy of the
										// message.
										MessageImpl.validateDeliveryMode(deliveryMode);
										MessageImpl.validatePriority(priority);
										
										// The only time-to-live values accepted per call are 0 and
										// -1. A positive value is rejected here, and any other
										// negative value is rejected by the next check.
										if (timeToLive > 0)
										{
											// Key MQJMS6402 is used wherever a positive time to
											// live is refused: here, in setTimeToLive and in
											// validate.
											key = "MQJMS6402";
											exMsg = ConfigEnvironment.getErrorMessage(key);
											javax.jms.JMSException jmse = new javax.jms.JMSException(exMsg, key);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage,int,int,long)", jmse, 6);
											throw jmse;
										}
										
										if (timeToLive != JMS101_DEFAULT_VAL && timeToLive < 0)
										{
											javax.jms.JMSException jmse = ConfigEnvironment.newException("MQJMS1006", "Time to Live", java.lang.String.valueOf(timeToLive));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage,int,int,long)", jmse, 7);
											throw jmse;
										}
										
										MessageImpl gryphonDomesticMessage;
										// Same pass-through as the other send. A MessageImpl
										// argument has its header fields overwritten by
										// publishInternal.
										if (message is MessageImpl)
											gryphonDomesticMessage = (MessageImpl) message;
										else
											gryphonDomesticMessage = createGryphonDomesticMessage(message);
										
										// wmqTopic, not the producer's default topic, goes to
										// publishInternal, so this destination's own timeToLive,
										// priority, deliveryMode, encoding and CCSID properties
										// drive the header merge.
										publishInternal(wmqTopic, gryphonDomesticMessage, deliveryMode, priority, timeToLive);
										
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage,int,int,long)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual long  getTimeToLive()
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getTimeToLive()");
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "getTimeToLive");
										// Closed producers throw rather than return the stored
										// value. publishInternal calls this getter only when both
										// the topic and the call defer, so that path also fails on
										// a closed producer.
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getTimeToLive()", illegalStateException);
											throw illegalStateException;
										}
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "getTimeToLive", java.lang.Long.valueOf(timeToLive));
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getTimeToLive()", java.lang.Long.valueOf(timeToLive));
										// Within this class the stored value can only be 0, the
										// constructor default and the only value setTimeToLive
										// accepts.
										return timeToLive;
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual int  getPriority()
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getPriority()");
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "getPriority");
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getPriority()", illegalStateException);
											throw illegalStateException;
										}
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "getPriority", java.lang.Integer.valueOf(priority));
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getPriority()", java.lang.Integer.valueOf(priority));
										// 4 from construction unless setPriority stored another
										// value that validatePriority accepted.
										return priority;
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual int  getDeliveryMode()
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDeliveryMode()");
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "getDeliveryMode");
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDeliveryMode()", illegalStateException);
											throw illegalStateException;
										}
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "getDeliveryMode", java.lang.Integer.valueOf(deliveryMode));
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDeliveryMode()", java.lang.Integer.valueOf(deliveryMode));
										// 1 from construction unless setDeliveryMode stored
										// another value that validateDeliveryMode accepted.
										return deliveryMode;
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual bool  getDisableMessageTimestamp()
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDisableMessageTimestamp()");
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "getDisableMessageTimestamp");
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDisableMessageTimestamp()", illegalStateException);
											throw illegalStateException;
										}
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "getDisableMessageTimestamp", java.lang.Boolean.valueOf(disableMessageTimestamp));
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDisableMessageTimestamp()", java.lang.Boolean.valueOf(disableMessageTimestamp));
										// publishInternal reads the flag through this getter, so
										// the closed check applies on that path too.
										return disableMessageTimestamp;
									}
									
									// Closing is idempotent, and a second call returns at once.
									// Closing drops the session reference, so later getSession
									// calls return null and every checked operation throws
									// IllegalStateException.
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  close(bool closingFromSession)
									{
										// closingFromSession is passed only to trace. Closing does
										// the same thing whether the session or the application
										// started it.
										int _closingFromSession = closingFromSession ? 1 : 0;
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "close(boolean)", new object[]{java.lang.Boolean.valueOf(_closingFromSession != 0)});
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "close");
										if (isClosed())
										{
											if (debug.debugIt(64))
												debug.debug(- 142394261359015L, "close");
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "close(boolean)", 1);
											return ;
										}
										active = false;
										// Dropping the reference means publishInternal and the
										// converter can no longer reach the session or its
										// connection. The topic field is left untouched here, and
										// only closeTP clears it.
										parentSession = null;
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "close");
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "close(boolean)", 2);
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									private int  findFirstMatchManyWildcard(System.String requestedTopic)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchManyWildcard(String)", new object[]{requestedTopic});
										
										// Returns the index of the first '#' that forms a whole
										// level, or -1 when there is none. containsWildcard uses
										// only the sign of the result, not the index.
										int requestedTopicLength = requestedTopic.Length;
										if (requestedTopicLength == 0)
										{
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(- 1), 1);
											return - 1;
										}
										
										// A one-character name can only be the bare wildcard or an
										// ordinary name. Handling it here also keeps the index 1
										// access below in range.
										if (requestedTopicLength == 1)
										{
											if (requestedTopic[0] == '#')
											{
												if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
													com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(0), 2);
												return 0;
											}
											else
											{
												if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
													com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(- 1), 3);
												return - 1;
											}
										}
										
										// This is tested before the IndexOf search, because a '#'
										// level at index 0 has no slash before it and "/#/" can
										// never match it.
										if (requestedTopic[0] == '#' && requestedTopic[1] == '/')
										{
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(0), 4);
											return 0;
										}
										
										// A '#' counts only as a whole level: alone, at the start
										// followed by '/', between two slashes, or at the end
										// after '/'. Examples: "#" gives 0, "#/a" gives 0, "a/#/b"
										// gives 2, "a/#" gives 2, and "a#b" gives -1.
										int first = requestedTopic.IndexOf("/#/", System.StringComparison.Ordinal);
										if (first != - 1)
										{
											// IndexOf finds the leading slash of "/#/", so one is
											// added to point at the '#' itself. For "a/#/b", the
											// match is at 1 and the result is 2.
											int secHashPos = first + 1;
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(secHashPos), 5);
											return secHashPos;
										}
										
										// The string has at least two characters here, so indexing
										// length - 2 stays in range. At this point first is -1,
										// which is what the final return passes back when nothing
										// matched.
										if (requestedTopic[requestedTopicLength - 2] == '/' && requestedTopic[requestedTopicLength - 1] == '#')
										{
											int lastHashPos = requestedTopicLength - 1;
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(lastHashPos), 6);
											return lastHashPos;
										}
										
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchManyWildcard(String)", java.lang.Integer.valueOf(first), 7);
										// Reached for names such as "a/b#" or "a#b", where '#' is
										// not a whole level. first still holds -1 from the failed
										// IndexOf, so that is what is returned.
										return first;
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									private int  findFirstMatchOneWildcard(System.String requestedTopic)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchOneWildcard(String)", new object[]{requestedTopic});
										
										// Returns the index of the first '+' that forms a whole
										// level, or -1. It follows the same steps as the '#'
										// search with '+' in its place.
										int requestedTopicLength = requestedTopic.Length;
										if (requestedTopicLength == 0)
										{
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(- 1), 1);
											return - 1;
										}
										
										// Handles the one-character name and keeps the index 1
										// access below in range, as in the '#' search.
										if (requestedTopicLength == 1)
										{
											if (requestedTopic[0] == '+')
											{
												if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
													com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(0), 2);
												return 0;
											}
											else
											{
												if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
													com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(- 1), 3);
												return - 1;
											}
										}
										
										// Tested before IndexOf, because a leading '+' level has
										// no slash before it and "/+/" cannot match it.
										if (requestedTopic[0] == '+' && requestedTopic[1] == '/')
										{
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(0), 4);
											return 0;
										}
										
										// Same level rule as the '#' search, applied to '+'.
										// Examples: "+" gives 0, "+/a" gives 0, "a/+/b" gives 2,
										// "a/+" gives 2, and "a+b" gives -1.
										int first = requestedTopic.IndexOf("/+/", System.StringComparison.Ordinal);
										if (first != - 1)
										{
											// Example: "a/+/b" matches "/+/" at index 1, so 2, the
											// position of the '+', is returned.
											int secPlusPos = first + 1;
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(secPlusPos), 5);
											return secPlusPos;
										}
										
										// The string has at least two characters here, and first
										// is -1 when this test fails, so the final return reports
										// no match.
										if (requestedTopic[requestedTopicLength - 2] == '/' && requestedTopic[requestedTopicLength - 1] == '+')
										{
											int lastPlusPos = requestedTopicLength - 1;
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(lastPlusPos), 6);
											return lastPlusPos;
										}
										
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "findFirstMatchOneWildcard(String)", java.lang.Integer.valueOf(first), 7);
										// Example: "a+b" and "a/b+" reach this line, and -1 is
										// returned, because neither '+' stands as a whole level.
										return first;
									}
									
									// The base constructor takes the property context first. Field
									// defaults are then assigned before anything can throw. If a
									// topic check fails, the constructor throws and no producer is
									// returned.
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									internal MessageProducerImpl(com.ibm.msg.client.provider.ProviderDestination providerTopic, SessionImpl parentSession, com.ibm.msg.client.jms.JmsPropertyContext properties) : base(properties)
									{
										// Defaults: active, IDs and timestamps enabled, delivery
										// mode 1, priority 4, time to live 0.
										this.active = true;
										this.disableMessageID = false;
										this.disableMessageTimestamp = false;
										this.deliveryMode = defaultDeliveryMode;
										// 4 is also the value publishInternal forces when a
										// topic's priority property is -1.
										this.priority = 4;
										// 0 is the only value setTimeToLive would accept, so the
										// default already lies in the allowed range.
										this.timeToLive = 0;
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "<init>(ProviderDestination,SessionImpl,JmsPropertyContext)", new object[]{providerTopic, parentSession, properties});
										// Records the default delivery mode in the property
										// context as well, so it must follow the field assignment
										// above.
										setIntProperty("deliveryMode", this.deliveryMode);
										this.parentSession = parentSession;
										// A null topic is allowed and leaves the producer without
										// a default destination. A non-topic or wildcard
										// destination is rejected here, before the producer can be
										// used.
										if (providerTopic != null)
										{
											if (!providerTopic.isTopic())
											{
												javax.jms.InvalidDestinationException invalidDestinationException = new javax.jms.InvalidDestinationException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(231319338, new object[]{java.lang.Object.instancehelper_getClass(providerTopic).toString()}));
												if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
													com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "<init>(ProviderDestination,SessionImpl,JmsPropertyContext)", invalidDestinationException, 1);
												throw invalidDestinationException;
											}
											
											// The cast runs only after isTopic passed.
											// containsWildcard then reads the destination name
											// from this stored field.
											this.topic = (com.ibm.msg.client.wmq.common.@internal.WMQDestination) providerTopic;
											
											if (containsWildcard(this.topic))
											{
												javax.jms.InvalidDestinationException invalidDestinationException = new javax.jms.InvalidDestinationException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(166257773, new object[]{this.topic}));
												if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
													com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "<init>(ProviderDestination,SessionImpl,JmsPropertyContext)", invalidDestinationException, 2);
												throw invalidDestinationException;
											}
										}
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "<init>(ProviderDestination,SessionImpl,JmsPropertyContext)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  setDisableMessageID(bool value)
									{
										int _value = value ? 1 : 0;
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setDisableMessageID(boolean)", new object[]{java.lang.Boolean.valueOf(_value != 0)});
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "setDisableMessageID", java.lang.Boolean.valueOf(_value != 0));
										// As in every setter here, a closed producer throws before
										// the new value is stored.
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setDisableMessageID(boolean)", illegalStateException);
											throw illegalStateException;
										}
										disableMessageID = _value!=0;
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "setDisableMessageID");
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setDisableMessageID(boolean)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual bool  getDisableMessageID()
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDisableMessageID()");
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "getDisableMessageID");
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDisableMessageID()", illegalStateException);
											throw illegalStateException;
										}
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "getDisableMessageID", java.lang.Boolean.valueOf(disableMessageID));
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDisableMessageID()", java.lang.Boolean.valueOf(disableMessageID));
										return disableMessageID;
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  setDisableMessageTimestamp(bool value)
									{
										int _value = value ? 1 : 0;
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setDisableMessageTimestamp(boolean)", new object[]{java.lang.Boolean.valueOf(_value != 0)});
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "setDisableMessageTimestamp", java.lang.Boolean.valueOf(_value != 0));
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setDisableMessageTimestamp(boolean)", illegalStateException);
											throw illegalStateException;
										}
										// Takes effect from the next publishInternal call, which
										// then resets the timestamp instead of stamping the
										// current time.
										disableMessageTimestamp = _value!=0;
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "setDisableMessageTimestamp");
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setDisableMessageTimestamp(boolean)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"com.ibm.mq.jms.JMSInvalidParameterException", "javax.jms.JMSException"})]
									public virtual void  setDeliveryMode(int deliveryMode)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setDeliveryMode(int)", new object[]{java.lang.Integer.valueOf(deliveryMode)});
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "setDeliveryMode", java.lang.Integer.valueOf(deliveryMode));
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setDeliveryMode(int)", illegalStateException);
											throw illegalStateException;
										}
										
										// Validation happens before the field changes, so a
										// rejected mode leaves the previous one in place.
										MessageImpl.validateDeliveryMode(deliveryMode);
										// Only this field changes here. The "deliveryMode"
										// property that the constructor recorded in the property
										// context is not updated by this setter.
										this.deliveryMode = deliveryMode;
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "setDeliveryMode");
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setDeliveryMode(int)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  setPriority(int priority)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setPriority(int)", new object[]{java.lang.Integer.valueOf(priority)});
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "setPriority", java.lang.Integer.valueOf(priority));
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setPriority(int)", illegalStateException);
											throw illegalStateException;
										}
										
										// A rejected priority leaves the previous value in place.
										MessageImpl.validatePriority(priority);
										// publishInternal uses this value only when the topic's
										// priority property is -2 and the call passed -1.
										this.priority = priority;
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "setPriority");
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setPriority(int)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  setTimeToLive(int timeToLive)
									{
										// This overload traces the value as a setter and makes no
										// closed check of its own. The long overload it calls
										// makes that check and throws if the producer is closed.
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "setTimeToLive(int)", "setter", java.lang.Integer.valueOf(timeToLive));
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "setTimeToLive", java.lang.Long.valueOf(timeToLive));
										// Widens to long and applies the same rules, so only 0 is
										// accepted.
										setTimeToLive((long) timeToLive);
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "setTimeToLive");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									protected internal virtual bool  isActive()
									{
										if (debug.debugIt(32))
											debug.debug(- 165922073994779L, "isActive");
										if (debug.debugIt(64))
											debug.debug(- 142394261359015L, "isActive", java.lang.Boolean.valueOf(active));
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "isActive()", "getter", java.lang.Boolean.valueOf(active));
										
										// The flag alone decides the result, so this is always the
										// opposite of isClosed.
										return active;
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  send(com.ibm.msg.client.provider.ProviderMessage message)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderMessage)", new object[]{message});
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderMessage)", illegalStateException, 1);
											throw illegalStateException;
										}
										
										// The same null-topic check also runs in the four-argument
										// send. Making it here first reports the failure from this
										// method before delegating.
										if (this.topic == null)
										{
											System.String key = "MQJMS4124";
											System.String exMsg = ConfigEnvironment.getErrorMessage(key, "Topic");
											com.ibm.mq.jms.JMSNotSupportedException jmse = new com.ibm.mq.jms.JMSNotSupportedException(exMsg);
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderMessage)", jmse, 2);
											throw jmse;
										}
										
										// The producer's stored settings are used, so the time to
										// live passed on is the stored 0, never -1.
										this.send(message, this.deliveryMode, this.priority, this.timeToLive);
										
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderMessage)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  send(com.ibm.msg.client.provider.ProviderDestination topic, com.ibm.msg.client.provider.ProviderMessage message)
									{
										// A local copy of the argument lets the fallback swap in
										// the producer's topic without reassigning the parameter
										// that is passed to trace.
										com.ibm.msg.client.provider.ProviderDestination objDestination = topic;
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage)", new object[]{objDestination, message});
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage)", illegalStateException, 1);
											throw illegalStateException;
										}
										
										System.String key;
										System.String exMsg;
										// A null destination falls back to the producer's own
										// topic. It is an error only when the producer was created
										// without one.
										if (objDestination == null)
										{
											if (this.topic == null)
											{
												key = "MQJMS4124";
												exMsg = ConfigEnvironment.getErrorMessage(key, "Topic");
												com.ibm.mq.jms.JMSParameterIsNullException jmse = new com.ibm.mq.jms.JMSParameterIsNullException(exMsg);
												if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
													com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage)", jmse, 2);
												throw jmse;
											}
											else
												objDestination = this.topic;
										}
										
										// This also runs on the fallback topic, even though the
										// constructor already checked it, so both routes take the
										// same path below.
										if (!objDestination.isTopic())
										{
											javax.jms.InvalidDestinationException jmse = new javax.jms.InvalidDestinationException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(231319338, new object[]{java.lang.Object.instancehelper_getClass(objDestination).toString()}));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage)", jmse, 3);
											throw jmse;
										}
										
										com.ibm.msg.client.wmq.common.@internal.WMQDestination wmqTopic = (com.ibm.msg.client.wmq.common.@internal.WMQDestination) objDestination;
										
										if (containsWildcard(wmqTopic))
										{
											javax.jms.InvalidDestinationException jmse = new javax.jms.InvalidDestinationException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(166257773, new object[]{objDestination}));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage)", jmse, 4);
											throw jmse;
										}
										
										// These header checks run only when assertions are
										// enabled. With assertions off, a null header value fails
										// at the unboxing on the next line with a
										// NullReferenceException rather than an AssertionError.
										java.lang.Integer msgDeliveryModeValue = message.getJMSDeliveryMode();
										if (!assertionsDisabled && msgDeliveryModeValue == null)
											throw new java.lang.AssertionError();
										int msgDeliveryMode = msgDeliveryModeValue.intValue();
										java.lang.Integer msgPriorityValue = message.getJMSPriority();
										if (!assertionsDisabled && msgPriorityValue == null)
											throw new java.lang.AssertionError();
										int msgPriority = msgPriorityValue.intValue();
										java.lang.Long msgTimeToLiveValue = message.getJMSExpiration();
										if (!assertionsDisabled && msgTimeToLiveValue == null)
											throw new java.lang.AssertionError();
										long msgTimeToLive = msgTimeToLiveValue.longValue();
										java.lang.Long msgTimestampValue = message.getJMSTimestamp();
										if (!assertionsDisabled && msgTimestampValue == null)
											throw new java.lang.AssertionError();
										long msgTimestamp = msgTimestampValue.longValue();
										// A timestamp of 0 on the message counts as unset, so the
										// current time stands in for it. This keeps the offset
										// below from being measured against zero, which would turn
										// an absolute expiration into a huge time to live.
										if (msgTimestamp == 0)
											msgTimestamp = java.lang.System.currentTimeMillis();
										// The offset turns the message's absolute expiration back
										// into a time to live. Example: expiration 10000 with
										// timestamp 4000 gives 6000. Expiration 3000 with
										// timestamp 4000 gives -1000, which is raised to 1.
										// Expiration 0 leaves the offset at 0. The offset goes to
										// the five-argument send as its time to live, and that
										// method accepts only 0 and -1 there.
										long offset = 0;
										if (msgTimeToLive > 0)
											offset = msgTimeToLive - msgTimestamp;
										// A negative offset becomes 1, not 0, so an already-past
										// expiration is never read as "no expiry".
										if (offset < 0)
											offset = 1;
										
										// The message's own header values, not the producer's
										// settings, become the per-call arguments. The
										// five-argument send repeats the closed, topic and
										// wildcard checks on wmqTopic, then validates these values
										// before publishing.
										send(wmqTopic, message, msgDeliveryMode, msgPriority, offset);
										
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "send(ProviderDestination,ProviderMessage)");
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual void  closeTP()
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "closeTP()");
										// Returns quietly on a closed producer, like close, so a
										// second closeTP neither throws nor notifies the session
										// again.
										if (isClosed())
										{
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "closeTP()", 1);
											return ;
										}
										// The session is notified before close(false) runs,
										// because close clears parentSession and getSession would
										// then return null. The casts require this object to be a
										// TopicPublisherImpl whose session is a TopicSessionImpl;
										// otherwise an InvalidCastException is thrown before
										// anything is changed.
										TopicSessionImpl tSession = (TopicSessionImpl) this.getSession();
										if (tSession != null)
											tSession.closed((TopicPublisherImpl) this);
										// The topic is cleared before close. After closeTP,
										// getDestination would report no topic, but it throws
										// first anyway because the producer is closed.
										this.topic = null;
										
										// false marks a close that the session did not start.
										// close then clears active and the session reference,
										// which the notification above has already used.
										close(false);
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "closeTP()", 2);
									}
									
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public virtual com.ibm.msg.client.provider.ProviderDestination  getDestination()
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDestination()");
										if (isClosed())
										{
											javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(- 1924738140, null));
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
												com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDestination()", illegalStateException);
											throw illegalStateException;
										}
										
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "getDestination()", this.topic);
										// Null when the producer was built without a topic or
										// after closeTP. The sends that take no destination then
										// throw JMSNotSupportedException.
										return this.topic;
									}
									
									
									// This property-context hook refuses any delivery mode other
									// than 1 and any positive time to live. Every other property
									// name is accepted unchanged. The value must be an Integer for
									// "deliveryMode" and a Long for "timeToLive", or the cast
									// throws.
									[MethodImpl(MethodImplOptions.NoInlining)]
									[ThrowsAttribute(new System.String[]{"javax.jms.JMSException"})]
									public override bool  validate(System.Object name, System.Object value)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "validate(Object,Object)", new object[]{name, value});
										
										// name is compared with Equals, so a null name throws here
										// before any value is examined.
										if (name.Equals("deliveryMode"))
										{
											int deliveryMode = ((java.lang.Integer) value).intValue();
											// Example: 1 passes, and any other value, such as 2,
											// throws MQJMS6401. Only the constructor's default
											// mode is allowed through this hook.
											if (deliveryMode != 1)
											{
												
												System.String key = "MQJMS6401";
												System.String exMsg = ConfigEnvironment.getErrorMessage(key);
												javax.jms.JMSException jmse = new javax.jms.JMSException(exMsg, key);
												if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
													com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "validate(Object,Object)", jmse, 1);
												throw jmse;
											}
										}
										else if (name.Equals("timeToLive"))
										{
											long timeToLive = ((java.lang.Long) value).longValue();
											// Example: 0 and -1 pass, and 5000 throws MQJMS6402. A
											// negative value is accepted here even though
											// setTimeToLive refuses it.
											if (timeToLive > 0)
											{
												System.String key = "MQJMS6402";
												System.String exMsg = ConfigEnvironment.getErrorMessage(key);
												javax.jms.JMSException jmse = new javax.jms.JMSException(exMsg, key);
												if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
													com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "validate(Object,Object)", jmse, 2);
												throw jmse;
											}
										}
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "validate(Object,Object)", java.lang.Boolean.valueOf(true));
										// true means the property may be stored. A refused value
										// is reported only by an exception, never by returning
										// false.
										return true;
									}
									
									
									// Always returns false, whatever priority is passed.
									[MethodImpl(MethodImplOptions.NoInlining)]
									public virtual bool  providerPriorityValidate(int priority)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "providerPriorityValidate(int)", new object[]{java.lang.Integer.valueOf(priority)});
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "providerPriorityValidate(int)", java.lang.Boolean.valueOf(false));
										return false;
									}
									
									// Always returns false, whatever time to live is passed.
									[MethodImpl(MethodImplOptions.NoInlining)]
									public virtual bool  providerTimeToLiveValidate(long timeToLive)
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "providerTimeToLiveValidate(long)", new object[]{java.lang.Long.valueOf(timeToLive)});
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "providerTimeToLiveValidate(long)", java.lang.Boolean.valueOf(false));
										return false;
									}
									
									// The debug object is created here, before any instance can
									// reach debug.debugIt.
									static MessageProducerImpl()
									{
										// Assertions in this class run only when the runtime asks
										// for them for this class.
										assertionsDisabled = !ikvm.@internal.ClassLiteral<MessageProducerImpl>.Value.desiredAssertionStatus();
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.MessageProducerImpl", "static", "SCCS id", sccsid);
										// Created after assertionsDisabled is set and after the
										// trace of the sccsid, once per type rather than per
										// instance.
										debug = new com.ibm.disthub2.impl.client.DebugObject("MessageProducerImpl");
									}
									
									// Map equality and hash are by identity, not by the property
									// contents.
									[HideFromJava]
									bool java.util.Map.equals(System.Object p0)
									{
										// Two producers are equal only when they are the same
										// object, even if their property maps hold identical
										// entries.
										return java.lang.Object.instancehelper_equals(this, p0);
									}
									
									[HideFromJava]
									int java.util.Map.hashCode()
									{
										// This matches equals: the identity hash does not change
										// when properties are added or removed.
										return java.lang.Object.instancehelper_hashCode(this);
									}
									
									// Used only by .NET serialization. Field initialisation from
									// the other constructor does not run here.
									[HideFromJava]
									protected MessageProducerImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
									{
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
