/*
 * Gives a session that handles only topics. It validates destinations and creates topic
 * subscribers and publishers, rejects queue destinations, and answers every durable subscription
 * or unsubscribe request with a fixed error. Each subscriber and publisher it creates is appended
 * to the consumers or producers list inherited from the base session. Closing the session closes
 * everything in both lists, empties them, and only then closes the base session. Temporary topic
 * names join a random per-session prefix, drawn from a static character table built once per
 * class, with a per-session counter. The generic createProducer and createConsumer entry points
 * check the destination kind and then delegate to createPublisher or createSubscriber.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.Serialization;
using com.ibm.disthub2.impl.security;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
    [Serializable]
    [Implements(new string[] {
        "com.ibm.msg.client.provider.ProviderSession", "com.ibm.disthub2.spi.ClientExceptionConstants", "java.io.Serializable"})]
    public sealed class TopicSessionImpl : SessionImpl, com.ibm.msg.client.provider.ProviderSession, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants
    {
        // Lets a session be passed wherever a java.io.Serializable is expected, by wrapping it
        // through Serializable.Cast rather than a plain reference conversion.
        [HideFromJava]
        public static implicit operator java.io.Serializable(TopicSessionImpl tp)
        {
            return java.io.Serializable.Cast(tp);
        }

        // Routes the Map interface's equality check to the ordinary .NET Equals, so both views of
        // the object agree on equality.
        [HideFromJava]
        bool java.util.Map.equals(object obj)
        {
            return this.Equals(obj);
        }

        // Routes the Map interface's hash code to GetHashCode, keeping it consistent with the
        // equals mapping above.
        [HideFromJava]
        int java.util.Map.hashCode()
        {
            return this.GetHashCode();
        }

        // Deserialization constructor: all state is restored by the base session constructor, and
        // this class adds nothing. The per-session unlikely prefix and topicCounter are not
        // written into the info here.
        [HideFromJava]
        protected TopicSessionImpl(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        // Core subscriber factory that the other createSubscriber and createConsumer overloads
        // funnel into. Checks run in a fixed order: session closed, missing topic, not a topic,
        // wildcard without a usable broker version, then a temporary topic owned by another
        // connection. The first failing check throws, so a closed session reports that state even
        // when the topic is also bad.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public TopicSubscriberImpl createSubscriber(WMQDestination topic, string messageSelector, bool noLocal, JmsPropertyContext propertyContext)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createSubscriber(WMQDestination,String,boolean,JmsPropertyContext)", new object[] { topic, messageSelector, java.lang.Boolean.valueOf(noLocal), propertyContext });
            }
            // A closed session throws IllegalStateException before anything about the topic is
            // examined.
            if (base.isClosed())
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "ProviderSession is closed", null);
                }
                IllegalStateException e = new IllegalStateException(ExceptionBuilder.buildReasonString(-1924738140, null));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createSubscriber(WMQDestination,String,boolean,JmsPropertyContext)", e, 1);
                }
                throw e;
            }
            // The null test must stay first: the short-circuit keeps ToString from being called on
            // a null topic. A topic whose string form is empty is rejected the same way, with the
            // "Topic" insert in the message.
            if ((topic == null) || (topic.ToString().Length == 0))
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "Topic is Null", null);
                }
                string replacement = "MQJMS4124";
                string text2 = ConfigEnvironment.getErrorMessage(replacement, "Topic");
                InvalidDestinationException exception2 = new InvalidDestinationException(text2, replacement);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createSubscriber(WMQDestination,String,boolean,JmsPropertyContext)", exception2, 2);
                }
                throw exception2;
            }
            // A destination that exists but is not a topic, such as a queue, gets the generic
            // invalid-destination message rather than the missing-topic one.
            if (!topic.isTopic())
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "Not an MQTopic", null);
                }
                string replacement = "MQJMS0003";
                string text3 = ConfigEnvironment.getErrorMessage(replacement);
                InvalidDestinationException exception3 = new InvalidDestinationException(text3, replacement);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createSubscriber(WMQDestination,String,boolean,JmsPropertyContext)", exception3, 3);
                }
                throw exception3;
            }
            WMQDestination dest = topic;
            // Wildcard topics are allowed only when the destination's brokerVersion property has
            // some value other than 0 or -1. For example, a wildcard topic whose brokerVersion
            // reads 0 is refused with MQJMS0003, while the same topic with any other value passes
            // on.
            if (dest.containsAnyWildcard())
            {
                int brokerVersion = dest.getIntProperty("brokerVersion");
                if ((brokerVersion == 0) || (brokerVersion == -1))
                {
                    if (Trace.isOn)
                    {
                        Trace.traceData(this, "Invalid wildcard", null);
                    }
                    string replacement = "MQJMS0003";
                    string text4 = ConfigEnvironment.getErrorMessage(replacement);
                    InvalidDestinationException exception4 = new InvalidDestinationException(text4, replacement);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createSubscriber(WMQDestination,String,boolean,JmsPropertyContext)", exception4, 4);
                    }
                    throw exception4;
                }
            }
            // A temporary topic can be subscribed to only on the connection that created it. The
            // cast goes through object because the declared parameter type is WMQDestination.
            if ((topic is TemporaryTopicImpl) && !((TemporaryTopicImpl) (object) topic).isCreatedOnThisConnection(this))
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "Temporary Topic not created on this connection", null);
                }
                JMSException exception5 = new JMSException(ExceptionBuilder.buildReasonString(793507705, null));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createSubscriber(WMQDestination,String,boolean,JmsPropertyContext)", exception5, 5);
                }
                throw exception5;
            }
            // The fifth constructor argument is 2 unless the owning connection reports isPre1_2,
            // in which case it is 1.
            TopicSubscriberImpl subscriber = new TopicSubscriberImpl(dest, messageSelector, null, noLocal, !base.getConnection().isPre1_2() ? 2 : 1, this, propertyContext);
            // Adding to consumers and testing the stopped state happen inside one lock on this
            // session. A subscriber joining a running session is started at once; one joining a
            // stopped session is only registered and left unstarted.
            lock (this)
            {
                consumers.addElement(subscriber);
                if (!base.isStopped())
                {
                    subscriber.start();
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createSubscriber(WMQDestination,String,boolean,JmsPropertyContext)", subscriber);
            }
            return subscriber;
        }

        // Runs once per class, before any session uses cryptorand or TEMP_TOPIC_CHARS. The random
        // source is created here so that makeUnlikely can rely on it.
        static TopicSessionImpl()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "static", "SCCS id", sccsid);
            }
            cryptorand = new MinCrypto();
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "static()");
            }
            // Collects every character code from '0' up to 0x7a ('z') except the four code points
            // excluded in the test, then copies the boxed characters into a plain char array. The
            // array length equals the number of characters kept, and makeUnlikely depends on that
            // length for its modulo.
            FastVector vector = new FastVector();
            for (int i = '0'; i <= 0x7a; i++)
            {
                if (((i != 0x2f) && (i != 0x23)) && ((i != 0x2b) && (i != 0x3f)))
                {
                    vector.addElement(java.lang.Character.valueOf((char) i));
                }
            }
            TEMP_TOPIC_CHARS = new char[vector.size()];
            for (int j = 0; j < vector.size(); j++)
            {
                TEMP_TOPIC_CHARS[j] = ((java.lang.Character) vector.elementAt(j)).charValue();
            }
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "static()");
            }
        }

        // Builds the random 20-character prefix that createTemporaryTopic uses, and stores it in
        // unlikely. Each random byte is read as a signed value from -128 to 127. Taking it modulo
        // the table length gives a value whose absolute value is always a valid index. For
        // example, byte 0xF0 is -16, -16 % length is -16, and Math.Abs gives index 16. A byte of
        // 16 lands on the same character.
        private void makeUnlikely()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "makeUnlikely()");
            }
            byte[] buffer = cryptorand.random(20);
            java.lang.StringBuffer buffer3 = new java.lang.StringBuffer(buffer.Length);
            for (int i = 0; i < buffer.Length; i++)
            {
                int position = ((sbyte) buffer[i]) % TEMP_TOPIC_CHARS.Length;
                // Math.Abs is needed because C#'s % keeps the sign of the dividend, so negative
                // bytes would otherwise produce negative indexes and throw.
                buffer3.append(TEMP_TOPIC_CHARS[Math.Abs(position)]);
            }
            this.unlikely = buffer3.toString();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "makeUnlikely()");
            }
        }

        // Creates a publisher for the given topic and records it in producers so that session
        // close can close it. The topic is not validated here, and a null topic is passed straight
        // to the publisher, which createProducer relies on for its null branch. The only check is
        // whether the session is closed.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public TopicPublisherImpl createPublisher(WMQDestination topic, JmsPropertyContext propertyContext)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createPublisher(WMQDestination,JmsPropertyContext)", new object[] { topic, propertyContext });
            }
            if (base.isClosed())
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "ProviderSession is closed", null);
                }
                IllegalStateException e = new IllegalStateException(ExceptionBuilder.buildReasonString(-1924738140, null));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createPublisher(WMQDestination,JmsPropertyContext)", e);
                }
                throw e;
            }
            TopicPublisherImpl publisher = new TopicPublisherImpl(topic, this, propertyContext);
            this.producers.addElement(publisher);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createPublisher(WMQDestination,JmsPropertyContext)", publisher);
            }
            return publisher;
        }

        // Convenience overload that always passes noLocal as false to the full createSubscriber.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public TopicSubscriberImpl createSubscriber(WMQDestination topic, string messageSelector, JmsPropertyContext propertyContext)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createSubscriber(WMQDestination,String,JmsPropertyContext)", new object[] { topic, messageSelector, propertyContext });
            }
            TopicSubscriberImpl impl = this.createSubscriber(topic, messageSelector, false, propertyContext);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createSubscriber(WMQDestination,String,JmsPropertyContext)", impl);
            }
            return impl;
        }

        // Durable subscriptions are not available on this session type. Every overload throws a
        // JMSException carrying MQJMS6311 and ignores its arguments except for tracing.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public override TopicSubscriberImpl createDurableSubscriber(WMQDestination topic, string name)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createDurableSubscriber(WMQDestination,String)", new object[] { topic, name });
            }
            string replacement = "MQJMS6311";
            string text2 = ConfigEnvironment.getErrorMessage(replacement);
            JMSException exception2 = new JMSException(text2, replacement);
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createDurableSubscriber(WMQDestination,String)", exception2);
            }
            throw exception2;
        }

        // Same fixed MQJMS6311 refusal as the two-argument overload; the selector and noLocal are
        // never looked at.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public override TopicSubscriberImpl createDurableSubscriber(WMQDestination topic, string name, string messageSelector, bool noLocal)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createDurableSubscriber(WMQDestination,String,String,boolean)", new object[] { topic, name, messageSelector, java.lang.Boolean.valueOf(noLocal) });
            }
            string replacement = "MQJMS6311";
            string text2 = ConfigEnvironment.getErrorMessage(replacement);
            JMSException exception2 = new JMSException(text2, replacement);
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createDurableSubscriber(WMQDestination,String,String,boolean)", exception2);
            }
            throw exception2;
        }

        // Same fixed MQJMS6311 refusal. Despite the declared exception list, no null check is made
        // on any parameter before the refusal is thrown.
        [Throws(new string[] {
            "com.ibm.mq.jms.JMSParameterIsNullException", "javax.jms.JMSException"})]
        public override TopicSubscriberImpl createDurableSubscriber(WMQDestination topic, string name, string messageSelector)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createDurableSubscriber(WMQDestination,String,String)", new object[] { topic, name, messageSelector });
            }
            string replacement = "MQJMS6311";
            string text2 = ConfigEnvironment.getErrorMessage(replacement);
            JMSException exception2 = new JMSException(text2, replacement);
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createDurableSubscriber(WMQDestination,String,String)", exception2);
            }
            throw exception2;
        }

        // Builds a temporary topic whose name is the session's random prefix, a '/', and the
        // current counter. For example, the first call yields prefix/0 and the second prefix/1.
        // The prefix is generated on first use and then reused for the life of the session.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public TemporaryTopicImpl createTemporaryTopic()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createTemporaryTopic()");
            }
            if (base.isClosed())
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "ProviderSession is closed", null);
                }
                IllegalStateException e = new IllegalStateException(ExceptionBuilder.buildReasonString(-1924738140, null));
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createTemporaryTopic()", e);
                }
                throw e;
            }
            // Generating the prefix lazily means sessions that never create temporary topics never
            // draw from the shared random source.
            if (this.unlikely == null)
            {
                this.makeUnlikely();
            }
            // topicCounter is post-incremented, so each name within a session differs from the
            // previous one even though the prefix stays the same.
            string temporaryTopic = new java.lang.StringBuilder().append(this.unlikely).append('/').append(this.topicCounter++).toString();
            // The raw name is passed through the connection's getTemporaryTopicString before the
            // topic object is built. This session is passed as both the first and the last
            // constructor argument.
            TemporaryTopicImpl topic = new TemporaryTopicImpl(this, base.getConnection().getTemporaryTopicString(temporaryTopic), this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createTemporaryTopic()", topic);
            }
            return topic;
        }

        // Unsubscribing from a named durable subscription gets the same fixed MQJMS6311 refusal as
        // creating one, since this session never creates such subscriptions.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public override void unsubscribe(string name)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "unsubscribe(String)", new object[] { name });
            }
            string replacement = "MQJMS6311";
            string text2 = ConfigEnvironment.getErrorMessage(replacement);
            JMSException exception2 = new JMSException(text2, replacement);
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "unsubscribe(String)", exception2);
            }
            throw exception2;
        }

        // Application-level close: equivalent to close(null, true), meaning no causing exception
        // and an application-requested close.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public void close()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "close()");
            }
            this.close(null, true);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "close()");
            }
        }

        // Idempotent: a session already marked closed returns at once, so repeated calls are
        // harmless. Otherwise every subscriber is closed, then every publisher, then both lists
        // are emptied, and only after that is the base session closed.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public override void close(java.lang.Exception e, bool appClose)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "close(Exception,boolean)", new object[] { e, java.lang.Boolean.valueOf(appClose) });
            }
            if (base.isClosed())
            {
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "close(Exception,boolean)", 1);
                }
                return;
            }
            if (consumers != null)
            {
                // The loop walks a clone so that any change to consumers while subscribers close
                // cannot shift or skip elements. Every element is cast to TopicSubscriberImpl,
                // which holds for entries added by createSubscriber.
                java.util.Vector consumersCopy = (java.util.Vector) consumers.clone();
                for (int i = 0; i < consumersCopy.size(); i++)
                {
                    TopicSubscriberImpl subscriber = (TopicSubscriberImpl) consumersCopy.elementAt(i);
                    try
                    {
                        subscriber.close(e, appClose);
                    }
                    catch (JMSException exception)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "close(Exception,boolean)", exception, 1);
                        }
                    }
                }
                // Clearing the list after the loop drops references to every subscriber, including
                // any whose close failed.
                consumers.removeAllElements();
            }
            if (producers != null)
            {
                // Producers are closed from a copy for the same reason as consumers. Each is
                // closed with true, whatever cause or appClose value this method received.
                java.util.Vector producersCopy = (java.util.Vector) producers.clone();
                for (int i = 0; i < producersCopy.size(); i++)
                {
                    MessageProducerImpl producer = (MessageProducerImpl) producersCopy.elementAt(i);
                    try
                    {
                        producer.close(true);
                    }
                    catch (JMSException exception)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "close(Exception,boolean)", exception, 2);
                        }
                    }
                }
                producers.removeAllElements();
            }
            // The base session is closed last, after its children, so it is not marked closed
            // while subscribers or publishers are still shutting down.
            base.close(e, appClose);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "close(Exception,boolean)", 2);
            }
        }

        // Generic producer entry point. A null destination or a topic goes to createPublisher. A
        // queue is rejected with MQJMS1112, and any other destination kind with the
        // invalid-destination message MQJMS0003.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public override ProviderMessageProducer createProducer(ProviderDestination destination, JmsPropertyContext propertyContext)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createProducer(ProviderDestination,JmsPropertyContext)", new object[] { destination, propertyContext });
            }
            if ((destination == null) || destination.isTopic())
            {
                TopicPublisherImpl impl = this.createPublisher((WMQDestination) (object) destination, propertyContext);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createProducer(ProviderDestination,JmsPropertyContext)", impl);
                }
                return impl;
            }
            if (destination.isQueue())
            {
                JMSException e = ConfigEnvironment.newException("MQJMS1112");
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createProducer(ProviderDestination,JmsPropertyContext)", e, 1);
                }
                throw e;
            }
            string replacement = "MQJMS0003";
            string text2 = ConfigEnvironment.getErrorMessage(replacement);
            InvalidDestinationException exception2 = new InvalidDestinationException(text2, replacement);
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createProducer(ProviderDestination,JmsPropertyContext)", exception2, 2);
            }
            throw exception2;
        }

        // Generic consumer entry point that uses no selector. Unlike createProducer there is no
        // null branch, so the destination must be non-null. Topics delegate to createSubscriber
        // with a null selector, queues get MQJMS1112, and anything else gets MQJMS0003.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public ProviderMessageConsumer createConsumer(ProviderDestination destination, JmsPropertyContext propertyContext)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,JmsPropertyContext)", new object[] { destination, propertyContext });
            }
            if (destination.isTopic())
            {
                TopicSubscriberImpl impl = this.createSubscriber((WMQDestination) (object) destination, null, propertyContext);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,JmsPropertyContext)", impl);
                }
                return impl;
            }
            if (destination.isQueue())
            {
                JMSException e = ConfigEnvironment.newException("MQJMS1112");
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,JmsPropertyContext)", e, 1);
                }
                throw e;
            }
            string replacement = "MQJMS0003";
            string text2 = ConfigEnvironment.getErrorMessage(replacement);
            InvalidDestinationException exception2 = new InvalidDestinationException(text2, replacement);
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,JmsPropertyContext)", exception2, 2);
            }
            throw exception2;
        }

        // Same dispatch as the two-argument createConsumer, but the message selector is passed on.
        // noLocal ends up false through the three-argument createSubscriber.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public ProviderMessageConsumer createConsumer(ProviderDestination destination, string messageSelector, JmsPropertyContext propertyContext)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,String,JmsPropertyContext)", new object[] { destination, messageSelector, propertyContext });
            }
            if (destination.isTopic())
            {
                TopicSubscriberImpl impl = this.createSubscriber((WMQDestination) (object) destination, messageSelector, propertyContext);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,String,JmsPropertyContext)", impl);
                }
                return impl;
            }
            if (destination.isQueue())
            {
                JMSException e = ConfigEnvironment.newException("MQJMS1112");
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,String,JmsPropertyContext)", e, 1);
                }
                throw e;
            }
            string replacement = "MQJMS0003";
            string text2 = ConfigEnvironment.getErrorMessage(replacement);
            InvalidDestinationException exception2 = new InvalidDestinationException(text2, replacement);
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,String,JmsPropertyContext)", exception2, 2);
            }
            throw exception2;
        }

        // Full generic consumer entry point that passes both selector and noLocal to the core
        // createSubscriber. The parameter is named topic, but it may be any destination kind and
        // is classified here before use.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public override ProviderMessageConsumer createConsumer(ProviderDestination topic, string messageSelector, bool noLocal, JmsPropertyContext propertyContext)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", new object[] { topic, messageSelector, java.lang.Boolean.valueOf(noLocal), propertyContext });
            }
            if (topic.isTopic())
            {
                TopicSubscriberImpl impl = this.createSubscriber((WMQDestination) (object) topic, messageSelector, noLocal, propertyContext);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", impl);
                }
                return impl;
            }
            if (topic.isQueue())
            {
                JMSException e = ConfigEnvironment.newException("MQJMS1112");
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", e, 1);
                }
                throw e;
            }
            string replacement = "MQJMS0003";
            string text2 = ConfigEnvironment.getErrorMessage(replacement);
            InvalidDestinationException exception2 = new InvalidDestinationException(text2, replacement);
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.TopicSessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", exception2, 2);
            }
            throw exception2;
        }

        // Random source shared by every session of this class. It is assigned once in the static
        // constructor and read in makeUnlikely.
        [Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
        private static MinCrypto cryptorand;
        // Random per-session prefix for temporary topic names. It is null until the first
        // createTemporaryTopic call.
        private string unlikely;
        // Per-session suffix counter for temporary topic names. It starts at 0 and grows by one
        // with each temporary topic created.
        private int topicCounter;
        // These bounds match the character range scanned by the static constructor loop that fills
        // TEMP_TOPIC_CHARS.
        private const char MIN_TEMP_TOPIC_CHAR = '0';
        private const char MAX_TEMP_TOPIC_CHAR = 'z';
        // Character table used to build temporary topic prefixes. It is filled once at class
        // initialization, and its length is the modulus used in makeUnlikely.
        [Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
        private static char[] TEMP_TOPIC_CHARS;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        // Identification string that the static constructor writes to trace when tracing is on.
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/TopicSessionImpl.java";
        // Serialization version identifier for this class's serialized form.
        private const long serialVersionUID = -707352621412550726L;
    }
}
