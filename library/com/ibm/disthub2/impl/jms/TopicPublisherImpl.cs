/*
 * Publishes JMS messages to topics for a topic session, either to the fixed topic given at
 * construction or to a topic passed with each call. Every public publish overload rejects a closed
 * publisher and any destination that is not a non-wildcard TopicImpl. Messages that are not
 * already MessageImpl are rebuilt as library message objects by createGryphonDomesticMessage. All
 * paths end in publishInternal, which stamps topic, priority, delivery mode, timestamp and
 * expiration onto the message and sends it over the session's connection. close gives back a
 * temporary topic's use, tells the session, and clears the topic; finalize calls close.
 */
using System;
using javax.jms;
using IKVM.Attributes;
using com.ibm.disthub2.spi;
using com.ibm.disthub2.impl.client;

namespace com.ibm.disthub2.impl.jms
{
  
  /// <summary>
  /// The two-argument publish overloads take their delivery mode, priority and time-to-live from
  /// the deliveryMode, priority and timeToLive values inherited from MessageProducerImpl, along
  /// with its closed state and session.
  /// </summary>
  [Implements(new string[] { "javax.jms.TopicPublisher", "com.ibm.disthub2.spi.ClientLogConstants", "com.ibm.disthub2.spi.ClientExceptionConstants" })]
  public class TopicPublisherImpl : MessageProducerImpl, TopicPublisher, MessageProducer, ClientLogConstants, LogConstants, BuildConstants, ClientExceptionConstants, ExceptionConstants
  {
    private const String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
    // Fixed destination of this publisher; null when it was created without one, and set back to
    // null by close.
    private TopicImpl topic;

    // A null destination is allowed and leaves topic null, so only the overloads that take a Topic
    // can publish; the others throw JMSNotSupportedException.
    [ThrowsAttribute(new string[] {
	"com.ibm.disthub2.impl.jms.JMSNotActiveException",
	"javax.jms.InvalidDestinationException"
    })]
    [LineNumberTable(new byte[] {
	44, 137, 110, 154, 102, 104, 127, 16, 
	108, 109, 191, 11, 110, 120
    })]
    internal TopicPublisherImpl(Topic dest, TopicSessionImpl session) //throws JMSNotActiveException, InvalidDestinationException
      : base(session)
    {
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "TopicPublisherImpl", dest, session);
      if (dest != null)
      {
        // Destinations from another JMS implementation are refused, with the reason text naming
        // the destination's runtime class.
        if (!(dest is TopicImpl))
        {
        	String s = ExceptionBuilder.buildReasonString(231319338, new Object[] {
		java.lang.Object.instancehelper_getClass(dest).toString()
	});
        	InvalidDestinationException invaliddestinationexception1 = new InvalidDestinationException(s);
          throw invaliddestinationexception1;
        }
        topic = (TopicImpl) dest;
        // Wildcard topics may be subscribed to but not published to, so they are refused here as
        // well as in the per-call overloads.
        if (topic.containsWildcard())
        {
        	String s1 = ExceptionBuilder.buildReasonString(166257773, new Object[1] {
		topic
	});
        	InvalidDestinationException invaliddestinationexception2 = new InvalidDestinationException(s1);
          throw invaliddestinationexception2;
        }
      }
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "TopicPublisherImpl");
      // Keeps the instance reachable until the constructor finishes, so finalize, which calls
      // close, cannot run on a half-built publisher.
      GC.KeepAlive(this);
    }

    // Publishes to the fixed topic with explicit delivery mode, priority and time-to-live;
    // publish(Message) reaches this overload with the producer defaults.
    [ThrowsAttribute(new string[] {
	"javax.jms.JMSException"
    })]
    [LineNumberTable(new byte[] {
	160, 82, 110, 159, 13, 104, 150, 136, 
	223, 4, 109, 150, 102, 166, 104, 137, 
	136, 145, 110, 122
    })]
    public virtual void publish(Message m, int i1, int i2, long l) //throws JMSException
    {
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "publish", m, new java.lang.Integer(i1), new java.lang.Integer(i2), new java.lang.Long(l));
      if (isClosed())
      {
      	String s = ExceptionBuilder.buildReasonString(-1924738140, null);
        throw new IllegalStateException(s);
      }
      if (topic == null)
      {
      	String s1 = ExceptionBuilder.buildReasonString(1935274609, new Object[1] {
		"topic"
	});
        throw new JMSNotSupportedException(s1);
      }
      // A session marked async-only refuses this publish path with IllegalStateException.
      if (getSession().isAsyncOnly())
      {
      	String s2 = ExceptionBuilder.buildReasonString(659411021, null);
        throw new IllegalStateException(s2);
      }
      // Delivery mode and priority are validated before any conversion, so bad values fail before
      // the source message is read.
      MessageImpl.validateDeliveryMode(i1);
      MessageImpl.validatePriority(i2);
      MessageImpl messageimpl;
      // A MessageImpl is used as-is, so the caller's own object receives the topic, priority,
      // timestamp and expiration set by publishInternal.
      if (m is MessageImpl)
        messageimpl = (MessageImpl) m;
      else
        messageimpl = createGryphonDomesticMessage(m);
      publishInternal(topic, messageimpl, i1, i2, l);
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "publish");
    }

    // Builds a library message from a foreign JMS message by matching its class's interface names
    // to a body type, copying the body, then copying selected headers and all properties.
    [ThrowsAttribute(new string[] {
	"javax.jms.JMSException"
    })]
    [LineNumberTable(new byte[] {
	160, 117, 110, 153, 104, 135, 98, 103, 
	103, 103, 140, 120, 108, 108, 98, 117, 
	180, 104, 218, 117, 172, 159, 3, 129, 
	165, 117, 108, 123, 165, 117, 108, 127, 
	23, 165, 117, 108, 114, 105, 110, 255, 
	2, 21, 235, 113, 99, 166, 236, 70, 
	108, 236, 70, 172, 104, 105, 110, 178, 
	110, 153
    })]
    private MessageImpl createGryphonDomesticMessage(Message message) //throws JMSException
    {
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "createGryphonDomesticMessage", message);
      if (message is MessageImpl)
        return (MessageImpl) message;
      MessageImpl messageimpl = null;
      SessionImpl sessionimpl = getSession();
      java.lang.Class class1 = java.lang.Object.instancehelper_getClass(message);
      // getInterfaces lists only interfaces declared directly by the message's class, and the
      // first matching name wins; a class that inherits its JMS interface from a superclass
      // matches nothing here.
      java.lang.Class[] aclass = class1.getInterfaces();
      for (int i = 0; i < aclass.Length; i++)
      {
        if (java.lang.String.instancehelper_equals(aclass[i].getName(), "javax.jms.BytesMessage"))
        {
          messageimpl = (BytesMessageImpl) sessionimpl.createBytesMessage();
          // Body is copied in 256-byte chunks: for a 600-byte body reads return 256, 256 and 88,
          // so two full chunks and then 88 bytes are written; for exactly 512 bytes the third read
          // returns -1 and nothing more is written.
          byte[] abyte = new byte[256];
          int j;
          while ((j = ((BytesMessage) message).readBytes(abyte)) == abyte.Length) 
            ((BytesMessage) (BytesMessageImpl) messageimpl).writeBytes(abyte);
          if (j != -1)
            ((BytesMessage) (BytesMessageImpl) messageimpl).writeBytes(abyte, 0, j);
          break;
        }
        if (java.lang.String.instancehelper_equals(aclass[i].getName(), "javax.jms.StreamMessage"))
        {
          messageimpl = (StreamMessageImpl) sessionimpl.createStreamMessage();
          try
          {
            // The loop has no normal exit; MessageEOFException from the source stream marks the
            // end and is swallowed.
            while (true)
              ((StreamMessage) (StreamMessageImpl) messageimpl).writeObject(((StreamMessage) message).readObject());
          }
          catch (MessageEOFException)
          {
          }
          break;
        }
        if (java.lang.String.instancehelper_equals(aclass[i].getName(), "javax.jms.TextMessage"))
        {
          messageimpl = (TextMessageImpl) sessionimpl.createTextMessage();
          ((TextMessage) (TextMessageImpl) messageimpl).setText(((TextMessage) message).getText());
          break;
        }
        if (java.lang.String.instancehelper_equals(aclass[i].getName(), "javax.jms.ObjectMessage"))
        {
          messageimpl = (ObjectMessageImpl) sessionimpl.createObjectMessage();
          ((ObjectMessage) (ObjectMessageImpl) messageimpl).setObject(((ObjectMessage) message).getObject());
          break;
        }
        if (java.lang.String.instancehelper_equals(aclass[i].getName(), "javax.jms.MapMessage"))
        {
          messageimpl = (MapMessageImpl) sessionimpl.createMapMessage();
          // Each map entry is copied by name through getObject and setObject, keeping its value
          // type.
          java.util.Enumeration enumeration = ((MapMessage) message).getMapNames();
          do
          {
            if (!enumeration.hasMoreElements())
              break;
            String s = (String)enumeration.nextElement();
            ((MapMessage) (MapMessageImpl) messageimpl).setObject(s, ((MapMessage) message).getObject(s));
          } while (true);
          break;
        }
      }

      // No recognised body interface means a plain MessageImpl with headers and properties only.
      if (messageimpl == null)
        messageimpl = new MessageImpl();
      // Only correlation ID, priority, expiration and type are copied; message ID, timestamp,
      // delivery mode and destination come from publishInternal.
      messageimpl.setJMSCorrelationID(message.getJMSCorrelationID());
      messageimpl.setJMSPriority(message.getJMSPriority());
      messageimpl.setJMSExpiration(message.getJMSExpiration());
      messageimpl.setJMSType(message.getJMSType());
      // Every property is copied as an object, so its value type carries over.
      java.util.Enumeration enumeration1 = message.getPropertyNames();
      do
      {
        if (!enumeration1.hasMoreElements())
          break;
        String s1 = (String)enumeration1.nextElement();
                messageimpl.setObjectProperty(s1, message.getObjectProperty(s1));
      } while (true);
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "createGryphonDomesticMessage", messageimpl);
      return messageimpl;
    }

    // Shared final step of every publish overload; the callers have already validated the
    // destination, mode and priority.
    [ThrowsAttribute(new string[] {
	"javax.jms.JMSException"
    })]
    [LineNumberTable(new byte[] {
	161, 89, 110, 159, 15, 104, 182, 99, 
	191, 4, 104, 107, 103, 104, 135, 99, 
	110, 134, 104, 137, 134, 102, 140, 168, 
	113, 185, 2, 97, 191, 1, 110, 120
    })]
    private void publishInternal(TopicImpl target, MessageImpl message, int mode, int prio, long ttl) //throws JMSException
    {
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "publishInternal", target, message, new java.lang.Integer(mode), new java.lang.Integer(prio), new java.lang.Long(ttl));
      if (isClosed())
      {
      	String s = ExceptionBuilder.buildReasonString(-1924738140, null);
        throw new IllegalStateException(s);
      }
      if (message == null)
      {
      	String s1 = ExceptionBuilder.buildReasonString(1935274609, new Object[1] {
		"message"
	});
        throw new MessageFormatException(s1);
      }
      // A BytesMessageImpl gets prepareMessage before its headers are stamped and the message is
      // sent.
      if (message is BytesMessageImpl)
        ((BytesMessageImpl) message).prepareMessage();
      message.setTopic(target);
      message.setPriority(prio);
      message.setJMSDeliveryMode(mode);
      // The clock is read only when a timestamp or an expiration needs it; otherwise now stays 0.
      long now = 0L;
      if (!getDisableMessageTimestamp() || ttl > 0L)
        now = java.lang.System.currentTimeMillis();
      if (!getDisableMessageTimestamp())
        message.setJMSTimestamp(now);
      else
        message.resetJMSTimestamp();
      // Expiration is absolute: with now 1,000,000 and ttl 5,000 it becomes 1,005,000; a ttl of
      // zero or less gives 0.
      if (ttl > 0L)
        message.setJMSExpiration(now + ttl);
      else
        message.setJMSExpiration(0L);
      try
      {
        // An IOException from the connection is rethrown as JMSWrappedException carrying the
        // original cause.
        getSession().getConnection().send(message);
        // messageId is cleared only when send returns normally; after an IOException the field
        // keeps its value.
        message.messageId = null;
      }
      catch (java.io.IOException ioexception)
      {
        String s2 = ExceptionBuilder.buildReasonString(800870265, new Object[1] {
	ioexception
        });
        throw new JMSWrappedException(s2, ioexception);
      }
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "publishInternal");
    }

    // Publishes to a topic given per call, which works even when the publisher has no fixed topic.
    [ThrowsAttribute(new string[] {
	"javax.jms.JMSException"
    })]
    [LineNumberTable(new byte[] {
	161, 26, 110, 159, 15, 104, 182, 152, 
	150, 99, 127, 4, 104, 127, 10, 103, 
	104, 159, 0, 102, 199, 104, 137, 168, 
	141, 110, 122
    })]
    public virtual void publish(Topic t, Message m, int i1, int i2, long l) //throws JMSException
    {
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "publish", t, m, new java.lang.Integer(i1), new java.lang.Integer(i2), new java.lang.Long(l));
      if (isClosed())
      {
      	String s = ExceptionBuilder.buildReasonString(-1924738140, null);
        throw new IllegalStateException(s);
      }
      // A deleted temporary topic is reported with its own error before the null and type checks.
      if (t != null && (t is TemporaryTopicImpl) && ((TemporaryTopicImpl)t).isDeleted())
      {
      	String s1 = ExceptionBuilder.buildReasonString(-553858930, null);
        throw new JMSException(s1);
      }
      if (t == null)
      {
      	String s2 = ExceptionBuilder.buildReasonString(1935274609, new Object[1] {
		"topic"
	});
        throw new JMSParameterIsNullException(s2);
      }
      if (!(t is TopicImpl))
      {
      	String s3 = ExceptionBuilder.buildReasonString(231319338, new Object[1] {
		java.lang.Object.instancehelper_getClass(t).toString()
	});
        throw new InvalidDestinationException(s3);
      }
      TopicImpl topicimpl = (TopicImpl) t;
      if (topicimpl.containsWildcard())
      {
      	String s4 = ExceptionBuilder.buildReasonString(166257773, new Object[1] {
		t
	});
        throw new InvalidDestinationException(s4);
      }
      MessageImpl.validateDeliveryMode(i1);
      MessageImpl.validatePriority(i2);
      MessageImpl messageimpl;
      if (m is MessageImpl)
        messageimpl = (MessageImpl) m;
      else
        messageimpl = createGryphonDomesticMessage(m);
      publishInternal(topicimpl, messageimpl, i1, i2, l);
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "publish");
    }

    // Once closed, this publisher cannot publish, and getTopic returns null.
    [ThrowsAttribute(new string[] {
	"javax.jms.JMSException"
    })]
    [LineNumberTable(new byte[] {
	161, 143, 110, 152, 104, 161, 117, 144, 
	108, 99, 103, 103, 134, 110, 122
    })]
    public override void close()  //throws JMSException
    {
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "close");
      // A second close returns at once, so the temporary topic use is given back only once.
      if (isClosed())
        return;
      // A fixed temporary topic has its use count lowered by decUse, matching this publisher's use
      // of it.
      if (topic != null && (topic is TemporaryTopicImpl))
        ((TemporaryTopicImpl)topic).decUse();
      // The session is told through closed(this) before the base class closes the producer.
      TopicSessionImpl topicsessionimpl = (TopicSessionImpl) getSession();
      if (topicsessionimpl != null)
        topicsessionimpl.closed(this);
      topic = null;
      base.close();
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "close");
    }

    // Returns the fixed topic, null for a publisher made without one or after close.
    [LineNumberTable(new byte[] {
	72, 110, 152, 110, 158
    })]
    public virtual Topic getTopic()
    {
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "getTopic");
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "getTopic", topic);
      return topic;
    }

    // Publishes to the fixed topic with the producer defaults; the four-argument overload it calls
    // repeats the closed, topic and async-only checks before validating mode and priority.
    [ThrowsAttribute(new string[] {
	"javax.jms.JMSException"
    })]
    [LineNumberTable(new byte[] {
	101, 110, 153, 104, 182, 136, 223, 4, 
	109, 150, 153, 110, 122
    })]
    public virtual void publish(Message m) //throws JMSException
    {
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "publish", m);
      if (isClosed())
      {
      	String s = ExceptionBuilder.buildReasonString(-1924738140, null);
        throw new IllegalStateException(s);
      }
      if (topic == null)
      {
      	String s1 = ExceptionBuilder.buildReasonString(1935274609, new Object[1] {
		"topic"
	});
        throw new JMSNotSupportedException(s1);
      }
      if (getSession().isAsyncOnly())
      {
      	String s2 = ExceptionBuilder.buildReasonString(659411021, null);
        throw new IllegalStateException(s2);
      }
      publish(m, deliveryMode, priority, timeToLive);
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "publish");
    }

    // Publishes to a per-call topic with the producer defaults after the same destination checks
    // as the five-argument overload.
    [ThrowsAttribute(new string[] {
	"javax.jms.JMSException"
    })]
    [LineNumberTable(new byte[] {
	160, 230, 110, 154, 104, 150, 99, 127, 
	4, 104, 127, 10, 103, 104, 159, 0, 
	109, 118, 154, 110, 122
    })]
    public virtual void publish(Topic t, Message m) //throws JMSException
    {
      if (debug.debugIt(32))
        debug.debug(-165922073994779L, "publish", t, m);
      if (isClosed())
      {
      	String s = ExceptionBuilder.buildReasonString(-1924738140, null);
        throw new IllegalStateException(s);
      }
      if (t == null)
      {
      	String s1 = ExceptionBuilder.buildReasonString(1935274609, new Object[1] {
		"topic"
	});
        throw new JMSParameterIsNullException(s1);
      }
      if (!(t is TopicImpl))
      {
     	String s2 = ExceptionBuilder.buildReasonString(231319338, new Object[1] {
		java.lang.Object.instancehelper_getClass(t).toString()
	});
        throw new InvalidDestinationException(s2);
      }
      TopicImpl topicimpl = (TopicImpl) t;
      if (topicimpl.containsWildcard())
      {
      	String s3 = ExceptionBuilder.buildReasonString(166257773, new Object[1] {
		t
	});
        throw new InvalidDestinationException(s3);
      }
      // Unlike the five-argument overload, this one refuses an async-only session before
      // delegating.
      if (getSession().isAsyncOnly())
      {
      	String s4 = ExceptionBuilder.buildReasonString(659411021, null);
        throw new IllegalStateException(s4);
      }
      publish(topicimpl, m, deliveryMode, priority, timeToLive);
      if (debug.debugIt(64))
        debug.debug(-142394261359015L, "publish");
    }

    // Runs close when the object is collected; a JMSException from close is swallowed so
    // finalization cannot fail.
    [LineNumberTable(new byte[] {
	161, 169, 177, 34, 129
    })]
    public override void finalize()
    {
      try
      {
        close();
      }
      catch (JMSException)
      {
      }
    }

    // Shared per-class trace object; in each method the first guarded call records its arguments
    // and the second comes just before it returns.
    [ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
    private static DebugObject debug;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    public static void vu()
    {
    }


    [LineNumberTable(73)]
    static TopicPublisherImpl()
    {
      MessageProducerImpl.vv();
      debug = new DebugObject("TopicPublisherImpl");
    }


    [HideFromJava]
    Destination MessageProducer.getDestination()
    {
      throw new java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.TopicPublisherImpl.getDestination()Ljavax.jms.Destination;");
    }


    [HideFromJava]
    void MessageProducer.send(Message message)
    {
      throw new java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.TopicPublisherImpl.send(Ljavax.jms.Message;)V");
    }


    [HideFromJava]
    void MessageProducer.send(Message message, int i, int j, long l)
    {
      throw new java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.TopicPublisherImpl.send(Ljavax.jms.Message;IIJ)V");
    }


    [HideFromJava]
    void MessageProducer.send(Destination destination, Message message)
    {
      throw new java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.TopicPublisherImpl.send(Ljavax.jms.Destination;Ljavax.jms.Message;)V");
    }


    [HideFromJava]
    void MessageProducer.send(Destination destination, Message message, int i, int j, long l)
    {
      throw new java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.TopicPublisherImpl.send(Ljavax.jms.Destination;Ljavax.jms.Message;IIJ)V");
    }
  }
}
