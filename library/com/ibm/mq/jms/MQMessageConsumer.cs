/*
 * Exposes a JMS message consumer by forwarding every call to a common-layer consumer held in
 * commonConsumer, which setDelegate supplies after construction. Messages coming back from
 * receive, receiveNoWait and receive(long) are passed through MQSession.MessageProxy.wrapMessage
 * before being returned. Listeners go the other way: setMessageListener wraps the caller's
 * listener in a FacadeMessageListener, which wraps each delivered message before calling it, and
 * getMessageListener unwraps the facade so callers get back the object they registered. Since
 * neither constructor sets commonConsumer, setDelegate must run before any forwarding method, or
 * that method throws a NullReferenceException.
 */
namespace com.ibm.mq.jms
{
	[global::System.Serializable]
	public class MQMessageConsumer : MQRoot, global::javax.jms.MessageConsumer, global::com.ibm.msg.client.jms.JmsMessageConsumer, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map
	{
	// Runs the class initialiser; callers call it before using the class.
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[System.Runtime.CompilerServices.SpecialName]
	public static void jj()
	{
	}

	/// <summary>
	/// Runs once per type load and, only when tracing is on, records an identifying string for this
	/// class in the trace.
	/// </summary>
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 131, 69, 103, 155 })]
	static MQMessageConsumer()
	{
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQMessageConsumer", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQMessageConsumer.java");
	}

	/// <summary>
	/// Rebuilds an instance from serialized data by handing everything to the base constructor; it
	/// sets nothing here, so commonConsumer is left null.
	/// </summary>
	[global::IKVM.Attributes.HideFromJavaAttribute]
	protected MQMessageConsumer(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
	{
	}

	/// <summary>
	/// Adapter placed between the common-layer consumer and the application's listener, so the
	/// application sees wrapped messages during asynchronous delivery just as it does from receive.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("MQMessageConsumer.java")]
	[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
	internal sealed class FacadeMessageListener : global::java.lang.Object, global::javax.jms.MessageListener
	{
		/// <summary>
		/// Called by the common-layer consumer for each asynchronous message; it wraps the message
		/// and hands it on to the stored listener.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 214, 103, 250, 69, 135, 108, 103, 146 })]
		public void onMessage(global::javax.jms.Message message)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.FacadeMessageListener", "onMessage(Message)", new global::System.Object[] { message });
			global::com.ibm.jms.JMSMessage jMSMessage = global::com.ibm.mq.jms.MQSession.MessageProxy.wrapMessage(message);
			// Forwards on the delivering thread and lets any exception from the application's
			// listener propagate back to the caller of onMessage.
			listener.onMessage(jMSMessage);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.FacadeMessageListener", "onMessage(Message)");
		}

		/// <summary>
		/// Stores the application's listener; setMessageListener only builds a facade for a
		/// non-null listener, so the stored reference is not null on that path.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 195, 232, 56, 231, 73, 103, 186, 103, 103, 146 })]
		public FacadeMessageListener(global::javax.jms.MessageListener ml)
		{
			listener = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.FacadeMessageListener", "<init>(MessageListener)", new global::System.Object[] { ml });
			listener = ml;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.FacadeMessageListener", "<init>(MessageListener)");
		}

		/// <summary>
		/// Static accessor that lets the outer class read the private listener field of a given
		/// facade; getMessageListener uses it to unwrap.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTableAttribute(299)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static global::javax.jms.MessageListener getListener(global::com.ibm.mq.jms.MQMessageConsumer.FacadeMessageListener facadeListener)
		{
			return facadeListener.listener;
		}

		private global::javax.jms.MessageListener listener;
	}

	/// <summary>
	/// Version stamp that Java-style serialization compares when reading a stored instance back.
	/// </summary>
	internal const long serialVersionUID = 1357803352856448348L;

	internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	/// <summary>
	/// Consumer that does the actual work; it stays null until setDelegate assigns it.
	/// </summary>
	protected internal global::com.ibm.msg.client.jms.JmsMessageConsumer commonConsumer;

	public virtual void close()
	{
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQMessageConsumer", "close()");
            commonConsumer.close();
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQMessageConsumer", "close()");
	}

	/// <summary>
	/// Picks the destination type by asking which interface the delegate implements, testing topic
	/// subscriber before queue receiver.
	/// </summary>
	public virtual global::javax.jms.Destination getDestination()
	{
		global::com.ibm.mq.jms.MQDestination mQDestination = null;
		// A delegate implementing neither interface leaves the result null, so null is returned
		// and traced.
		if (commonConsumer is global::com.ibm.msg.client.jms.JmsTopicSubscriber)
		{
			// The subscriber's topic must be an MQTopic, otherwise this cast throws
			// InvalidCastException.
			mQDestination = (global::com.ibm.mq.jms.MQTopic)((global::com.ibm.msg.client.jms.JmsTopicSubscriber)commonConsumer).getTopic();
		}
		else if (commonConsumer is global::com.ibm.msg.client.jms.JmsQueueReceiver)
		{
			// The queue is cast to JmsQueue and then to MQQueue; a queue of any other type makes
			// the cast throw.
			mQDestination = (global::com.ibm.mq.jms.MQQueue)(global::com.ibm.msg.client.jms.JmsQueue)((global::com.ibm.msg.client.jms.JmsQueueReceiver)commonConsumer).getQueue();
		}
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQMessageConsumer", "getDestination()", "getter", mQDestination);
		return mQDestination;
	}

	public virtual global::javax.jms.MessageListener getMessageListener()
	{
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQMessageConsumer", "getMessageListener()");
		// This cast requires that the delegate's listener was set through setMessageListener here;
		// a listener of another type set directly on the delegate makes the cast throw
		// InvalidCastException.
		global::com.ibm.mq.jms.MQMessageConsumer.FacadeMessageListener facadeMessageListener = (global::com.ibm.mq.jms.MQMessageConsumer.FacadeMessageListener)commonConsumer.getMessageListener();
		if (facadeMessageListener == null)
		{
			// The last trace argument tells the two exit paths apart: 1 when no listener is set, 2
			// when one is unwrapped.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQMessageConsumer", "getMessageListener()", null, 1);
			return null;
		}
		// Returns the application's own listener object, not the facade, so it compares equal to
		// what was passed to setMessageListener.
		global::javax.jms.MessageListener messageListener = global::com.ibm.mq.jms.MQMessageConsumer.FacadeMessageListener.getListener(facadeMessageListener);
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQMessageConsumer", "getMessageListener()", messageListener, 2);
		return messageListener;
	}

	public virtual string getMessageSelector()
	{
		string text = commonConsumer.getMessageSelector();
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQMessageConsumer", "getMessageSelector()", "getter", text);
		return text;
	}

	public virtual global::javax.jms.Message receive()
	{
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQMessageConsumer", "receive()");
		// Blocks in the delegate until a message arrives; only the wrapping step is added here.
		global::javax.jms.Message message = commonConsumer.receive();
		global::com.ibm.jms.JMSMessage jMSMessage = global::com.ibm.mq.jms.MQSession.MessageProxy.wrapMessage(message);
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQMessageConsumer", "receive()", jMSMessage);
		return jMSMessage;
	}

	public virtual global::javax.jms.Message receive(long timeout)
	{
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQMessageConsumer", "receive(long)", new global::System.Object[]
			{
				global::java.lang.Long.valueOf(timeout)
			});
		// The timeout goes to the delegate unchanged, so its meaning, including how zero is
		// treated, is decided there.
		global::javax.jms.Message message = commonConsumer.receive(timeout);
		global::com.ibm.jms.JMSMessage jMSMessage = global::com.ibm.mq.jms.MQSession.MessageProxy.wrapMessage(message);
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQMessageConsumer", "receive(long)", jMSMessage);
		return jMSMessage;
	}

	public virtual global::javax.jms.Message receiveNoWait()
	{
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQMessageConsumer", "receiveNoWait()");
		global::javax.jms.Message message = commonConsumer.receiveNoWait();
		global::com.ibm.jms.JMSMessage jMSMessage = global::com.ibm.mq.jms.MQSession.MessageProxy.wrapMessage(message);
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQMessageConsumer", "receiveNoWait()", jMSMessage);
		return jMSMessage;
	}

	/// <summary>
	/// Installs the consumer that the forwarding methods use.
	/// </summary>
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 136, 103, 182, 103, 135 })]
	internal virtual void setDelegate(global::com.ibm.msg.client.jms.JmsMessageConsumer consumer)
	{
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQMessageConsumer", "setDelegate(JmsMessageConsumer)", "setter", consumer);
		commonConsumer = consumer;
		// Also stores the same consumer in @delegate, so both references point at one object.
		@delegate = consumer;
	}

	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 153, 103, 250, 69, 98, 99, 135, 108, 103, 146 })]
	public virtual void setMessageListener(global::javax.jms.MessageListener listener)
	{
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQMessageConsumer", "setMessageListener(MessageListener)", new global::System.Object[] { listener });
		// Passing null forwards null to the delegate, which clears the listener instead of
		// wrapping it.
		global::com.ibm.mq.jms.MQMessageConsumer.FacadeMessageListener facadeMessageListener = null;
		if (listener != null)
			facadeMessageListener = new global::com.ibm.mq.jms.MQMessageConsumer.FacadeMessageListener(listener);
            commonConsumer.setMessageListener(facadeMessageListener);
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQMessageConsumer", "setMessageListener(MessageListener)");
	}

	/// <summary>
	/// Only traces entry and exit; the instance cannot be used until setDelegate is called.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 14, 104, 103, 144, 103, 146 })]
	internal MQMessageConsumer()
	{
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQMessageConsumer", "<init>()");
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQMessageConsumer", "<init>()");
	}

	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 177, 108, 103, 187 })]
	public virtual bool getNoLocal()
	{
		// The delegate's flag is turned into 1 or 0 and back, so true gives num 1 and returns
		// true, and false gives 0 and returns false.
		int num = (commonConsumer.getNoLocal() ? 1 : 0);
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQMessageConsumer", "getNoLocal()", "getter", global::java.lang.Boolean.valueOf(num != 0));
		return num != 0;
	}
	}
}
