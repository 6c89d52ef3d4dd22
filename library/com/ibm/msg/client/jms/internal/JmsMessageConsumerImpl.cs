/*
 * Implements a JMS message consumer on top of a provider-level consumer. It offers blocking, timed
 * and no-wait receives, and asynchronous delivery through a nested adapter that the provider calls
 * for each message. The session supplies the acknowledge mode, a sync lock and an on-message lock.
 * The on-message lock keeps listener delivery and close() from overlapping, and the sync lock is
 * taken by close() and setMessageListener only when the session is not async. The state object
 * holds the closed state, and it is also the monitor that receive waits on and that start()
 * notifies. The provider consumer is attached after construction by setProviderConsumer and is set
 * to null again by emergencyClose.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using java.util.concurrent.locks;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.provider;
using _Component = javax.jms.MessageConsumer;
namespace com.ibm.msg.client.jms.@internal
{
	/// <summary>
	/// The class is both a consumer and a property context: the constructor stores the delivery
	/// mode, the no-local flag and an object identity as properties through the inherited setters.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsMessageConsumer" })]
	[global::System.Serializable]
	public class JmsMessageConsumerImpl : JmsPropertyContextImpl, JmsMessageConsumer, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, Map, _Component
	{
		// Adapter that setMessageListener registers with the provider consumer. For each message
		// it builds a JMS message and calls the application listener under the session's
		// on-message lock. It then decides whether to deliver the same message again, hand it to
		// poison handling, or emergency-close the consumer.
		[InnerClass(null, Modifiers.Private)]
		[Implements(new string[] { "com.ibm.msg.client.provider.ProviderMessageListener" })]
		[SourceFile("JmsMessageConsumerImpl.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class JmsProviderMessageListener : Object, ProviderMessageListener
		{
			private MessageListener jmsListener;

			// Obtained from the session in the same way close() obtains its lock, so a delivery in
			// progress holds close() off.
			private ReentrantLock onMessageLock;

			// Used only for reporting exceptions, and every use checks it for null first.
			private JmsConnectionImpl connection;

			// The outer consumer; this adapter reads and writes its private fields directly
			// (state, ack mode, recoverMessage, messageListenerSet).
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal JmsMessageConsumerImpl consumer;

			// Reads the on-message lock and the connection from the consumer's session once, here,
			// and keeps them for the adapter's lifetime.
			[LineNumberTable(new byte[] { 162, 200, 239, 54, 135, 135, 231, 71, 103, 218, 103, 113, 150, 103, 178 })]
			public JmsProviderMessageListener(JmsMessageConsumerImpl jmsConsumer, MessageListener listener)
			{
				consumer = jmsConsumer;
				jmsListener = null;
				onMessageLock = null;
				connection = null;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "<init>(MessageListener)", new object[] { listener });
				}
				jmsListener = listener;
				onMessageLock = jmsConsumer.session.getOnMessageLock();
				connection = (JmsConnectionImpl)jmsConsumer.session.getConnection();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "<init>(MessageListener)");
				}
			}

			// Reads JMSXDeliveryCount, or returns 1 when the property is absent or cannot be read
			// as an int. Both failure types are traced and swallowed, so this never throws either
			// of them. For example, a message on its third delivery yields 3, and onMessage then
			// marks it redelivered.
			[LineNumberTable(new byte[] { 163, 148, 103, 218, 226, 71, 109, 255, 11, 80, 226, 51, 97, 103, 242, 75, 226, 58, 98, 103, 243, 69, 103, 182 })]
			private int getDeliveryCount(ProviderMessage providermessage)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "getDeliveryCount(ProviderMessage)", new object[] { providermessage });
				}
				int result = 1;
				try
				{
					if (providermessage.propertyExists("JMSXDeliveryCount"))
					{
						result = providermessage.getIntProperty("JMSXDeliveryCount");
					}
				}
				catch (NumberFormatException ex)
				{
					NumberFormatException ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<NumberFormatException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "getDeliveryCount(ProviderMessage)", ex2, 1);
					}
				}
				catch (JMSException ex3)
				{
					JMSException ex4 = global::IKVM.Runtime.ByteCodeHelper.MapException<JMSException>(ex3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "getDeliveryCount(ProviderMessage)", ex4, 2);
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "getDeliveryCount(ProviderMessage)", Integer.valueOf(result));
				}
				return result;
			}

			// Asks the provider whether the message, at delivery count i, should be requeued. When
			// it should not, this returns true so onMessage delivers it again in place. When it
			// should, the message goes to the provider's poison handling and false ends the
			// delivery loop.
			[LineNumberTable(new byte[] { 163, 235, 116, 98, 194, 98, 145 })]
			[Throws(new string[] { "javax.jms.JMSException" })]
			private bool checkRequeue(ProviderMessage providermessage, int i)
			{
				int num;
				if (!consumer.providerConsumer.shouldMessageBeRequeued(i, providermessage))
				{
					num = 1;
				}
				else
				{
					num = 0;
					consumer.providerConsumer.handlePoisonMessage(providermessage);
				}
				return num != 0;
			}

			// Called when converting the message or running the listener threw. It wraps the
			// throwable in a JMSCC0037 exception, reports it to the connection, and then lets
			// checkRequeue decide on redelivery. If any of these steps throws, the consumer is
			// emergency-closed and false is returned, so the delivery loop stops.
			[LineNumberTable(new byte[] { 163, 194, 103, 255, 8, 69, 226, 70, 113, 172, 104, 173, 255, 1, 74, 226, 56, 97, 103, 241, 69, 171, 103, 182 })]
			private bool handleOnMessageThrowable(global::System.Exception throwable, ProviderMessage providermessage, int i)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "handleOnMessageThrowable(Throwable,ProviderMessage,int)", new object[] { throwable, providermessage, Integer.valueOf(i) });
				}
				int num = 0;
				try
				{
					JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0037", null);
					ex.setLinkedException(new Exception(throwable));
					if (connection != null)
					{
						connection.reportException(ex, false);
					}
					num = (checkRequeue(providermessage, i) ? 1 : 0);
				}
				catch (global::System.Exception ex2)
				{
					Exception ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<Exception>(ex2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					// A caught object that does not map to an Exception is rethrown as is instead
					// of closing the consumer.
					if (ex3 == null)
					{
						throw;
					}
					Exception ex4 = ex3;
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "handleOnMessageThrowable(Throwable,ProviderMessage,int)", ex4);
					}
					consumer.emergencyClose();
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "handleOnMessageThrowable(Throwable,ProviderMessage,int)", Boolean.valueOf(num != 0));
				}
				return num != 0;
			}

			// Runs after each delivery to bring the consumer in line with the session state. In
			// state 2 it calls stop(), which does nothing once the consumer is closed, and a
			// failure is reported to the connection. In state 3 it calls stopUnconditional(),
			// which skips the closed checks, and a failure is only traced. Any other state leaves
			// the consumer as it is.
			[LineNumberTable(new byte[] { 164, 0, 103, 176, 113, 181, 253, 74, 229, 56, 97, 103, 242, 71, 194, 253, 82, 226, 48, 97, 103, 242, 74, 104, 237, 70, 103, 176 })]
			private void attemptConsumerClose()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "attemptConsumerClose()");
				}
				int num = consumer.session.getState();
				if (num == 2)
				{
					try
					{
						consumer.stop();
					}
					catch (JMSException ex3)
					{
						JMSException ex4 = global::IKVM.Runtime.ByteCodeHelper.MapException<JMSException>(ex3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "attemptConsumerClose()", ex4, 2);
						}
						if (connection != null)
						{
							connection.reportException(ex4, false);
						}
					}
				}
				else if (num == 3)
				{
					try
					{
						consumer.stopUnconditional();
					}
					catch (JMSException ex)
					{
						JMSException ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<JMSException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "attemptConsumerClose()", ex2, 1);
						}
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "attemptConsumerClose()");
				}
			}

			// Provider callback for one message. It flags the consumer as inside a listener and
			// records this thread as the session's listener thread, which close() uses to refuse a
			// close from inside the listener. A non-null message is delivered while the on-message
			// lock is held, in a loop that can deliver the same message again. A null message
			// skips delivery but still runs attemptConsumerClose.
			[LineNumberTable(new byte[]
			{
				162, 223, 103, 218, 237, 69, 181, 227, 72, 203,
				242, 73, 209, 136, 98, 255, 1, 160, 120, 103,
				177, 109, 245, 159, 136, 100, 167, 246, 73, 124,
				144, 103, 255, 22, 160, 80, 103, 241, 69, 239,
				76, 103, 177, 109, 243, 59, 103, 177, 109, 225,
				159, 159, 98, 195, 127, 4, 109, 169, 173, 127,
				2, 103, 144, 109, 141, 103, 144, 249, 76, 253,
				121, 103, 177, 109, 255, 5, 159, 186, 98, 103,
				211, 99, 255, 9, 122, 103, 177, 109, 241, 3,
				132, 227, 72, 127, 1, 255, 16, 109, 103, 177,
				109, 243, 38, 237, 43, 98, 103, 243, 70, 103,
				111, 114, 115, 137, 171, 104, 252, 88, 103, 177,
				109, 231, 41, 103, 241, 69, 107, 228, 75, 103,
				177, 109, 231, 41, 105, 241, 69, 107, 232, 75,
				103, 177, 109, 225, 53, 166, 181, 103, 177, 109,
				227, 59, 226, 69, 98, 103, 177
			})]
			public void onMessage(ProviderMessage providermessage)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "onMessage(ProviderMessage)", new object[] { providermessage });
				}
				// Set before the try and cleared in the outer finally, so it stays true only while
				// this callback runs.
				consumer.messageListenerSet = true;
				try
				{
					consumer.session.messageListenerThread = Thread.currentThread();
					if (providermessage != null)
					{
						// Locked before the try so that the matching unlock in the finally runs
						// only when the lock was actually taken.
						onMessageLock.@lock();
						try
						{
							// True in transacted mode, since 0 is the javax.jms value for a
							// transacted session.
							bool flag = consumer.sessionAckMode == 0;
							try
							{
								// The pre-consume notification is sent once per message, not once
								// per redelivery pass.
								consumer.session.notifyMessagePreConsume(flag);
								// Counts passes over this message. For example, a first delivery
								// starts at 1 and is not marked redelivered; if a retry is chosen,
								// num becomes 2 and the next pass sets JMSRedelivered.
								int num = getDeliveryCount(providermessage);
								bool flag2 = false;
								while (true)
								{
									if (num > 1)
									{
										providermessage.setJMSRedelivered(true);
									}
									// A retry is dropped when the consumer state equals 3 by then.
									// In ack mode 1 or 3 the session transaction is rolled back
									// first. This return runs both finally blocks but skips
									// attemptConsumerClose and the clearing of
									// messageListenerThread.
									if (flag2 && consumer.state.equals(3))
									{
										if (consumer.sessionAckMode == 3 || consumer.sessionAckMode == 1)
										{
											consumer.session.rollbackTransaction();
										}
										if (Trace.isOn)
										{
											Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "onMessage(ProviderMessage)", 1);
										}
										return;
									}
									// Both flags are reset on each pass; failed records whether
									// this pass threw, and flag2 records whether another pass is
									// wanted.
									flag2 = false;
									bool failed = false;
									try
									{
										// A fresh JMS message is built from the provider message
										// on every pass, including redeliveries.
										Message jmsMessage = JmsMessageImpl.inboundJmsInstance(providermessage, consumer.session, consumer.session.getConnectionTypeName());
										// Cleared before the listener runs, so only a recover
										// issued during this call asks for redelivery.
										consumer.recoverMessage = false;
										// The delivery mode is read before the listener can act on
										// the message.
										int num3 = jmsMessage.getJMSDeliveryMode();
										jmsListener.onMessage(jmsMessage);
										// The recover check applies only in ack modes 1 and 3
										// (auto and dups-ok, as the trace text says) and only to
										// non-persistent messages, since 2 is
										// DeliveryMode.PERSISTENT.
										if ((consumer.sessionAckMode == 1 || consumer.sessionAckMode == 3) && num3 != 2)
										{
											if (Trace.isOn)
											{
												Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "In AUTO_ACKNOWLEDGE or DUPS_OK_ACKNOWLEDGE mode, checking for recover call");
											}
											if (consumer.recoverMessage)
											{
												consumer.recoverMessage = false;
												if (Trace.isOn)
												{
													Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "Redelivering message due to recover call");
												}
												// recoverMessage was set by recoverAsyncMessage
												// during the listener call, and checkRequeue decides
												// between a local retry and poison handling.
												flag2 = checkRequeue(providermessage, num);
											}
										}
									}
									catch (global::System.Exception ex7)
									{
										// Catches anything thrown by message conversion or by the
										// listener; handleOnMessageThrowable then chooses between
										// a retry and stopping.
										global::System.Exception ex10 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(ex7, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
										if (Trace.isOn)
										{
											Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "onMessage(ProviderMessage)", ex10, 1);
										}
										failed = true;
										flag2 = handleOnMessageThrowable(ex10, providermessage, num);
									}
									// Incremented even on the last pass, so it always holds the
									// count for a possible next delivery.
									num++;
									if (!flag2)
									{
										// Post-consume is sent only on the final pass, only when
										// that pass did not throw, and only in ack mode 1 or 3.
										// For example, a pass that threw and was not retried sends
										// no post-consume notification.
										if (!failed && (consumer.sessionAckMode == 3 || consumer.sessionAckMode == 1))
										{
											consumer.session.notifyMessagePostConsume();
										}
										break;
									}
								}
							}
							catch (global::System.Exception ex11)
							{
								// Handles failures outside the per-pass catch, such as the session
								// notifications or the rollback. The failure is wrapped as
								// JMSCC0007 with the exception and method name as inserts, the
								// consumer is emergency-closed, and the error is reported to the
								// connection. Nothing is rethrown to the provider.
								Exception ex12 = global::IKVM.Runtime.ByteCodeHelper.MapException<Exception>(ex11, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
								if (ex12 == null)
								{
									throw;
								}
								Exception ex2 = ex12;
								if (Trace.isOn)
								{
									Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "onMessage(ProviderMessage)", ex2, 2);
								}
								HashMap hashMap = new HashMap();
								hashMap.put("XMSC_INSERT_EXCEPTION", ex2);
								hashMap.put("XMSC_INSERT_METHOD", "onMessage");
								JMSException ex13 = (JMSException)JmsErrorUtils.createException("JMSCC0007", hashMap);
								ex13.setLinkedException(ex2);
								consumer.emergencyClose();
								if (connection != null)
								{
									connection.reportException(ex13, false);
								}
							}
						}
						finally
						{
							if (Trace.isOn)
							{
								Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "onMessage(ProviderMessage)", 1);
							}
							// Released before attemptConsumerClose runs, so the stop it may
							// trigger does not run under the on-message lock.
							onMessageLock.unlock();
						}
					}
					attemptConsumerClose();
					consumer.session.messageListenerThread = null;
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "onMessage(ProviderMessage)", 2);
					}
					// Runs even when an exception leaves the method, so close() from this thread
					// is refused only while the callback is active.
					consumer.messageListenerSet = false;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsProviderMessageListener", "onMessage(ProviderMessage)", 2);
				}
			}
		}

		private const long serialVersionUID = 5264547666759984190L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Written to trace by the static constructor.
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsMessageConsumerImpl.java";

		// Its use count is decremented in close(), which casts it to JmsDestinationImpl.
		private Destination destination;

		private string selector;

		// Also stored as the XMSC_NOLOCAL property by the constructor.
		private bool noLocal;

		// Attached after construction by setProviderConsumer and set to null by emergencyClose;
		// start, stopUnconditional, close and emergencyClose check it for null.
		private ProviderMessageConsumer providerConsumer;

		private MessageListener messageListener;

		private JmsSessionImpl session;

		// Set only by emergencyClose in this class. stop() and start() check it together with
		// state.isClosed(), because emergencyClose does not close the state object.
		protected internal bool closed;

		// Volatile and followed by memory barriers. stopUnconditional sets it and start() clears
		// it, and while it is set receiveNoWait returns null without asking the provider.
		private volatile bool inboundDisabled;

		// Set by recoverAsyncMessage and read and cleared by the listener loop around each
		// listener call.
		private bool recoverMessage;

		// Created as State(1). It is also the monitor that blocked receives wait on, that start()
		// notifies, and that stop, close and the timed receives lock.
		protected internal State state;

		// Copied once from the session at construction, so later changes to the session's mode are
		// not seen here.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int sessionAckMode;

		// Taken by close() and setMessageListener only when the session is not async; both release
		// it only if the current thread holds it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ReentrantLock sessionSyncLock;

		// True only while the adapter's onMessage runs; close() uses it to detect a close from
		// inside the listener.
		private bool messageListenerSet;

		[LineNumberTable(new byte[] { 159, 128, 165, 103, 187 })]
		// Class set-up hook that callers run first; the static constructor does the work.
		public static void tc() { }

		// Writes the sccsid to trace only if tracing is on when the class is first initialised.
		static JmsMessageConsumerImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "static", "SCCS id", sccsid);
			}
		}

		// Serialization constructor that only forwards to the base class. Java-style serialization
		// is refused separately by writeObject and readObject.
		[HideFromJava]
		protected JmsMessageConsumerImpl(SerializationInfo A_0, StreamingContext A_1)
			: base(A_0, A_1)
		{
		}

		// Binds the consumer to its session. No provider consumer exists yet, so the start() at
		// the end only clears inboundDisabled, and stop() only sets it. Either way the provider is
		// untouched until setProviderConsumer attaches one.
		[LineNumberTable(new byte[]
		{
			159, 111, 131, 234, 34, 135, 174, 231, 71, 236,
			76, 231, 71, 103, 255, 12, 69, 103, 103, 103,
			135, 172, 236, 69, 108, 204, 255, 5, 73, 226,
			57, 97, 103, 246, 71, 105, 102, 130, 166, 103,
			176
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JmsMessageConsumerImpl(JmsSessionImpl session, Destination destination, string selector, bool noLocal)
			: base(session, true)
		{
			closed = false;
			inboundDisabled = false;
			global::System.Threading.Thread.MemoryBarrier();
			recoverMessage = false;
			state = new State(1);
			messageListenerSet = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "<init>(JmsSessionImpl,Destination,String,boolean)", new object[] { session, destination, selector, Boolean.valueOf(noLocal) });
			}
			this.destination = destination;
			this.selector = selector;
			this.noLocal = noLocal;
			this.session = session;
			sessionSyncLock = session.getSessionSyncLock();
			sessionAckMode = session.getAcknowledgeMode();
			// The default delivery mode property is 2, which is DeliveryMode.PERSISTENT in
			// javax.jms.
			setIntProperty("deliveryMode", 2);
			setBooleanProperty("XMSC_NOLOCAL", noLocal);
			try
			{
				// The identity hash is stored as the object identity; a JMSException from the
				// setter is traced as expected and ignored.
				setLongProperty("XMSC_OBJECT_IDENTITY", global::java.lang.System.identityHashCode(this));
			}
			catch (JMSException ex)
			{
				JMSException ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<JMSException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "<init>(JmsSessionImpl,Destination,String,boolean)", "Caught expected exception", ex2);
				}
			}
			// Mirrors the session. A session in state 1 leaves inbound enabled; any other state
			// leaves inboundDisabled set, so receiveNoWait returns null until start() runs.
			if (session.getState() == 1)
			{
				start();
			}
			else
			{
				stop();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "<init>(JmsSessionImpl,Destination,String,boolean)");
			}
		}

		// Disables inbound and stops the provider consumer without checking either closed marker.
		// close() uses it, and the listener uses it when the session is in state 3.
		[LineNumberTable(new byte[]
		{
			162, 72, 103, 208, 142, 104, 171, 103, 178
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void stopUnconditional()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "stopUnconditional()");
			}
			// Set before the provider is stopped, so receiveNoWait already returns null while the
			// stop is in progress.
			inboundDisabled = true;
			global::System.Threading.Thread.MemoryBarrier();
			if (providerConsumer != null)
			{
				providerConsumer.stop();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "stopUnconditional()");
			}
		}

		// Guarded stop: under the state monitor it does nothing once the closed flag or the state
		// reports closed. It also waits for any timed receive that holds that monitor.
		[LineNumberTable(new byte[]
		{
			162, 94, 103, 176, 109, 117, 134, 143, 103, 144
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void stop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "stop()");
			}
			lock (state)
			{
				if (!closed && !state.isClosed())
				{
					stopUnconditional();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "stop()");
			}
		}

		// Closes the provider consumer and sets closed, without the session cleanup that close()
		// does. A provider close failure is traced, and the finally sets the fields either way.
		// The state object is not closed, so a later close() still decrements the destination use
		// count and removes the consumer from the session.
		[LineNumberTable(new byte[]
		{
			161, 220, 103, 240, 69, 104, 250, 76, 103, 240,
			69, 231, 70, 103, 230, 51, 103, 240, 69, 231,
			70, 103, 228, 43, 97, 103, 245, 70, 103, 240,
			69, 231, 70, 103, 227, 51, 226, 77, 130, 103,
			176
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void emergencyClose()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "emergencyClose()");
			}
			try
			{
				try
				{
					if (providerConsumer != null)
					{
						providerConsumer.close(false, null);
					}
				}
				catch (JMSException ex)
				{
					JMSException ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<JMSException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "emergencyClose()", ex2);
					}
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "emergencyClose()");
				}
				providerConsumer = null;
				closed = true;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "emergencyClose()");
			}
		}

		// When a provider consumer exists and neither closed marker is set, it wakes one thread
		// waiting on the state monitor and starts the provider. inboundDisabled is cleared in
		// every case, even when closed or before a provider is attached.
		[LineNumberTable(new byte[] { 162, 34, 103, 208, 136, 141, 149, 171, 236, 72, 175, 142, 103, 144 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void start()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "start()");
			}
			if (providerConsumer != null)
			{
				lock (state)
				{
					if (!closed && !state.isClosed())
					{
						global::java.lang.Object.instancehelper_notify(state);
						providerConsumer.start(false);
					}
				}
			}
			inboundDisabled = false;
			global::System.Threading.Thread.MemoryBarrier();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "start()");
			}
		}

		// Closes the consumer once. It first refuses a close from inside this consumer's own
		// listener (JMSCC3033) and stops inbound unless the session is the caller. Then it takes
		// the sync lock for non-async sessions, then the on-message lock so no delivery is in
		// progress, then the state monitor. When state.close() returns true it returns without the
		// cleanup.
		[LineNumberTable(new byte[] { 159, 93, 162, 103, 223, 0, 109, 103, 177, 225, 73, 159, 0, 113, 103, 177, 167, 195, 230, 70, 109, 171, 140, 230, 69, 141, 109, 103, 177, 255, 3, 88, 103, 176, 202, 109, 139, 243, 61, 109, 139, 225, 35, 176, 104, 173, 254, 83, 109, 139, 255, 19, 61,
			109, 139, 232, 49, 250, 76, 109, 139, 231, 53, 103, 176, 102, 164, 109, 139, 231, 53, 105, 176, 102, 168, 109, 139, 225, 61, 109, 107, 130, 103, 177 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void close(bool closingFromSession)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "close(boolean)", new object[] { Boolean.valueOf(closingFromSession) });
			}
			if (state.isClosed())
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "close(boolean)", 1);
				}
				return;
			}
			// Refused only when the calling thread is the session's recorded listener thread and a
			// listener callback is active at that moment.
			if (global::java.lang.Object.instancehelper_equals(Thread.currentThread(), session.messageListenerThread) && messageListenerSet)
			{
				JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC3033", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "close(boolean)", ex);
				}
				throw ex;
			}
			// When the session closes its consumers, closingFromSession is true and this stop is
			// skipped; an application close stops inbound before it waits for the locks.
			if (!closingFromSession)
			{
				stopUnconditional();
			}
			if (!session.isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				ReentrantLock onMessageLock = session.getOnMessageLock();
				onMessageLock.@lock();
				try
				{
					lock (state)
					{
						if (state.close())
						{
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "close(boolean)", 2);
							}
							return;
						}
						// Done under the state monitor, once per call that gets past
						// state.close().
						JmsDestinationImplProxy.decrementUseCount((JmsDestinationImpl)destination);
						if (providerConsumer != null)
						{
							// The provider gets the closingFromSession flag and the on-message
							// lock this thread already holds.
							providerConsumer.close(closingFromSession, onMessageLock);
						}
					}
					// Removal from the session happens after the state monitor is released but
					// while the on-message lock is still held.
					session.removeConsumer(this);
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "close(boolean)");
					}
					onMessageLock.unlock();
				}
			}
			finally
			{
				// Checking the holder makes one finally fit both cases, because async sessions
				// never took the lock.
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "close(boolean)", 3);
			}
		}

		// Guard run before each synchronous receive. The session's own check runs first, then the
		// call fails with JMSCC0033 if the session, not this consumer, has a message listener set.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[] { 162, 119, 103, 186, 108, 109, 102, 109, 113, 103, 177, 135, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkSynchronousUsage(string methodName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "checkSynchronousUsage(String)", new object[1] { methodName });
			}
			session.checkSynchronousUsage(methodName);
			if (session.getMessageListener() != null)
			{
				HashMap hashMap = new HashMap();
				hashMap.put("XMSC_INSERT_METHOD", methodName);
				JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0033", hashMap);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "checkSynchronousUsage(String)", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "checkSynchronousUsage(String)");
			}
		}

		// Shared tail of the receive calls, which pass 0 (receive), -1 (receiveNoWait) or the
		// remaining milliseconds (receive(long)). A provider message is converted and the session
		// is told one was consumed. A null result returns null without that notification.
		[LineNumberTable(new byte[] { 162, 148, 103, 255, 0, 74, 144, 237, 69, 99, 120, 130, 226, 69, 99, 98, 172, 103, 177 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Message receiveInboundMessage(long timeout)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receiveInboundMessage(long)", new object[1] { Long.valueOf(timeout) });
			}
			state.checkNotClosed("JMSCC0032");
			ProviderMessage providerMessage = providerConsumer.receive(timeout);
			Message result;
			if (providerMessage != null)
			{
				result = JmsMessageImpl.inboundJmsInstance(providerMessage, session, session.getConnectionTypeName());
			}
			else
			{
				result = null;
			}
			if (result != null)
			{
				session.notifyMessageConsumed(false);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receiveInboundMessage(long)", result);
			}
			return result;
		}

		// Blocking receive. While the session is in state 2 it waits on the state monitor in
		// 5-second slices, logging the stopped-connection message only once; interrupts are traced
		// and the wait goes on. State 3 yields null, and otherwise the provider is asked with
		// timeout 0.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 216, 103, 144, 203, 144, 98, 113, 163, 98,
			118, 198, 109, 113, 255, 47, 72, 229, 58, 98,
			103, 242, 69, 197, 110, 103, 178, 194, 106, 103,
			179
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Message receive()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive()");
			}
			checkSynchronousUsage("receive");
			state.checkNotClosed("JMSCC0032");
			// Flag that keeps the stopped-connection message to a single log entry per call.
			int num = 0;
			while (2 == session.getState())
			{
				if (num == 0)
				{
					num = 1;
					JmsConnectionImpl jmsConnectionImpl = (JmsConnectionImpl)session.getConnection();
					jmsConnectionImpl.logReceiveStoppedConnMsg();
				}
				try
				{
					lock (state)
					{
						// A bounded wait, so a state change that comes without a notify is still
						// seen within 5 seconds. The monitor is held only for the wait, not for
						// the later provider receive.
						global::java.lang.Object.instancehelper_wait(state, 5000L);
					}
				}
				catch (InterruptedException ex)
				{
					InterruptedException ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<InterruptedException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive()", ex2);
					}
				}
			}
			if (3 == session.getState())
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive()", null, 1);
				}
				return null;
			}
			Message message = receiveInboundMessage(0L);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive()", message, 2);
			}
			return message;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 189, 112, 103, 187
		})]
		public virtual MessageListener getMessageListener()
		{
			state.checkNotClosed("JMSCC0032");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "getMessageListener()", "getter", messageListener);
			}
			return messageListener;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 203, 112, 103, 187
		})]
		public virtual string getMessageSelector()
		{
			state.checkNotClosed("JMSCC0032");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "getMessageSelector()", "getter", selector);
			}
			return selector;
		}

		// Application close: closingFromSession is false, so inbound is stopped before the locks
		// are taken.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 68, 103, 144, 103, 103, 146
		})]
		public virtual void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "close()");
			}
			close(false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "close()");
			}
		}

		// Timed receive. A timeout of 0 delegates to the blocking receive(), and a negative one
		// fails with JMSCC0107. The body holds the state monitor, which the wait releases. While
		// the session is in state 2 it waits up to the timeout; if the session reaches state 1,
		// the remaining time becomes the provider timeout.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161, 17, 103, 223, 0, 226, 69, 101, 103, 103,
			178, 162, 139, 162, 173, 240, 69, 101, 102, 114,
			114, 103, 178, 168, 110, 119, 167, 103, 102, 120,
			148, 255, 1, 72, 249, 58, 98, 103, 255, 0,
			69, 103, 144, 110, 109, 98, 142, 103, 178, 171,
			101, 103, 117, 146, 103, 178, 252, 70, 110, 103,
			178, 171, 136, 152, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Message receive(long millisParam)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive(long)", new object[1] { Long.valueOf(millisParam) });
			}
			long timeout = millisParam;
			// Checked before the synchronous-usage guard, so the blocking path runs that guard
			// inside receive() instead.
			if (0 == timeout)
			{
				Message message = receive();
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive(long)", message, 1);
				}
				return message;
			}
			checkSynchronousUsage("receive");
			Message result;
			lock (state)
			{
				state.checkNotClosed("JMSCC0032");
				if (0 > timeout)
				{
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_INSERT_TIMEOUT", Long.valueOf(timeout));
					JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC0107", hashMap);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive(long)", ex);
					}
					throw ex;
				}
				if (2 == session.getState())
				{
					JmsConnectionImpl jmsConnectionImpl = (JmsConnectionImpl)session.getConnection();
					jmsConnectionImpl.logReceiveStoppedConnMsg();
					// For example, with a timeout of 1000 and a session that returns to state 1
					// after 300 ms, endTime - now leaves 700 for the provider receive.
					long startTime = global::java.lang.System.currentTimeMillis();
					long endTime = startTime + timeout;
					long now = startTime;
					while (2 == session.getState() && now < endTime)
					{
						try
						{
							// Waits only for the time still left; after a wake or an interrupt,
							// now is refreshed and the loop checks the state again.
							global::java.lang.Object.instancehelper_wait(state, endTime - now);
						}
						catch (InterruptedException ex2)
						{
							InterruptedException ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<InterruptedException>(ex2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive(long)", ex3);
							}
						}
						now = global::java.lang.System.currentTimeMillis();
					}
					if (1 == session.getState())
					{
						// The clamp keeps the remainder from going negative when the wake came
						// after endTime.
						timeout = global::java.lang.Math.max(0L, endTime - now);
					}
					else if (2 == session.getState())
					{
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive(long)", null, 2);
						}
						return null;
					}
					// A zero remainder returns null instead of passing 0 on, since 0 is the value
					// receive() passes for its blocking call.
					if (timeout == 0L)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive(long)", "timeout has expired, so returning null");
							Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive(long)", null, 5);
						}
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive(long)", null, 3);
						}
						return null;
					}
				}
				if (3 == session.getState())
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive(long)", null, 4);
					}
					return null;
				}
				// The provider receive runs while the state monitor is held, so stop() and
				// start(), which lock the same monitor, wait until it returns.
				result = receiveInboundMessage(timeout);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receive(long)", result, 5);
			}
			return result;
		}

		// Non-blocking receive. While inboundDisabled is set, or the session is in any state other
		// than 1, it returns null without asking the provider. State 2 also logs the
		// stopped-connection message.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			161, 133, 103, 176, 139, 194, 173, 144, 138, 110,
			105, 98, 110, 118, 166, 143, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Message receiveNoWait()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receiveNoWait()");
			}
			checkSynchronousUsage("receiveNoWait");
			Message message = null;
			lock (state)
			{
				state.checkNotClosed("JMSCC0032");
				if (!inboundDisabled)
				{
					if (session.getState() == 1)
					{
						message = receiveInboundMessage(-1L);
					}
					else if (session.getState() == 2)
					{
						JmsConnectionImpl jmsConnectionImpl = (JmsConnectionImpl)session.getConnection();
						jmsConnectionImpl.logReceiveStoppedConnMsg();
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "receiveNoWait()", message);
			}
			return message;
		}

		// Switches between synchronous and asynchronous delivery. Null clears the provider's
		// listener and registers the consumer with the session as synchronous. A non-null listener
		// is wrapped in a new adapter and registered as asynchronous. In both cases the provider
		// is updated before the field and the session registration.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			161, 172, 103, 218, 109, 203, 144, 131, 108, 103,
			108, 162, 104, 108, 103, 240, 70, 109, 139, 227,
			61, 109, 107, 130, 103, 176
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMessageListener(MessageListener listener)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "setMessageListener(MessageListener)", new object[] { listener });
			}
			if (!session.isAsync())
			{
				sessionSyncLock.@lock();
			}
			try
			{
				state.checkNotClosed("JMSCC0032");
				if (listener == null)
				{
					providerConsumer.setMessageListener(null);
					messageListener = listener;
					session.registerSyncConsumer(this);
				}
				else
				{
					JmsProviderMessageListener providerMessageListener = new JmsProviderMessageListener(this, listener);
					providerConsumer.setMessageListener(providerMessageListener);
					messageListener = listener;
					session.registerAsyncConsumer(this);
				}
			}
			finally
			{
				if (sessionSyncLock.isHeldByCurrentThread())
				{
					sessionSyncLock.unlock();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "setMessageListener(MessageListener)");
			}
		}

		// Null before setProviderConsumer is called and after emergencyClose.
		[LineNumberTable(new byte[]
		{
			162, 10, 103, 187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ProviderMessageConsumer getProviderConsumer()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "getProviderConsumer()", "getter", providerConsumer);
			}
			return providerConsumer;
		}

		// Only assigns the field; the provider consumer is started only by start().
		[LineNumberTable(new byte[]
		{
			162, 22, 103, 182, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setProviderConsumer(ProviderMessageConsumer providerConsumer)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "setProviderConsumer(ProviderMessageConsumer)", "setter", providerConsumer);
			}
			this.providerConsumer = providerConsumer;
		}

		// Fails with JMSCC1112 when this object is a QueueReceiver, passing the method name and
		// the runtime class name as inserts; otherwise returns the no-local flag given at
		// construction.
		[LineNumberTable(new byte[]
		{
			164, 60, 103, 144, 176, 104, 102, 113, 119, 113,
			103, 177, 135, 103, 187
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getNoLocal()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "getNoLocal()");
			}
			state.checkNotClosed("JMSCC0032");
			if (this is QueueReceiver)
			{
				HashMap hashMap = new HashMap();
				hashMap.put("XMSC_INSERT_METHOD", "getNoLocal()");
				hashMap.put("XMSC_INSERT_TYPE", global::java.lang.Object.instancehelper_getClass(this).getName());
				JMSException ex = (JMSException)JmsErrorUtils.createException("JMSCC1112", hashMap);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "getNoLocal()", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "getNoLocal()", Boolean.valueOf(noLocal));
			}
			return noLocal;
		}

		// Only sets a flag. The listener loop reads it after the application listener returns, and
		// only in ack modes 1 and 3 for non-persistent messages. Set outside a listener call, it
		// is cleared before the next delivery and has no effect.
		[LineNumberTable(new byte[]
		{
			164, 88, 103, 176, 103, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void recoverAsyncMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "recoverAsyncMessage()");
			}
			recoverMessage = true;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "recoverAsyncMessage()");
			}
		}

		// Java serialization hook that always throws NotSerializableException naming the consumer
		// interface, so a consumer cannot be written to an object stream.
		[Throws(new string[] { "java.io.IOException" })]
		[LineNumberTable(new byte[] { 164, 102, 103, 186, 107, 103, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void writeObject(ObjectOutputStream objectoutputstream)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "writeObject(ObjectOutputStream)", new object[] { objectoutputstream });
			}
			NotSerializableException ex = new NotSerializableException("com.ibm.msg.client.jms.JmsMessageConsumer");
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "writeObject(ObjectOutputStream)", ex);
			}
			throw ex;
		}

		// Matching read hook: it always throws, so a consumer cannot be rebuilt from an object
		// stream either.
		[Throws(new string[] { "java.io.IOException" })]
		[LineNumberTable(new byte[] { 164, 115, 103, 186, 107, 103, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void readObject(ObjectInputStream objectinputstream)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "readObject(ObjectInputStream)", new object[] { objectinputstream });
			}
			NotSerializableException ex = new NotSerializableException("com.ibm.msg.client.jms.JmsMessageConsumer");
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageConsumerImpl", "readObject(ObjectInputStream)", ex);
			}
			throw ex;
		}
	}
}
