/*
 * Publishes messages to a topic for a direct-connection topic publisher built on
 * MessageProducerImpl. Each publish overload first rejects a closed publisher and a missing or
 * unusable topic. The four-argument and five-argument forms then check delivery mode, priority and
 * time to live before handing off to publishInternal. The shorter overloads fill in the producer's
 * current delivery mode, priority and time to live and delegate to the longer ones, so most checks
 * run twice. Messages that are not already MessageImpl are copied into a new MessageImpl by
 * createGryphonDomesticMessage, and close notifies the owning session before closing the base
 * producer.
 */
using System;
using System.Runtime.Serialization;

using com.ibm.disthub2.spi;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	using IllegalStateException = javax.jms.IllegalStateException;
	using InvalidDestinationException = javax.jms.InvalidDestinationException;
	using JMSException = javax.jms.JMSException;
	using MessageEOFException = javax.jms.MessageEOFException;
	using JMSNotSupportedException = com.ibm.mq.jms.JMSNotSupportedException;
	using JMSParameterIsNullException = com.ibm.mq.jms.JMSParameterIsNullException;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using JmsPropertyContext = com.ibm.msg.client.jms.JmsPropertyContext;
	using JmsReadablePropertyContext = com.ibm.msg.client.jms.JmsReadablePropertyContext;
	using ProviderBytesMessage = com.ibm.msg.client.provider.ProviderBytesMessage;
	using ProviderDestination = com.ibm.msg.client.provider.ProviderDestination;
	using ProviderMapMessage = com.ibm.msg.client.provider.ProviderMapMessage;
	using ProviderMessage = com.ibm.msg.client.provider.ProviderMessage;
	using ProviderObjectMessage = com.ibm.msg.client.provider.ProviderObjectMessage;
	using ProviderStreamMessage = com.ibm.msg.client.provider.ProviderStreamMessage;
	using ProviderTextMessage = com.ibm.msg.client.provider.ProviderTextMessage;
	using WMQDestination = com.ibm.msg.client.wmq.common.@internal.WMQDestination;
	using JMSBytesMessage = com.ibm.msg.client.wmq.v6.jms.@internal.JMSBytesMessage;
	using Enumeration = java.util.Enumeration;

	/// <summary>
	/// Publisher whose topic field may be null. In that case the overloads without a destination
	/// argument refuse to publish and raise an MQJMS4124 message naming "Topic".
	/// </summary>
	[Serializable]
	public class TopicPublisherImpl : MessageProducerImpl, ClientLogConstants, ClientExceptionConstants
	{

		/// <summary>
		/// Publishes to this publisher's own topic with explicit delivery settings. Checks run in a
		/// fixed order: closed state, null topic, delivery mode, priority, then time to live. A
		/// closed publisher therefore reports that before any argument error.
		/// </summary>
		public virtual void publish(ProviderMessage message, int deliveryMode, int priority, long timeToLive)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(ProviderMessage,int,int,long)", new object[] {message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
			}
			if (isClosed())
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "TopicPublisher is closed", null);
				}
				IllegalStateException exception = new IllegalStateException(ExceptionBuilder.buildReasonString(-1924738140, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(ProviderMessage,int,int,long)", exception, 1);
				}
				throw exception;
			}
			// A null topic here throws JMSNotSupportedException, whereas the overloads taking a
			// destination throw JMSParameterIsNullException built from the same MQJMS4124 message.
			if (topic == null)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "topic == null", null);
				}
				string mqjms4124 = "MQJMS4124";
				string exceptionMessage = ConfigEnvironment.getErrorMessage(mqjms4124, "Topic");
				JMSNotSupportedException exception = new JMSNotSupportedException(exceptionMessage);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(ProviderMessage,int,int,long)", exception, 2);
				}
				throw exception;
			}
			MessageImpl.validateDeliveryMode(deliveryMode);
			MessageImpl.validatePriority(priority);
			// Only 0 and -1 pass the two time-to-live checks. Any positive value is rejected with
			// MQJMS6402, and any negative value other than -1 with MQJMS1006. For example, 5000
			// fails here, -2 fails in the next check, and 0 or -1 reach publishInternal.
			if (timeToLive > 0L) {
				string mqjms6402 = "MQJMS6402";
				string exceptionMessage = ConfigEnvironment.getErrorMessage(mqjms6402);
				JMSException exception = new JMSException(exceptionMessage, mqjms6402);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(ProviderMessage,int,int,long)", exception, 3);
				}
				throw exception;
			}
			if (timeToLive != -1L && timeToLive < 0L) {
				JMSException exception = ConfigEnvironment.newException("MQJMS1006", "Time to Live", java.lang.String.valueOf(timeToLive));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(ProviderMessage,int,int,long)", exception, 4);
				}
				throw exception;
			}
			MessageImpl gryphonMessage;
			// A message that is already a MessageImpl is published as the same instance; any other
			// provider message is first copied.
			if (message is MessageImpl)
			{
				gryphonMessage = (MessageImpl) message;
			}
			else
			{
				gryphonMessage = createGryphonDomesticMessage(message);
			}
			// After the checks above, the time to live passed on here is always 0 or -1.
			publishInternal(topic, gryphonMessage, deliveryMode, priority, timeToLive);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(ProviderMessage,int,int,long)");
			}
		}


		/// <summary>
		/// Builds a MessageImpl copy of a provider message from another implementation. It scans
		/// only the interfaces declared directly by the message's runtime class, since
		/// getInterfaces does not include ones inherited from superclasses. It then picks the first
		/// interface whose name matches a known body type, creates an empty message of that type
		/// from the session and copies the body across. Header fields and properties are copied
		/// afterwards in every case.
		/// </summary>
		private MessageImpl createGryphonDomesticMessage(ProviderMessage pm)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "createGryphonDomesticMessage(ProviderMessage)", new object[] {pm});
			}
			MessageImpl message;
			// Returns the same instance unchanged, so no copy and no header or property transfer
			// happens for a MessageImpl.
			if (pm is MessageImpl)
			{
				message = (MessageImpl) pm;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "createGryphonDomesticMessage(ProviderMessage)", message, 1);
				}
				return message;
			}
			message = null;
			SessionImpl session = getSession();
			java.lang.Class classOfPm = java.lang.Object.instancehelper_getClass(pm);
			java.lang.Class[] interfaces = classOfPm.getInterfaces();
			// The loop stops at the first matching interface name through break. If no name
			// matches, message stays null.
			for (int i = 0; i < interfaces.Length; ++i)
			{
				if (interfaces[i].getName().Equals("javax.jms.ByteMessage"))
				{
					message = (BytesMessageImpl) session.createBytesMessage();
					var data = new byte[256];
					int read;
					// Reads the body in 256-byte chunks through a JMSBytesMessage cast, and each
					// full chunk is passed to setBytes in the loop's increment step. The last
					// short read is trimmed and set below, while -1 means the data ended exactly
					// on a chunk boundary. For 600 bytes, two chunks of 256 are set in the loop,
					// then 88 bytes are copied into data2 and set.
					for (; (read = ((JMSBytesMessage) pm).readBytes(data)) == data.Length; ((ProviderBytesMessage) message).setBytes(data))
					{
					}
					if (read != -1)
					{
						var data2 = new byte[read];
						Array.Copy(data, 0, data2, 0, read);
						((ProviderBytesMessage) message).setBytes(data2);
					}
					break;
				}
				else if (interfaces[i].getName().Equals("javax.jms.ProviderStreamMessage"))
				{
					message = (StreamMessageImpl) session.createStreamMessage();
					try
					{
						// Values are copied one at a time until readObject throws
						// MessageEOFException, which is the only normal way out of this loop. That
						// exception is caught and only traced, and any other exception propagates
						// to the caller.
						for (;;)
						{
							((ProviderStreamMessage) message).writeObject(((ProviderStreamMessage) pm).readObject());
						}
					}
					catch (MessageEOFException mfe)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "createGryphonDomesticMessage(ProviderMessage)", mfe);
						}
					}
					break;
				}
				else if (interfaces[i].getName().Equals("javax.jms.ProviderTextMessage"))
				{
					message = (TextMessageImpl) session.createTextMessage();
					((ProviderTextMessage) message).setText(((ProviderTextMessage) pm).getText());
					break;
				}
				else if (interfaces[i].getName().Equals("javax.jms.ProviderObjectMessage"))
				{
					message = (ObjectMessageImpl) session.createObjectMessage();
					((ProviderObjectMessage) message).setSerializedObject(((ProviderObjectMessage) pm).getSerializedObject());
					break;
				}
				else if (interfaces[i].getName().Equals("javax.jms.ProviderMapMessage"))
				{
					message = (MapMessageImpl) session.createMapMessage();
					// Copies every map entry by name, so each value keeps the object type returned
					// by getObject.
					var mapNames = ((ProviderMapMessage) pm).getMapNames();
					while (mapNames.hasMoreElements())
					{
						var name = (String) mapNames.nextElement();
						((ProviderMapMessage) message).setObject(name, ((ProviderMapMessage) pm).getObject(name));
					}
					break;
				}
			}
			// With no matching interface, the copy is a bare MessageImpl with no body, but it
			// still receives the headers and properties below.
			if (message == null)
			{
				message = new MessageImpl();
			}
			// Only correlation ID, priority, expiration and type are carried over from the source
			// headers. The intValue and longValue calls unbox the values the source returns.
			message.setJMSCorrelationID(pm.getJMSCorrelationID());
			message.setJMSPriority(pm.getJMSPriority().intValue());
			message.setJMSExpiration(pm.getJMSExpiration().longValue());
			message.setJMSType(pm.getJMSType());
			// Every property is copied by name through setObjectProperty, keeping the object type
			// returned by getObjectProperty.
			Enumeration propertyNames = pm.getPropertyNames();
			while (propertyNames.hasMoreElements())
			{
				String propertyName = (String) propertyNames.nextElement();
				message.setObjectProperty(propertyName, pm.getObjectProperty(propertyName));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "createGryphonDomesticMessage(ProviderMessage)", message, 2);
			}
			return message;
		}

		/// <summary>
		/// Publishes to an explicit destination; the topic parameter shadows the topic field, so
		/// the publisher's own topic is not used here. Checks run in this order: closed state,
		/// deleted temporary topic, null, not a topic, and wildcard in the name. Delivery mode,
		/// priority and time to live follow, with the same 0-or-minus-1 rule as the other overload.
		/// </summary>
		public virtual void publish(WMQDestination topic, ProviderMessage message, int deliveryMode, int priority, long timeToLive)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage,int,int,long)", new object[] {topic, message, java.lang.Integer.valueOf(deliveryMode), java.lang.Integer.valueOf(priority), java.lang.Long.valueOf(timeToLive)});
			}
			if (isClosed())
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "TopicPublisher is closed", null);
				}
				IllegalStateException exception = new IllegalStateException(ExceptionBuilder.buildReasonString(-1924738140, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage,int,int,long)", exception, 1);
				}
				throw exception;
			}
			// The deleted temporary-topic test carries its own null guard because it runs before
			// the explicit null test below.
			if (topic != null && topic is TemporaryTopicImpl && ((TemporaryTopicImpl) topic).isDeleted())
			{
				string mqjms3019 = "MQJMS3019";
				string exceptionMessage = ConfigEnvironment.getErrorMessage(mqjms3019);
				JMSException exception = new JMSException(exceptionMessage, mqjms3019);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage,int,int,long)", exception, 2);
				}
				throw exception;
			}
			if (topic == null)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "topic == null", null);
				}
				string mqjms4124 = "MQJMS4124";
				string exceptionMessage = ConfigEnvironment.getErrorMessage(mqjms4124, "Topic");
				JMSParameterIsNullException exception = new JMSParameterIsNullException(exceptionMessage);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage,int,int,long)", exception, 3);
				}
				throw exception;
			}
			// A destination that is not a topic is rejected, with the destination's runtime class
			// name placed into the reason text.
			if (!topic.isTopic())
			{
				InvalidDestinationException exception = new InvalidDestinationException(ExceptionBuilder.buildReasonString(231319338, new object[] {java.lang.Object.instancehelper_getClass(topic).toString()}));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage,int,int,long)", exception, 4);
				}
				throw exception;
			}
			WMQDestination domesticTopic = topic;
			// Wildcard topics are refused here, before any message conversion takes place.
			if (domesticTopic.containsWildcard()) {
				InvalidDestinationException exception = new InvalidDestinationException(ExceptionBuilder.buildReasonString(166257773, new object[] {topic}));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage,int,int,long)", exception, 5);
				}
				throw exception;
			}
			MessageImpl.validateDeliveryMode(deliveryMode);
			MessageImpl.validatePriority(priority);
			if (timeToLive > 0L) {
				string mqjms6402 = "MQJMS6402";
				string exceptionMessage = ConfigEnvironment.getErrorMessage(mqjms6402);
				JMSException exception = new JMSException(exceptionMessage, mqjms6402);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage,int,int,long)", exception, 6);
				}
				throw exception;
			}
			if (timeToLive != -1L && timeToLive < 0L) {
				JMSException exception = ConfigEnvironment.newException("MQJMS1006", "Time to Live", java.lang.String.valueOf(timeToLive));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage,int,int,long)", exception, 7);
				}
				throw exception;
			}
			MessageImpl gryphonMessage;
			if (message is MessageImpl)
			{
				gryphonMessage = (MessageImpl) message;
			}
			else
			{
				gryphonMessage = createGryphonDomesticMessage(message);
			}
			// domesticTopic is the validated parameter, not the publisher's topic field.
			publishInternal(domesticTopic, gryphonMessage, deliveryMode, priority, timeToLive);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage,int,int,long)");
			}
		}

		/// <summary>
		/// All setup happens in the base constructor; this one only traces entry and exit.
		/// </summary>
		internal TopicPublisherImpl(WMQDestination destination, TopicSessionImpl session, JmsPropertyContext propertyContext) : base(destination, session, propertyContext)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "<init>(WMQDestination,TopicSessionImpl,JmsPropertyContext)", new object[] {destination, session, propertyContext});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "<init>(WMQDestination,TopicSessionImpl,JmsPropertyContext)");
			}
		}

		/// <summary>
		/// Returns the topic field unchanged, which may be null.
		/// </summary>
		public virtual WMQDestination getTopic()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "getTopic()", "getter", topic);
			}
			return topic;
		}

		/// <summary>
		/// Publishes to the publisher's own topic using the producer's current deliveryMode,
		/// priority and timeToLive values. The closed and null-topic checks here are repeated by
		/// the four-argument overload, which also validates those three values.
		/// </summary>
		public virtual void publish(ProviderMessage message)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(ProviderMessage)", new object[] {message});
			}
			if (isClosed())
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "TopicPublisher closed", null);
				}
				IllegalStateException exception = new IllegalStateException(ExceptionBuilder.buildReasonString(-1924738140, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(ProviderMessage)", exception, 1);
				}
				throw exception;
			}
			if (topic == null)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "topic == null", null);
				}
				string mqjms4124 = "MQJMS4124";
				string exceptionMessage = ConfigEnvironment.getErrorMessage(mqjms4124, "Topic");
				JMSNotSupportedException exception = new JMSNotSupportedException(exceptionMessage);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(ProviderMessage)", exception, 2);
				}
				throw exception;
			}
			publish(message, deliveryMode, priority, timeToLive);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(ProviderMessage)");
			}
		}

		/// <summary>
		/// Publishes to the given topic with the producer's current delivery mode, priority and
		/// time to live. The five-argument overload repeats the closed, null, topic-kind and
		/// wildcard checks. It also adds the deleted temporary-topic check that this method does
		/// not make itself.
		/// </summary>
		public virtual void publish(WMQDestination topic, ProviderMessage message)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage)", new object[] {topic, message});
			}
			if (isClosed())
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "TopicPublisher is closed", null);
				}
				IllegalStateException exception = new IllegalStateException(ExceptionBuilder.buildReasonString(-1924738140, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage)", exception, 1);
				}
				throw exception;
			}
			if (topic == null)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "topic == null", null);
				}
				string mqjms4124 = "MQJMS4124";
				string exceptionMessage = ConfigEnvironment.getErrorMessage(mqjms4124, "Topic");
				JMSParameterIsNullException exception = new JMSParameterIsNullException(exceptionMessage);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage)", exception, 2);
				}
				throw exception;
			}
			if (!topic.isTopic())
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "Not an MQ Topic", null);
				}
				InvalidDestinationException exception = new InvalidDestinationException(ExceptionBuilder.buildReasonString(231319338, new object[] {java.lang.Object.instancehelper_getClass(topic).toString()}));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage)", exception, 3);
				}
				throw exception;
			}
			WMQDestination domesticTopic = topic;
			if (domesticTopic.containsWildcard()) {
				InvalidDestinationException exception = new InvalidDestinationException(ExceptionBuilder.buildReasonString(166257773, new object[] {topic}));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage)", exception, 4);
				}
				throw exception;
			}
			publish(domesticTopic, message, deliveryMode, priority, timeToLive);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "publish(WMQDestination,ProviderMessage)");
			}
		}

		/// <summary>
		/// Calling close more than once has no further effect, because a publisher that is already
		/// closed returns at once. Otherwise the session, if present, is told through closed(this)
		/// before base.close(false) runs. The session therefore hears of the close before the
		/// producer itself is closed.
		/// </summary>
		public virtual void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "close()");
			}
			if (isClosed()) {
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "close()", 1);
				}
				return;
			}
			// The session returned by getSession is cast to TopicSessionImpl before the null test,
			// so the cast applies to whatever session object is present.
			TopicSessionImpl session = (TopicSessionImpl) getSession();
			if (session != null)
			{
				session.closed(this);
			}
			base.close(false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "close()", 2);
			}
		}

		/// <summary>
		/// Writes the SCCS id to the trace once, when the class is first initialized, and only if
		/// tracing is on at that moment.
		/// </summary>
		static TopicPublisherImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.TopicPublisherImpl", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Serialization constructor; all state is restored by the base class constructor.
		/// </summary>
		protected TopicPublisherImpl(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/TopicPublisherImpl.java";
		private const long serialVersionUID = -888482796080850354L;

	}
}
