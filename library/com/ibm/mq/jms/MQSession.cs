/*
 * Adapts a common-layer JmsSession to the javax.jms Session contract: each public method forwards
 * to the delegate held in commonSess and wraps what comes back in this layer's types. Messages
 * from the delegate pass through MessageProxy, destinations are converted with validateDestination
 * before being handed down, and consumers, producers, browsers, temporary destinations and message
 * references are rewrapped in their MQ counterparts. Listeners travel the other way:
 * setMessageListener hides the caller's listener inside a FacadeMessageListener so that delivered
 * messages are wrapped before the caller sees them, and getMessageListener unwraps it again. The
 * delegate arrives after construction through setDelegate, so that call must come before any
 * other. Entry and exit tracing runs only while Trace.isOn is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
 using com.ibm.msg.client.commonservices.j2se;
 using com.ibm.msg.client.commonservices.nls;
 using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using IKVM.Attributes;
using ikvm.extensions;
using java.io;
using java.lang;
using java.util;
using javax.jms;
 using Exception = System.Exception;
using Object = System.Object;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jms
{

	/// <summary>
	/// MQSession is the MQ provider's implementation of the JMS interface javax.jms.Session
	/// and, by specialisation from javax.jms.Session, of javax.jms.QueueSession
	/// and of javax.jms.TopicSession
	/// <p>The methods from the above JMS interfaces are implemented in this class
	/// </p>
	/// These methods may or may not be supported by other providers, hence the term
	/// <I>provider-specific</I> has been applied to this class.<p>
	/// This version of MQSession is specific to the MQ provider.
	/// </p>
	/// <i>This class is provider-specific</i>
	/// <H4>Javadoc for Java Message Service (JMS) interfaces</H4><P>
	/// From the Javadoc for JMS for javax.jms.Session follows:-<P>
	/// <I>Declaration Summary</I><PRE>
	/// public interface Session</PRE>
	/// <I>Description</I>
	/// <P>A <CODE>Session</CODE> object is a single-threaded context for producing 
	/// and consuming messages. Although it may allocate provider resources outside 
	/// the Java virtual machine, it is considered a light-weight JMS object.</P>
	/// <P>A session serves several purposes:</P>
	/// <UL>
	/// </P>
	/// <P><LI></P>
	/// A factory for its message producers and consumers</P>
	/// </P>
	/// <P><LI></P>
	/// A supplier of messages for asynchronous delivery</P>
	/// </P>
	/// <P><LI></P>
	/// A factory for <CODE>Queue</CODE> and <CODE>Topic</CODE> objects</P>
	/// </P>
	/// <P><LI></P>
	/// A supplier for <CODE>QueueBrowser</CODE> objects</P>
	/// </P>
	/// <P><LI></P>
	/// Supports a single series of transactions that combine work spanning its message producers and consumers into atomic units</P>
	/// </P>
	/// <P><LI></P>
	/// Defines a serial order for the messages it consumes and produces</P>
	/// </P>
	/// <P><LI></P>
	/// Retains messages it consumes until they have been acknowledged</P>
	/// </P>
	/// <P><LI></P>
	/// Serializes execution of message listeners registered with it</P>
	/// </UL>
	/// <P></P>
	/// <P>A session is a factory for its message producers and consumers.</P>
	/// <P></P>
	/// <P>All messaging styles support the concept of a destination.</P>
	/// <P></P>
	/// <P>A destination identifies a message queue for a Queue destination, or subject for a Publish/Subscribe destination.</P>
	/// <P>If a connection is stopped, its delivery of outbound messages is
	/// paused. A synchronous receive is blocked, as is the delivery of incoming
	/// messages.
	/// <P></P>
	/// A session can be optionally created with no acknowledgement mode parameter, or with 
	/// a specific acknowledgement mode.
	/// </P>
	/// <P>The acknowledgement mode can be any the following:
	/// <ul>
	/// <li>AUTO_ACKNOWLEDGE</li>
	/// <li>CLIENT_ACKNOWLEDGE</li>
	/// <li>DUPS_OK_ACKNOWLEDGE</li>
	/// </ul>
	/// </P>
	/// <P>These options may or may not be supported by other providers.<p> For IBM MQ classes, if the DUPS_OK_ACKNOWLEDGE setting
	/// is specified, this will be treated as AUTO_ACKNOWLEDGE.
	/// </P>
	/// <P></P>
	/// <p>Only one thread of control is allowed to act on a session; 
	/// behaviour is undefined if thread A acts on Session S1 
	/// while thread B acts on Session S2 and Session S1 has actions that 
	/// are dependent on Session S2's actions. For example, the following scenario 
	/// is undefined: A send to thread A is followed by a commit call by thread B. 
	/// </p><p>
	/// However, it is safe for two competing threads A and B to share Session S1. 
	/// Thread A may send messages while thread B calls commit which could commit 
	/// the messages sent by thread A.  
	/// </p>
	/// </summary>
	/// <seealso>javax.jms.QueueSession</seealso>
	/// <seealso>javax.jms.TopicSession</seealso>
	[Serializable]
	public class MQSession : MQRoot , javax.jms.Session, JmsSession
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void kh()
		{
		}


		private const long serialVersionUID = 1136989430032568493l;
	    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."; 
		
		/// <summary>
		/// Wraps the application's listener before it is registered on the delegate session, so
		/// each message delivered by the common layer is converted to a com.ibm.jms.JMSMessage
		/// before the application's onMessage runs; getMessageListener relies on every listener it
		/// finds on the delegate being one of these.
		/// </summary>
		[SourceFile("MQSession.java")]
		[InnerClass(null, Modifiers.Private | Modifiers.Static)]
		internal sealed class FacadeMessageListener: java.lang.Object, MessageListener
		{
			/// <summary>
			/// The application's own listener; set once in the constructor and never null when
			/// built through setMessageListener, which skips wrapping for a null listener.
			/// </summary>
			private MessageListener listener;

			/// <summary>
			/// Static accessor used by MQSession.getMessageListener to hand back the original
			/// listener rather than the wrapper; a null argument would fail on the field read, so
			/// the caller checks for null first.
			/// </summary>
			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			[LineNumberTable(103)]
			internal static MessageListener getWrappedListener(FacadeMessageListener facadeListener)
			{
				return facadeListener.listener;
			}

			/// <summary>
			/// Stores the listener to be called for each delivered message; the entry trace records
			/// the listener being wrapped.
			/// </summary>
			[LineNumberTable(new byte[] { 62, 232, 57, 231, 72, 103, 186, 103, 103, 146 })]
			public FacadeMessageListener(MessageListener listener)
			{
				// The field is cleared before the trace call and only then assigned the argument.
				this.listener = null;
				if (Trace.isOn)
					Trace.entry(this, "com.ibm.mq.jms.FacadeMessageListener", "<init>(MessageListener)", new object[1]
					{
            listener
          });
				this.listener = listener;
				if (!Trace.isOn)
					return;
				Trace.exit(this, "com.ibm.mq.jms.FacadeMessageListener", "<init>(MessageListener)");
			}

			/// <summary>
			/// Runs on the delegate's delivery path: the raw message is first converted by
			/// MessageProxy.wrapMessage, then passed on, so the application only ever receives
			/// wrapped message types.
			/// </summary>
			[LineNumberTable(new byte[] { 81, 103, 218, 135, 140, 103, 146 })]
			public void onMessage(Message message)
			{
				if (Trace.isOn)
					Trace.entry(this, "com.ibm.mq.jms.FacadeMessageListener", "onMessage(Message)", new object[1]{ message });
				// A null message stays null here, since wrapMessage returns null for it, and the
				// listener is still called with that null.
				com.ibm.jms.JMSMessage message1 = MQSession.MessageProxy.wrapMessage(message);
				// An exception thrown by the application's listener leaves this method before the
				// exit trace is written.
				listener.onMessage(message1);
				if (!Trace.isOn)
					return;
				Trace.exit(this, "com.ibm.mq.jms.FacadeMessageListener", "onMessage(Message)");
			}

		}

		/// <summary>
		/// Holds the static helpers that turn a common-layer Message into the matching
		/// com.ibm.jms.JMSMessage subtype; MQSession uses them for every message it creates,
		/// consumes or delivers to a listener.
		/// </summary>
		[SourceFile("MQSession.java")]
		[InnerClass(null, Modifiers.Protected | Modifiers.Static)]
		[Serializable]
		public class MessageProxy: com.ibm.jms.JMSMessage
		{
			/// <summary>
			/// Chooses the wrapper by the message's interface and delegates to the matching
			/// proxyCreate helper; the result is null only when the input is null.
			/// </summary>
			[LineNumberTable(new byte[] { 107, 103, 185, 98, 104, 103, 98, 104, 103, 98,
			104, 103, 98, 104, 103, 98, 104, 103, 98, 99, 135, 103,
			144 })]
			protected internal static com.ibm.jms.JMSMessage wrapMessage(Message message)
			{
				if (Trace.isOn)
					Trace.entry("com.ibm.mq.jms.MessageProxy", "wrapMessage(Message)", new object[1]
					{
            message
          });
				// Stays null when the input is null, because the last branch needs a non-null
				// message and there is no else clause.
				com.ibm.jms.JMSMessage retValue = null;
				// Tests run in a fixed order and the first match wins, so a message implementing
				// BytesMessage is wrapped as bytes even if it also implements one of the later
				// interfaces; an input matching none of the five falls through to the plain
				// Message wrapper.
				if (message is BytesMessage)
					retValue = proxyCreateBytesMessage(message);
				else if (message is MapMessage)
					retValue = proxyCreateMapMessage(message);
				else if (message is StreamMessage)
					retValue = proxyCreateStreamMessage(message);
				else if (message is ObjectMessage)
					retValue = proxyCreateObjectMessage(message);
				else if (message is TextMessage)
					retValue = proxyCreateTextMessage(message);
				else if (message != null)
					retValue = proxyCreateMessage(message);
				if (Trace.isOn)
					Trace.exit("com.ibm.mq.jms.MessageProxy", "wrapMessage(Message)", retValue);
				return retValue;
			}

			/// <summary>
			/// Wraps a message whose body is a byte stream by passing it to
			/// JMSMessage.createBytesMessage; wrapMessage and createBytesMessage both reach the
			/// wrapper this way.
			/// </summary>
			[LineNumberTable(new byte[] { 160, 133, 103, 185, 103, 103, 144 })]
			protected internal static com.ibm.jms.JMSBytesMessage proxyCreateBytesMessage(Message delegateMsg)
			{
				if (Trace.isOn)
					Trace.entry("com.ibm.mq.jms.MessageProxy", "proxyCreateBytesMessage(Message)", new object[1]
					{
            delegateMsg
          });
				com.ibm.jms.JMSBytesMessage jmsBytesMessage = com.ibm.jms.JMSMessage.createBytesMessage(delegateMsg);
				if (Trace.isOn)
					Trace.exit("com.ibm.mq.jms.MessageProxy", "proxyCreateBytesMessage(Message)", jmsBytesMessage);
				return jmsBytesMessage;
			}

			/// <summary>
			/// Wraps a message whose body is a name-value map through JMSMessage.createMapMessage;
			/// used by wrapMessage and by createMapMessage.
			/// </summary>
			[LineNumberTable(new byte[] { 160, 73, 103, 185, 103, 103, 144 })]
			protected internal static com.ibm.jms.JMSMapMessage proxyCreateMapMessage(Message delegateMsg)
			{
				if (Trace.isOn)
					Trace.entry("com.ibm.mq.jms.MessageProxy", "proxyCreateMapMessage(Message)", new object[1]
					{
            delegateMsg
          });
				com.ibm.jms.JMSMapMessage jmsMapMessage = com.ibm.jms.JMSMessage.createMapMessage(delegateMsg);
				if (Trace.isOn)
					Trace.exit("com.ibm.mq.jms.MessageProxy", "proxyCreateMapMessage(Message)", jmsMapMessage);
				return jmsMapMessage;
			}

			/// <summary>
			/// Fallback wrapper for a message that has no typed body, used by wrapMessage when none
			/// of the typed checks match and by createMessage.
			/// </summary>
			[LineNumberTable(new byte[] { 160, 121, 103, 185, 103, 103, 144 })]
			protected internal static com.ibm.jms.JMSMessage proxyCreateMessage(Message delegateMsg)
			{
				if (Trace.isOn)
					Trace.entry("com.ibm.mq.jms.MessageProxy", "proxyCreateMessage(Message)", new object[1]
					{
            delegateMsg
          });
				com.ibm.jms.JMSMessage jmsMessage = com.ibm.jms.JMSMessage.createMessage(delegateMsg);
				if (Trace.isOn)
					Trace.exit("com.ibm.mq.jms.MessageProxy", "proxyCreateMessage(Message)", jmsMessage);
				return jmsMessage;
			}

			/// <summary>
			/// Wraps an object-bodied message through JMSMessage.createObjectMessage; both
			/// createObjectMessage overloads and wrapMessage end here.
			/// </summary>
			[LineNumberTable(new byte[] { 160, 85, 103, 185, 103, 103, 144 })]
			protected internal static com.ibm.jms.JMSObjectMessage proxyCreateObjectMessage(Message delegateMsg)
			{
				if (Trace.isOn)
					Trace.entry("com.ibm.mq.jms.MessageProxy", "proxyCreateObjectMessage(Message)", new object[1]
					{
            delegateMsg
          });
				com.ibm.jms.JMSObjectMessage jmsObjectMessage = com.ibm.jms.JMSMessage.createObjectMessage(delegateMsg);
				if (Trace.isOn)
					Trace.exit("com.ibm.mq.jms.MessageProxy", "proxyCreateObjectMessage(Message)", jmsObjectMessage);
				return jmsObjectMessage;
			}

			/// <summary>
			/// Wraps a stream-bodied message through JMSMessage.createStreamMessage; used by
			/// wrapMessage and createStreamMessage.
			/// </summary>
			[LineNumberTable(new byte[] { 160, 109, 103, 185, 103, 103, 144 })]
			protected internal static com.ibm.jms.JMSStreamMessage proxyCreateStreamMessage(Message delegateMsg)
			{
				if (Trace.isOn)
					Trace.entry("com.ibm.mq.jms.MessageProxy", "proxyCreateStreamMessage(Message)", new object[1]
					{
            delegateMsg
          });
				com.ibm.jms.JMSStreamMessage jmsStreamMessage = com.ibm.jms.JMSMessage.createStreamMessage(delegateMsg);
				if (Trace.isOn)
					Trace.exit("com.ibm.mq.jms.MessageProxy", "proxyCreateStreamMessage(Message)", jmsStreamMessage);
				return jmsStreamMessage;
			}

			/// <summary>
			/// Wraps a text message through JMSMessage.createTextMessage; both createTextMessage
			/// overloads and wrapMessage end here.
			/// </summary>
			[LineNumberTable(new byte[] { 160, 97, 103, 185, 103, 103, 144 })]
			protected internal static com.ibm.jms.JMSTextMessage proxyCreateTextMessage(Message delegateMsg)
			{
				if (Trace.isOn)
					Trace.entry("com.ibm.mq.jms.MessageProxy", "proxyCreateTextMessage(Message)", new object[1]
					{
            delegateMsg
          });
				com.ibm.jms.JMSTextMessage jmsTextMessage = com.ibm.jms.JMSMessage.createTextMessage(delegateMsg);
				if (Trace.isOn)
					Trace.exit("com.ibm.mq.jms.MessageProxy", "proxyCreateTextMessage(Message)", jmsTextMessage);
				return jmsTextMessage;
			}

			/// <summary>
			/// Protected constructor; this class is used through its static helpers in the code
			/// here and is not instantiated by MQSession.
			/// </summary>
			[LineNumberTable(154)]
			protected internal MessageProxy()
			{
			}

			/// <summary>
			/// Serialization constructor that hands the stored state to the base class's matching
			/// constructor; hidden from the Java-facing API.
			/// </summary>
			[HideFromJava]
			protected MessageProxy(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

	  internal int ackMode;

		/// <summary>
		/// The common-layer session that does all the real work; every public method dereferences
		/// it, so it must be set through setDelegate before any of them is called.
		/// </summary>
		protected internal com.ibm.msg.client.jms.JmsSession commonSess;

    internal bool transacted;

	  /// <summary>
	  /// Leaves commonSess null; whoever builds the session must follow with setDelegate, or the
	  /// first forwarded call fails on the null delegate.
	  /// </summary>
	  [LineNumberTable(new byte[] { 160, 164, 104, 103, 144, 103, 146 })]
	  internal MQSession()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "<init>()");
	    if (!Trace.isOn)
	      return;
	    Trace.exit(this, "com.ibm.mq.jms.MQSession", "<init>()");
	  }

	  [LineNumberTable(new byte[] { 163, 90, 103, 182, 103, 103 })]
		internal virtual void setDelegate(com.ibm.msg.client.jms.JmsSession newDelegate)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQSession", "setDelegate(JmsSession)", "setter", newDelegate);
			this.commonSess = newDelegate;
			@delegate = newDelegate;
		}

	  /// <summary>
	  /// Closes the delegate session; how producers and consumers created from it are affected is
	  /// decided by the delegate.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 160, 181, 103, 144, 139, 103, 146 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual void close()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "close()");
	    // If the delegate throws, the exception passes straight to the caller and the exit trace
	    // is not written; the same holds for every forwarding method below.
	    commonSess.close();
	    if (!Trace.isOn)
	      return;
	    Trace.exit(this, "com.ibm.mq.jms.MQSession", "close()");
	  }

	  /// <summary>
	  /// Forwards commit to the delegate, which decides whether the session is transacted and
	  /// throws if commit is not allowed.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 160, 200, 103, 144, 139, 103, 146 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual void commit()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "commit()");
	    commonSess.commit();
	    if (!Trace.isOn)
	      return;
	    Trace.exit(this, "com.ibm.mq.jms.MQSession", "commit()");
	  }

	  /// <summary>
	  /// Creates a browser over all messages on the queue: a null queue is passed down as null,
	  /// while a non-null queue must be an MQQueue because of the cast, and it is replaced by the
	  /// value validateDestination returns before reaching the delegate.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 160, 220, 103, 154, 102, 130, 99, 177, 119, 103,
	145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual QueueBrowser createBrowser(javax.jms.Queue queue)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createBrowser(Queue)", new object[1]
	      {
           queue
          });
	    // The MQ-layer browser is created empty and receives the delegate's browser through
	    // setDelegate only after the delegate call succeeds.
	    MQQueueBrowser mqQueueBrowser = new MQQueueBrowser();
	    com.ibm.msg.client.jms.JmsQueue jmsQueue = null;
	    if (queue != null)
	      jmsQueue = (com.ibm.msg.client.jms.JmsQueue) ((MQQueue) queue).validateDestination();
	    mqQueueBrowser.setDelegate((com.ibm.msg.client.jms.JmsQueueBrowser) commonSess.createBrowser(jmsQueue));
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createBrowser(Queue)", mqQueueBrowser);
	    return mqQueueBrowser;
	  }

	  /// <summary>
	  /// Same as the single-argument overload but also forwards the selector unchanged; a null or
	  /// empty selector is interpreted by the delegate, not here.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 160, 250, 103, 190, 102, 130, 99, 177, 120, 103,
	145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual QueueBrowser createBrowser(javax.jms.Queue queue, string messageSelector)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createBrowser(Queue,String)", new object[2]
	      {
           queue,
           messageSelector
          });
	    MQQueueBrowser mqQueueBrowser = new MQQueueBrowser();
	    com.ibm.msg.client.jms.JmsQueue jmsQueue = null;
	    if (queue != null)
	      jmsQueue = (com.ibm.msg.client.jms.JmsQueue) ((MQQueue) queue).validateDestination();
	    mqQueueBrowser.setDelegate((com.ibm.msg.client.jms.JmsQueueBrowser) commonSess.createBrowser(jmsQueue, messageSelector));
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createBrowser(Queue,String)", mqQueueBrowser);
	    return mqQueueBrowser;
	  }

	  /// <summary>
	  /// Asks the delegate for a new bytes message and wraps it with MessageProxy, so the caller
	  /// gets a com.ibm.jms.JMSBytesMessage rather than the common-layer object.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 161, 20, 103, 144, 113, 103, 145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual BytesMessage createBytesMessage()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createBytesMessage()");
	    com.ibm.jms.JMSBytesMessage jmsBytesMessage = MQSession.MessageProxy.proxyCreateBytesMessage(commonSess.createBytesMessage());
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createBytesMessage()", jmsBytesMessage);
	    return jmsBytesMessage;
	  }

	  /// <summary>
	  /// Picks the consumer wrapper from the argument's type before the delegate is called: a
	  /// javax.jms.Queue gives MQQueueReceiver, anything else gives MQTopicSubscriber.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 161, 40, 103, 250, 69, 104, 102, 130, 166, 130,
	99, 177, 119, 103, 145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual MessageConsumer createConsumer(javax.jms.Destination destination)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createConsumer(Destination)", new object[1]
	      {
           destination
          });
	    // A null destination is not a Queue, so it also gets an MQTopicSubscriber; for example
	    // createConsumer(null) builds an MQTopicSubscriber and passes null down to the delegate.
	    MQMessageConsumer mqMessageConsumer = !(destination is javax.jms.Queue) ? new MQTopicSubscriber() : new MQQueueReceiver();
	    com.ibm.msg.client.jms.JmsDestination jmsDestination = null;
	    // A non-null destination must be an MQDestination or the cast throws; the converted form
	    // returned by validateDestination is what the delegate sees.
	    if (destination != null)
	      jmsDestination = (com.ibm.msg.client.jms.JmsDestination) ((MQDestination) destination).validateDestination();
	    mqMessageConsumer.setDelegate((com.ibm.msg.client.jms.JmsMessageConsumer) commonSess.createConsumer(jmsDestination));
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createConsumer(Destination)", mqMessageConsumer);
	    return mqMessageConsumer;
	  }

	  /// <summary>
	  /// Like the one-argument overload, with the selector passed through to the delegate
	  /// unchanged.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 161, 75, 103, 254, 69, 104, 102, 130, 166, 130,
	99, 177, 120, 103, 145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual MessageConsumer createConsumer(javax.jms.Destination destination, string messageSelector)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createConsumer(Destination,String)", new object[2]
	      {
           destination,
           messageSelector
          });
	    MQMessageConsumer mqMessageConsumer = !(destination is javax.jms.Queue) ? new MQTopicSubscriber() : new MQQueueReceiver();
	    com.ibm.msg.client.jms.JmsDestination jmsDestination = null;
	    if (destination != null)
	      jmsDestination = (com.ibm.msg.client.jms.JmsDestination) ((MQDestination) destination).validateDestination();
	    mqMessageConsumer.setDelegate((com.ibm.msg.client.jms.JmsMessageConsumer) commonSess.createConsumer(jmsDestination, messageSelector));
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createConsumer(Destination,String)", mqMessageConsumer);
	    return mqMessageConsumer;
	  }

	  /// <summary>
	  /// Like the other overloads, with the selector and the noLocal flag both forwarded; the flag
	  /// is held as 0 or 1 and turned back into a bool for the trace and for the delegate call.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 159, 22, 162, 103, 255, 8, 69, 104, 102, 130,
	134, 130, 99, 177, 121, 103, 177 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual MessageConsumer createConsumer(javax.jms.Destination destination, string messageSelector, bool noLocal)
	  {
	    int num = noLocal ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createConsumer(Destination,String,boolean)", new object[3]
	      {
           destination,
           messageSelector,
           java.lang.Boolean.valueOf(num != 0)
          });
	    MQMessageConsumer mqMessageConsumer = !(destination is javax.jms.Queue) ? new MQTopicSubscriber() : new MQQueueReceiver();
	    com.ibm.msg.client.jms.JmsDestination jmsDestination = null;
	    if (destination != null)
	      jmsDestination = (com.ibm.msg.client.jms.JmsDestination) ((MQDestination) destination).validateDestination();
	    mqMessageConsumer.setDelegate((com.ibm.msg.client.jms.JmsMessageConsumer) commonSess.createConsumer(jmsDestination, messageSelector, num != 0));
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createConsumer(Destination,String,boolean)", mqMessageConsumer);
	    return mqMessageConsumer;
	  }

	  /// <summary>
	  /// Builds a durable subscription: the wrapper is always an MQTopicSubscriber, a non-null
	  /// topic must be an MQTopic, and the subscription name is passed on unchanged for the
	  /// delegate to validate.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 161, 150, 103, 190, 134, 130, 99, 145, 120, 103,
	177 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual TopicSubscriber createDurableSubscriber(javax.jms.Topic topic, string name)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createDurableSubscriber(Topic,String)", new object[2]
	      {
           topic,
           name
          });
	    MQTopicSubscriber mqTopicSubscriber = new MQTopicSubscriber();
	    com.ibm.msg.client.jms.JmsTopic jmsTopic = null;
	    if (topic != null)
	      jmsTopic = (com.ibm.msg.client.jms.JmsTopic) ((MQTopic) topic).validateDestination();
	    mqTopicSubscriber.setDelegate((com.ibm.msg.client.jms.JmsTopicSubscriber) commonSess.createDurableSubscriber(jmsTopic, name));
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createDurableSubscriber(Topic,String)", mqTopicSubscriber);
	    return mqTopicSubscriber;
	  }

	  /// <summary>
	  /// Durable-subscriber overload that also forwards the selector and noLocal; the flag
	  /// round-trips through an int before reaching the delegate as a bool.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 159, 4, 131, 103, 223, 12, 102, 130, 99, 145,
	122, 103, 177 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual TopicSubscriber createDurableSubscriber(javax.jms.Topic topic, string name, string selector, bool noLocal)
	  {
	    int num = noLocal ? 1 : 0;
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createDurableSubscriber(Topic,String,String,boolean)", new object[4]
	      {
           topic,
           name,
           selector,
           java.lang.Boolean.valueOf(num != 0)
          });
	    MQTopicSubscriber mqTopicSubscriber = new MQTopicSubscriber();
	    com.ibm.msg.client.jms.JmsTopic jmsTopic = null;
	    if (topic != null)
	      jmsTopic = (com.ibm.msg.client.jms.JmsTopic) ((MQTopic) topic).validateDestination();
	    mqTopicSubscriber.setDelegate((com.ibm.msg.client.jms.JmsTopicSubscriber) commonSess.createDurableSubscriber(jmsTopic, name, selector, num != 0));
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createDurableSubscriber(Topic,String,String,boolean)", mqTopicSubscriber);
	    return mqTopicSubscriber;
	  }

	  /// <summary>
	  /// Creates a map message on the delegate and wraps it with
	  /// MessageProxy.proxyCreateMapMessage.
	  /// </summary>
	  [LineNumberTable(new byte[] { 161, 212, 103, 144, 113, 103, 145 })]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual MapMessage createMapMessage()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createMapMessage()");
	    com.ibm.jms.JMSMapMessage jmsMapMessage = MQSession.MessageProxy.proxyCreateMapMessage(commonSess.createMapMessage());
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createMapMessage()", jmsMapMessage);
	    return jmsMapMessage;
	  }

	  /// <summary>
	  /// Creates a message with no body on the delegate and wraps it with the plain
	  /// MessageProxy.proxyCreateMessage helper.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 161, 232, 103, 144, 113, 103, 145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual javax.jms.Message createMessage()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createMessage()");
	    com.ibm.jms.JMSMessage jmsMessage = MQSession.MessageProxy.proxyCreateMessage(commonSess.createMessage());
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createMessage()", jmsMessage);
	    return jmsMessage;
	  }

	  /// <summary>
	  /// Creates an object message with no body set, then wraps it with MessageProxy.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 161, 252, 103, 144, 113, 103, 145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual ObjectMessage createObjectMessage()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createObjectMessage()");
	    com.ibm.jms.JMSObjectMessage jmsObjectMessage = MQSession.MessageProxy.proxyCreateObjectMessage(commonSess.createObjectMessage());
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createObjectMessage()", jmsObjectMessage);
	    return jmsObjectMessage;
	  }

	  [LineNumberTable(new byte[] { 158, 238, 170, 103, 186, 159, 4, 103, 146 })]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual ObjectMessage createObjectMessage(Serializable @object)
	  {
	    // Conversion happens before the trace check, so it runs whether or not tracing is on.
	    object obj = @object.ToObject();
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createObjectMessage(Serializable)", new object[1]
	      {
          obj
	      });
	    JmsSession commonSession = this.commonSess;
		com.ibm.jms.JMSObjectMessage jmsObjectMessage = MQSession.MessageProxy.proxyCreateObjectMessage(commonSession.createObjectMessage(@object));
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createObjectMessage(Serializable)", jmsObjectMessage);
	    return jmsObjectMessage;
	  }

	  /// <summary>
	  /// Chooses the producer wrapper in three ways: null gives a plain MQMessageProducer, a Queue
	  /// gives MQQueueSender, a Topic gives MQTopicPublisher, and any other non-null destination
	  /// falls back to MQMessageProducer.
	  /// </summary>
	  [LineNumberTable(new byte[] { 162, 39, 103, 250, 69, 108, 102, 98, 108, 102,
	130, 198, 99, 205, 151, 103, 145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual MessageProducer createProducer(javax.jms.Destination destination)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createProducer(Destination)", new object[1]
	      {
           destination
          });
	    // Type tests come before the destination is replaced below, so the wrapper reflects the
	    // caller's object; for example a Topic that is not a Queue yields MQTopicPublisher.
	    MQMessageProducer mqMessageProducer = !(null != destination) || !(destination is javax.jms.Queue) ? (!(null != destination) || !(destination is javax.jms.Topic) ? new MQMessageProducer() : new MQTopicPublisher()) : new MQQueueSender();
	    // Unlike the consumer methods, the parameter itself is overwritten with the validated
	    // destination and passed down without a further cast; null stays null, giving a producer
	    // with no fixed destination.
	    if (destination != null)
	      destination = ((MQDestination) destination).validateDestination();
	    mqMessageProducer.setDelegate((com.ibm.msg.client.jms.JmsMessageProducer) commonSess.createProducer(destination));
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createProducer(Destination)", mqMessageProducer);
	    return mqMessageProducer;
	  }

	  /// <summary>
	  /// Asks the delegate to build the queue from its name and casts the result to MQQueue, so the
	  /// delegate must return an MQQueue instance or the cast throws.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 162, 77, 103, 218, 119, 103, 145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual javax.jms.Queue createQueue(string queueName)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createQueue(String)", new object[1]
	      {
           queueName
          });
	    MQQueue mqQueue = (MQQueue) (com.ibm.msg.client.jms.JmsQueue) commonSess.createQueue(queueName);
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createQueue(String)", mqQueue);
	    return mqQueue;
	  }

	  /// <summary>
	  /// Creates a stream message on the delegate and wraps it with MessageProxy.
	  /// </summary>
	  [LineNumberTable(new byte[] { 162, 99, 103, 144, 113, 103, 145 })]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual StreamMessage createStreamMessage()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createStreamMessage()");
	    com.ibm.jms.JMSStreamMessage jmsStreamMessage = MQSession.MessageProxy.proxyCreateStreamMessage(commonSess.createStreamMessage());
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createStreamMessage()", jmsStreamMessage);
	    return jmsStreamMessage;
	  }

	  /// <summary>
	  /// The delegate creates the temporary queue and the result is wrapped in a new
	  /// MQTemporaryQueue, so callers receive this layer's type rather than the delegate's.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 162, 129, 103, 144, 108, 103, 103, 145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual TemporaryQueue createTemporaryQueue()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createTemporaryQueue()");
	    TemporaryQueue newDest = commonSess.createTemporaryQueue();
	    MQTemporaryQueue mqTemporaryQueue = new MQTemporaryQueue(newDest);
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createTemporaryQueue()", mqTemporaryQueue);
	    return mqTemporaryQueue;
	  }

	  /// <summary>
	  /// Same pattern as createTemporaryQueue: the delegate's temporary topic is wrapped in a new
	  /// MQTemporaryTopic.
	  /// </summary>
	  [LineNumberTable(new byte[] { 162, 150, 103, 144, 108, 103, 103, 145 })]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual TemporaryTopic createTemporaryTopic()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createTemporaryTopic()");
	    TemporaryTopic newDest = commonSess.createTemporaryTopic();
	    MQTemporaryTopic mqTemporaryTopic = new MQTemporaryTopic(newDest);
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createTemporaryTopic()", mqTemporaryTopic);
	    return mqTemporaryTopic;
	  }

	  /// <summary>
	  /// Creates a text message with no text set on the delegate and wraps it with MessageProxy.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 162, 170, 103, 144, 113, 103, 145 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual TextMessage createTextMessage()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createTextMessage()");
	    com.ibm.jms.JMSTextMessage jmsTextMessage = MQSession.MessageProxy.proxyCreateTextMessage(commonSess.createTextMessage());
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createTextMessage()", jmsTextMessage);
	    return jmsTextMessage;
	  }

	  /// <summary>
	  /// Creates a text message holding the given string, which is forwarded unchanged, including
	  /// null, and wraps the result.
	  /// </summary>
	  [LineNumberTable(new byte[] { 162, 190, 103, 186, 114, 103, 145 })]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual TextMessage createTextMessage(string @string)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createTextMessage(String)", new object[1]
	      {
           @string
          });
	    com.ibm.jms.JMSTextMessage jmsTextMessage = MQSession.MessageProxy.proxyCreateTextMessage(commonSess.createTextMessage(@string));
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createTextMessage(String)", jmsTextMessage);
	    return jmsTextMessage;
	  }

	  /// <summary>
	  /// Builds a topic by name through the delegate and casts it to MQTopic; a delegate result of
	  /// any other type makes the cast throw.
	  /// </summary>
	  [LineNumberTable(new byte[] { 162, 212, 103, 218, 119, 103, 145 })]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual javax.jms.Topic createTopic(string topicName)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "createTopic(String)", new object[1]
	      {
           topicName
          });
	    MQTopic mqTopic = (MQTopic) (com.ibm.msg.client.jms.JmsTopic) commonSess.createTopic(topicName);
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "createTopic(String)", mqTopic);
	    return mqTopic;
	  }

	  /// <summary>
	  /// Reads the mode from the delegate each time, so the answer always reflects the delegate
	  /// session's own setting.
	  /// </summary>
	  [LineNumberTable(new byte[] { 162, 234, 108, 103, 187 })]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual int getAcknowledgeMode()
	  {
	    int acknowledgeMode = commonSess.getAcknowledgeMode();
	    if (Trace.isOn)
	      Trace.data(this, "com.ibm.mq.jms.MQSession", "getAcknowledgeMode()", "getter", Integer.valueOf(acknowledgeMode));
	    return acknowledgeMode;
	  }

	  /// <summary>
	  /// Returns the application's listener, not the wrapper stored on the delegate: the delegate's
	  /// listener is cast to FacadeMessageListener and unwrapped, and null comes back when no
	  /// listener is set.
	  /// </summary>
	  [LineNumberTable(new byte[] { 162, 251, 241, 69, 98, 99, 135, 103, 150 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual MessageListener getMessageListener()
	  {
	    // The cast assumes the delegate's listener was installed through setMessageListener; any
	    // other listener type would make it throw.
	    FacadeMessageListener facadeMessageListener = (FacadeMessageListener) commonSess.getMessageListener();
	    MessageListener messageListener = null;
	    if (facadeMessageListener != null)
	      messageListener = FacadeMessageListener.getWrappedListener(facadeMessageListener);
	    if (Trace.isOn)
	      Trace.data(this, "com.ibm.mq.jms.MQSession", "getMessageListener()", "getter", messageListener);
	    return messageListener;
	  }

	  /// <summary>
	  /// Returns the delegate's transacted flag; the int round-trip only feeds the trace and does
	  /// not change the value.
	  /// </summary>
	  [LineNumberTable(new byte[] { 163, 20, 108, 103, 187 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public virtual bool getTransacted()
	  {
	    int num = commonSess.getTransacted() ? 1 : 0;
	    if (Trace.isOn)
	      Trace.data(this, "com.ibm.mq.jms.MQSession", "getTransacted()", "getter", java.lang.Boolean.valueOf(num != 0));
	    return num != 0;
	  }

	  /// <summary>
	  /// Forwards recover to the delegate, which restarts delivery of unacknowledged messages under
	  /// its own rules.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 163, 38, 103, 144, 139, 103, 146 })]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  public virtual void recover()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "recover()");
	    commonSess.recover();
	    if (!Trace.isOn)
	      return;
	    Trace.exit(this, "com.ibm.mq.jms.MQSession", "recover()");
	  }

	  /// <summary>
	  /// Forwards rollback to the delegate; whether it is allowed depends on the delegate session
	  /// being transacted.
	  /// </summary>
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 163, 58, 103, 144, 139, 103, 146 })]
	  public virtual void rollback()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "rollback()");
	    commonSess.rollback();
	    if (!Trace.isOn)
	      return;
	    Trace.exit(this, "com.ibm.mq.jms.MQSession", "rollback()");
	  }

	  /// <summary>
	  /// Forwards run to the delegate; this method declares no checked exception, unlike the
	  /// others.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 163, 78, 103, 144, 107, 103, 146 })]
	  public virtual void run()
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "run()");
	    commonSess.run();
	    if (!Trace.isOn)
	      return;
	    Trace.exit(this, "com.ibm.mq.jms.MQSession", "run()");
	  }

	  /// <summary>
	  /// Returns commonSess so other classes in this assembly can reach the common-layer session;
	  /// it is null until setDelegate has run.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [LineNumberTable(new byte[] { 163, 99, 103, 155 })]
	  internal virtual com.ibm.msg.client.jms.JmsSession getDelegate()
	  {
	    if (Trace.isOn)
	      Trace.data(this, "com.ibm.mq.jms.MQSession", "getDelegate()", "getter", commonSess);
	    return this.commonSess;
	  }

	  /// <summary>
	  /// Wraps a non-null listener in a FacadeMessageListener before registering it, so each
	  /// message is converted by MessageProxy on delivery; passing null registers null and clears
	  /// the listener.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [LineNumberTable(new byte[] { 163, 112, 103, 246, 69, 98, 99, 135, 110 })]
	  public virtual void setMessageListener(MessageListener listener)
	  {
	    if (Trace.isOn)
	      Trace.data(this, "com.ibm.mq.jms.MQSession", "setMessageListener(MessageListener)", "setter", listener);
	    FacadeMessageListener facadeMessageListener = null;
	    if (listener != null)
	      facadeMessageListener = new FacadeMessageListener(listener);
	    commonSess.setMessageListener(facadeMessageListener);
	  }

	  /// <summary>
	  /// Removes the durable subscription with the given name by forwarding to the delegate, which
	  /// reports unknown or active subscriptions.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [LineNumberTable(new byte[] { 163, 136, 103, 154, 108, 103, 146 })]
	  public virtual void unsubscribe(string name)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "unsubscribe(String)", new object[1]
	      {
           name
          });
	    commonSess.unsubscribe(name);
	    if (!Trace.isOn)
	      return;
	    Trace.exit(this, "com.ibm.mq.jms.MQSession", "unsubscribe(String)");
	  }

	  /// <summary>
	  /// Rebuilds a message from its flattened reference through the delegate, then wraps it with
	  /// MessageProxy.wrapMessage; a null result from the delegate is returned as null.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [LineNumberTable(new byte[] { 163, 154, 103, 186, 109, 103, 103, 145 })]
	  public virtual javax.jms.Message consume(byte[] flattenedRef)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "consume(byte [ ])", new object[1]
	      {
           flattenedRef
          });
	    javax.jms.Message wrapped = this.commonSess.consume(flattenedRef);
	    com.ibm.jms.JMSMessage jmsMessage = MQSession.MessageProxy.wrapMessage(wrapped);
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "consume(byte [ ])", jmsMessage);
	    return jmsMessage;
	  }

	  /// <summary>
	  /// Hands a batch of message references to the delegate for delivery, unwrapping
	  /// MQMessageReference wrappers first; a null or empty list returns at once without calling
	  /// the delegate.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [LineNumberTable(new byte[] { 163, 173, 103, 186, 108, 103, 147, 225, 72, 102,
	103, 104, 103, 104, 140, 109, 130, 140, 103, 147 })]
	  public virtual void deliver(List messageReferences)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "deliver(List)", new object[1]
	      {
           messageReferences
          });
	    // The trace exit value 1 marks the early-return path and 2 the path that called the
	    // delegate.
	    if (null == messageReferences || messageReferences.size() == 0)
	    {
	      if (Trace.isOn)
	        Trace.exit(this, "com.ibm.mq.jms.MQSession", "deliver(List)", 1);
	    }
	    else
	    {
	      // A new list is built so the caller's list is never changed; order is kept, so the
	      // delegate sees references in the caller's order.
	      java.util.ArrayList arrayList = new java.util.ArrayList();
	      Iterator iterator = messageReferences.iterator();
	      while (true)
	      {
	        if (!iterator.hasNext())
	          break;
	        object object1 = iterator.next();
	        // References made by recreateMessageReference arrive wrapped and are unwrapped here;
	        // an element that is neither wrapped nor already a JmsMessageReference makes the cast
	        // below throw, with nothing passed to the delegate.
	        if (object1 is MQMessageReference)
	          object1 = ((MQMessageReference)object1).getDelegate();
	        arrayList.add((com.ibm.msg.client.jms.JmsMessageReference)object1);
	      }
	      this.commonSess.deliver(arrayList);
	      if (!Trace.isOn)
	        return;
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "deliver(List)", 2);
	    }
	  }

	  /// <summary>
	  /// Forwards to the delegate with no tracing and no checked exception.
	  /// </summary>
	  [LineNumberTable(new byte[] { 163, 215, 109 })]
	  public virtual void clearMessageReferences()
	  {
	    this.commonSess.clearMessageReferences();
	  }

	  /// <summary>
	  /// Rebuilds a message reference from its flattened bytes through the delegate and wraps it in
	  /// MQMessageReference, the wrapper that deliver later unwraps.
	  /// </summary>
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [LineNumberTable(new byte[] { 163, 233, 103, 186, 109, 103, 103, 145 })]
	  public virtual JmsMessageReference recreateMessageReference(byte[] flatMR)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "recreateMessageReference(byte [ ])", new object[1]
	      {
           flatMR
          });
	    JmsMessageReference messageReference = this.commonSess.recreateMessageReference(flatMR);
	    MQMessageReference mqMessageReference = new MQMessageReference(messageReference);
	    if (Trace.isOn)
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "recreateMessageReference(byte [ ])", mqMessageReference);
	    return mqMessageReference;
	  }

	  /// <summary>
	  /// Accepts only MQQueue; an MQTopic throws JMSMQ1112 naming createConsumer() and the
	  /// destination's class, while null or any other type throws JMSMQ0003 with no inserts.
	  /// </summary>
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [LineNumberTable(new byte[] { 163, 254, 103, 186, 136, 102, 113, 119, 113, 103,
	178, 135, 200, 113, 103, 178, 135, 103, 178 })]
	  protected internal virtual void checkConsumerDestinationIsQueue(javax.jms.Destination destination)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "checkConsumerDestinationIsQueue(Destination)", new object[1]
	      {
           destination
          });
	    // The topic case is tested first so it gets the more specific message; for example a null
	    // destination fails both tests and reaches the JMSMQ0003 branch.
	    if (destination is MQTopic)
	    {
	      // The two inserts fill the method name and destination class into the message text built
	      // by NLSServices.
	      HashMap hashMap = new HashMap();
	      hashMap.put("XMSC_INSERT_METHOD", "createConsumer()");
	      hashMap.put("XMSC_INSERT_TYPE", destination.getClass().getName());
	      JMSException jmsException = (JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1112", hashMap);
	      if (Trace.isOn)
	        Trace.throwing(this, "com.ibm.mq.jms.MQSession", "checkConsumerDestinationIsQueue(Destination)", jmsException, 1);
	      throw jmsException;
	    }
	    else if (!(destination is MQQueue))
	    {
	      JMSException jmsException = (JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ0003", null);
	      if (Trace.isOn)
	        Trace.throwing(this, "com.ibm.mq.jms.MQSession", "checkConsumerDestinationIsQueue(Destination)", jmsException, 2);
	      throw jmsException;
	    }
	    else
	    {
	      if (!Trace.isOn)
	        return;
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "checkConsumerDestinationIsQueue(Destination)");
	    }
	  }

	  /// <summary>
	  /// Unlike the consumer check, null is allowed here and passes silently; any non-null
	  /// destination that is not an MQQueue throws JMSMQ1112 naming createProducer() and its class.
	  /// </summary>
	  [LineNumberTable(new byte[] { 164, 40, 103, 218, 142, 102, 113, 119, 113, 103,
	177, 135, 103, 178 })]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  protected internal virtual void checkProducerDestinationIsQueue(javax.jms.Destination destination)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "checkProducerDestinationIsQueue(Destination)", new object[1]
	      {
           destination
          });
	    if (null != destination)
	    {
	      if (!(destination is MQQueue))
	      {
	        HashMap hashMap = new HashMap();
	        hashMap.put("XMSC_INSERT_METHOD", "createProducer()");
	        hashMap.put("XMSC_INSERT_TYPE", destination.getClass().getName());
	        JMSException jmsException = (JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1112", hashMap);
	        if (Trace.isOn)
	          Trace.throwing(this, "com.ibm.mq.jms.MQSession", "checkProducerDestinationIsQueue(Destination)", jmsException);
	        throw jmsException;
	      }
	    }
	    if (!Trace.isOn)
	      return;
	    Trace.exit(this, "com.ibm.mq.jms.MQSession", "checkProducerDestinationIsQueue(Destination)");
	  }

	  /// <summary>
	  /// Mirror of checkConsumerDestinationIsQueue: an MQQueue throws JMSMQ1112, null or any other
	  /// non-MQTopic type throws JMSMQ0003, and only an MQTopic passes.
	  /// </summary>
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [LineNumberTable(new byte[] { 164, 72, 103, 186, 136, 102, 113, 119, 113, 103,
	178, 135, 200, 113, 103, 178, 135, 103, 178 })]
	  protected internal virtual void checkConsumerDestinationIsTopic(javax.jms.Destination destination)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "checkConsumerDestinationIsTopic(Destination)", new object[1]
	      {
           destination
          });
	    // The queue case is tested first so it receives the specific message with the method name
	    // and class inserts.
	    if (destination is MQQueue)
	    {
	      HashMap hashMap = new HashMap();
	      hashMap.put("XMSC_INSERT_METHOD", "createConsumer()");
	      hashMap.put("XMSC_INSERT_TYPE", destination.getClass().getName());
	      JMSException jmsException = (JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1112", hashMap);
	      if (Trace.isOn)
	        Trace.throwing(this, "com.ibm.mq.jms.MQSession", "checkConsumerDestinationIsTopic(Destination)", jmsException, 1);
	      throw jmsException;
	    }
	    else if (!(destination is MQTopic))
	    {
	      JMSException jmsException = (JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ0003", null);
	      if (Trace.isOn)
	        Trace.throwing(this, "com.ibm.mq.jms.MQSession", "checkConsumerDestinationIsTopic(Destination)", jmsException, 2);
	      throw jmsException;
	    }
	    else
	    {
	      if (!Trace.isOn)
	        return;
	      Trace.exit(this, "com.ibm.mq.jms.MQSession", "checkConsumerDestinationIsTopic(Destination)");
	    }
	  }

	  /// <summary>
	  /// Mirror of checkProducerDestinationIsQueue: null passes, and any non-null destination that
	  /// is not an MQTopic throws JMSMQ1112 with createProducer() and the class name.
	  /// </summary>
	  [Throws(new string[] {"javax.jms.JMSException"})]
	  [LineNumberTable(new byte[] { 164, 114, 103, 218, 142, 102, 113, 119, 113, 103,
	177, 135, 103, 178 })]
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  protected internal virtual void checkProducerDestinationIsTopic(javax.jms.Destination destination)
	  {
	    if (Trace.isOn)
	      Trace.entry(this, "com.ibm.mq.jms.MQSession", "checkProducerDestinationIsTopic(Destination)", new object[1]
	      {
           destination
          });
	    if (null != destination)
	    {
	      if (!(destination is MQTopic))
	      {
	        HashMap hashMap = new HashMap();
	        hashMap.put("XMSC_INSERT_METHOD", "createProducer()");
	        hashMap.put("XMSC_INSERT_TYPE", destination.getClass().getName());
	        JMSException jmsException = (JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1112", hashMap);
	        if (Trace.isOn)
	          Trace.throwing(this, "com.ibm.mq.jms.MQSession", "checkProducerDestinationIsTopic(Destination)", jmsException);
	        throw jmsException;
	      }
	    }
	    if (!Trace.isOn)
	      return;
	    Trace.exit(this, "com.ibm.mq.jms.MQSession", "checkProducerDestinationIsTopic(Destination)");
	  }

	  /// <summary>
	  /// Static constructor that writes an identifying string to the trace when tracing is on at
	  /// class load; it has no other effect.
	  /// </summary>
	  [LineNumberTable(new byte[] { 159, 120, 165, 103, 155 })]
	  static MQSession()
	  {
	    if (!Trace.isOn)
	      return;
	    Trace.data("com.ibm.mq.jms.MQSession", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQSession.java");
	  }

	  /// <summary>
	  /// Serialization constructor that only passes the stored state to the base class; commonSess
	  /// is not restored here, so setDelegate is needed before the session is used.
	  /// </summary>
	  [HideFromJava]
	  protected MQSession(SerializationInfo info, StreamingContext context)
      : base(info, context)
	  {
	  }
	}
}
