/*
 * Runs one session of a direct publish/subscribe connection as a provider object that other layers
 * call for messages, producers, consumers and temporary topics. Delivery is switched by start and
 * stop, which act on a SessionDispatcher and then on each registered consumer while holding the
 * session's monitor. Incoming messages arrive through enqueue and go onto the dispatch queue that
 * dispatcher was built on. Consumers and producers join two Vectors when they are created and
 * leave them through the closed callbacks, and every loop over consumers works on a clone. Once
 * close begins, active is false, and from then on the methods that test isClosed throw
 * IllegalStateException. Static fields, fixed by the first session built in the process, decide
 * whether later sessions share one queue and one dispatcher.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	/// <summary>
	/// Session of a direct publish/subscribe connection. It creates messages, producers,
	/// non-durable topic consumers and temporary topics. It controls delivery through a dispatch
	/// queue, which is either the session's own or, when thread pooling is on, shared by all
	/// sessions. Queues, browsers, temporary queues, durable subscriptions, rollback and recover
	/// are refused with exceptions.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.provider.ProviderSession", 
		"com.ibm.disthub2.spi.ClientLogConstants", 
		"com.ibm.disthub2.spi.ClientExceptionConstants"
	})]
	[Serializable]
	public class SessionImpl : DHPropertyContext, global::com.ibm.msg.client.provider.ProviderSession, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, global::com.ibm.disthub2.spi.ClientLogConstants, global::com.ibm.disthub2.spi.LogConstants, global::com.ibm.disthub2.spi.BuildConstants, global::com.ibm.disthub2.spi.ClientExceptionConstants, global::com.ibm.disthub2.spi.ExceptionConstants
	{
		// Creates an empty bytes message bound to this session. A closed session throws
		// IllegalStateException before anything is allocated.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderBytesMessage createBytesMessage()
		{
			// Every trace call in this class sits behind a Trace.isOn test, so with tracing off
			// the method does no trace work at all. The same flag local is then reused for the
			// debug test and the closed test that follow, so its meaning changes from step to
			// step.
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createBytesMessage()");
			}
			// The debug object is a second channel, separate from Trace. Methods that use it write
			// one record on entry, with the method name and arguments, and a matching record on
			// the way out, with the result. Each record sits behind its own debugIt test.
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "createBytesMessage");
			}
			// The closed test runs after the entry records but before anything is allocated, so a
			// refused call leaves nothing behind. isClosed reads active, and close() clears active
			// before any other step, so a session that is partway through closing already refuses
			// new messages.
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				// The reason text comes from ExceptionBuilder and a fixed numeric key. Every
				// closed-session refusal in this class uses this same key and the javax.jms
				// IllegalStateException type. Callers therefore get the same error whichever
				// method they called.
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					// The throwing record is written before the throw, so a trace shows which
					// method refused the call and which exception object it raised.
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createBytesMessage()", ex);
				}
				throw ex;
			}
			// No body or properties are set here. The session is attached next, so the message
			// keeps a reference to the session that made it.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.BytesMessageImpl bytesMessageImpl = new global::com.ibm.msg.client.wmq.v6.direct.@internal.BytesMessageImpl();
			bytesMessageImpl.setSession(this);
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				// The exit debug record carries the new message and pairs with the entry record
				// written above.
				SessionImpl.debug.debug(-142394261359015L, "createBytesMessage", bytesMessageImpl);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createBytesMessage()", bytesMessageImpl);
			}
			return bytesMessageImpl;
		}

		// Creates an empty map message bound to this session. A closed session throws
		// IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderMapMessage createMapMessage()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createMapMessage()");
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "createMapMessage");
			}
			// Same closed guard and same error key as createBytesMessage; only the trace strings
			// name this method.
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed()", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createMapMessage()", ex);
				}
				throw ex;
			}
			// A map message is built and attached the same way as the bytes message. The step
			// after attachment is what sets it apart from the other message types.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.MapMessageImpl mapMessageImpl = new global::com.ibm.msg.client.wmq.v6.direct.@internal.MapMessageImpl();
			mapMessageImpl.setSession(this);
			// Map messages take the session's name style, which came from the connection. The
			// other message types do not receive it.
			mapMessageImpl.mapNameStyle = this.mapNameStyle;
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "createMapMessage", mapMessageImpl);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createMapMessage()", mapMessageImpl);
			}
			return mapMessageImpl;
		}

		// Creates an empty message bound to this session. A closed session throws
		// IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderMessage createMessage()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createMessage()");
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "createMessage");
			}
			// Same guard as the other factory methods. A closed session gets the shared
			// IllegalStateException before any message object exists.
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createMessage()", ex);
				}
				throw ex;
			}
			// This is the plain message type with no typed body. Attachment to the session follows
			// the same order as for the typed messages.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl messageImpl = new global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl();
			messageImpl.setSession(this);
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "createMessage", messageImpl);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createMessage()", messageImpl);
			}
			return messageImpl;
		}

		// Creates an empty object message bound to this session. A closed session throws
		// IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderObjectMessage createObjectMessage()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createObjectMessage()");
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "createObjectMessage");
			}
			// Only this no-argument form makes the closed test. The overload that takes a
			// Serializable skips it.
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createObjectMessage()", ex);
				}
				throw ex;
			}
			// The body is left unset here. The Serializable overload sets the body after attaching
			// the session.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl objectMessageImpl = new global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl();
			objectMessageImpl.setSession(this);
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "createObjectMessage", objectMessageImpl);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createObjectMessage()", objectMessageImpl);
			}
			return objectMessageImpl;
		}

		// Creates an empty stream message bound to this session. A closed session throws
		// IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderStreamMessage createStreamMessage()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createStreamMessage()");
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "createStreamMessage");
			}
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createStreamMessage()", ex);
				}
				throw ex;
			}
			// Built and attached like the other typed messages. No extra setting is copied from
			// the session onto it.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.StreamMessageImpl streamMessageImpl = new global::com.ibm.msg.client.wmq.v6.direct.@internal.StreamMessageImpl();
			streamMessageImpl.setSession(this);
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "createStreamMessage", streamMessageImpl);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createStreamMessage()", streamMessageImpl);
			}
			return streamMessageImpl;
		}

		// Creates an empty text message bound to this session. A closed session throws
		// IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderTextMessage createTextMessage()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTextMessage()");
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "createTextMessage");
			}
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTextMessage()", ex);
				}
				throw ex;
			}
			// This form leaves the text unset. The string and StringBuffer overloads set the text
			// and, unlike this one, make no closed test.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.TextMessageImpl textMessageImpl = new global::com.ibm.msg.client.wmq.v6.direct.@internal.TextMessageImpl();
			textMessageImpl.setSession(this);
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "createTextMessage", textMessageImpl);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTextMessage()", textMessageImpl);
			}
			return textMessageImpl;
		}

		// Returns the flag given at construction. A closed session throws IllegalStateException
		// instead.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getTransacted()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getTransacted()");
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "getTransacted");
			}
			// Unlike getAcknowledgeMode, this getter refuses a closed session. Code that reads
			// both values after close must expect the exception here but not there.
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getTransacted()", ex);
				}
				throw ex;
			}
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "getTransacted", global::java.lang.Boolean.valueOf(this.transacted));
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getTransacted()", global::java.lang.Boolean.valueOf(this.transacted));
			}
			// Only the constructor writes transacted, so the answer is fixed for the life of the
			// session. commit does not read it.
			return this.transacted;
		}

		// Returns the stored mode with no closed check, so it still answers after close.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getAcknowledgeMode()
		{
			// This getter writes no Trace entry and exit pair, only a single Trace.data record
			// marked as a getter. getConnection, getDispatchQueue, isStopped, isClosed and
			// isActive follow the same pattern.
			bool flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "getAcknowledgeMode");
			}
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "getAcknowledgeMode", global::java.lang.Integer.valueOf(this.acknowledgeMode));
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getAcknowledgeMode()", "getter", global::java.lang.Integer.valueOf(this.acknowledgeMode));
			}
			// The value is whatever the constructor passed to setAcknowledgeMode, with no check.
			// With 1, 2 or 3 exactly one of the acknowledgeModeIs tests is true; with any other
			// value none of them is.
			return this.acknowledgeMode;
		}

		// Closes the session, its consumers and, if the session owns one, its dispatcher. A second
		// call only traces and returns; exit code 1 marks that path and 2 marks the full close.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void close(global::java.lang.Exception e, bool appClose)
		{
			// Entry is traced with both arguments before the closed test, so even a repeated close
			// leaves an entry record.
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "close(Exception,boolean)", new object[]
				{
					e, 
					global::java.lang.Boolean.valueOf(appClose)
				});
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "close", e, global::java.lang.Boolean.valueOf(appClose));
			}
			// This test makes close idempotent. A second or later call finds active already false,
			// skips every cleanup step and returns after writing its exit records.
			flag = this.isClosed();
			if (flag)
			{
				flag = SessionImpl.debug.debugIt(64);
				if (flag)
				{
					SessionImpl.debug.debug(-142394261359015L, "close");
				}
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "close(Exception,boolean)", 1);
				}
			}
			else
			{
				// Marked inactive first, so every method that tests isClosed rejects new work
				// while the close is still running.
				this.active = false;
				// The connection is told after active is cleared, so if it asks this session
				// anything, isClosed already reports true. This happens before any consumer is
				// stopped or closed.
				this.parentConnection.closed(this);
				// Stops every consumer, and a dispatcher owned by this session, before any consumer
				// is closed, so the closing runs with delivery halted.
				this.stop();
				bool flag2 = this.consumers != null;
				if (flag2)
				{
					// Iterates a clone because consumers may leave the list during the loop, for
					// example through closed(MessageConsumerImpl). Indexing the live Vector would
					// then skip entries.
					global::java.util.Vector vector = (global::java.util.Vector)this.consumers.clone();
					for (int i = 0; i < vector.size(); i++)
					{
						global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl messageConsumerImpl = (global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl)vector.elementAt(i);
						// Each consumer receives the same cause and appClose flag that this close
						// received.
						messageConsumerImpl.close(e, appClose);
					}
					// Clears whatever the consumer closes left behind, so the list is empty once
					// close returns.
					this.consumers.removeAllElements();
				}
				// A shared dispatcher also serves other sessions, so only a dispatcher this
				// session created is closed.
				flag2 = (global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.s_dispatcher == null && this.dispatcher != null);
				if (flag2)
				{
					// The owned dispatcher is closed with the same cause and flag. With pooling
					// on, s_dispatcher is set, so every session skips this step.
					this.dispatcher.close(e, appClose);
				}
				// The reference is dropped in both cases; stop() tests for null so it still works
				// afterwards.
				this.dispatcher = null;
				flag = SessionImpl.debug.debugIt(64);
				if (flag)
				{
					SessionImpl.debug.debug(-142394261359015L, "close");
				}
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "close(Exception,boolean)", 2);
				}
			}
		}

		// Builds a session of the given connection. The session starts active but stopped;
		// delivery begins only after start().
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SessionImpl(global::com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl parentconnection, bool transacted, int acknowledgemode, global::com.ibm.msg.client.jms.JmsPropertyContext propertycontext) : base(propertycontext)
		{
			// Defaults are set first; mapNameStyle is overwritten from the connection below.
			this.active = true;
			// Because stopped starts true, a consumer created before start() is registered but not
			// started. createConsumer tests isStopped for that reason.
			this.stopped = true;
			this.mapNameStyle = true;
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "<init>(ConnectionImpl,boolean,int,JmsPropertyContext)", new object[]
				{
					parentconnection, 
					global::java.lang.Boolean.valueOf(transacted), 
					global::java.lang.Integer.valueOf(acknowledgemode), 
					propertycontext
				});
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "SessionImpl", parentconnection, global::java.lang.Boolean.valueOf(transacted), global::java.lang.Integer.valueOf(acknowledgemode));
			}
			// transacted is stored as given and is not written again anywhere in the class.
			this.transacted = transacted;
			// The mode is stored as given; it is not checked against the values the
			// acknowledgeModeIs methods test.
			this.setAcknowledgeMode(acknowledgemode);
			// The connection reference is stored before the thread-pool check and the queue
			// choice. It is kept after close, so getConnection still returns it then.
			this.parentConnection = parentconnection;
			this.mapNameStyle = parentconnection.mapNameStyle;
			// Must run before the queue choice below, because it may create the shared queue that
			// this session then adopts.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.checkForThreadPooling(parentconnection.sessionConfig);
			// With pooling on, the session borrows the shared queue and dispatcher and must not
			// close them; close() tests s_dispatcher for that reason.
			if (global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.s_dispatchQueue != null)
			{
				// checkForThreadPooling assigns both shared objects together under the class lock.
				// The session adopts them as a pair: the queue for enqueue and the dispatcher for
				// start and stop.
				this.dispatchQueue = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.s_dispatchQueue;
				this.dispatcher = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.s_dispatcher;
			}
			else
			{
				// Otherwise the session owns a queue sized by MAX_MESSAGE_QUEUE_SIZE, registers it
				// with the connection's free-space heap, and schedules its own dispatcher on the
				// connection's thread provider.
				this.dispatchQueue = new global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageQueue(parentconnection.sessionConfig.MAX_MESSAGE_QUEUE_SIZE);
				this.parentConnection.addFreeSpaceHeapNode(parentconnection.sessionConfig.MAX_MESSAGE_QUEUE_SIZE, this.dispatchQueue);
				// The per-session dispatcher is built on the session's own queue, which is the
				// queue enqueue writes to.
				this.dispatcher = new global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionDispatcher(this.dispatchQueue);
				global::com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl.threadProvider.schedule(this.dispatcher);
			}
			// Both registries start empty. createProducer and createConsumer add to them, and the
			// two closed callbacks remove entries again.
			this.consumers = new global::java.util.Vector();
			this.producers = new global::java.util.Vector();
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "SessionImpl");
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "<init>(ConnectionImpl,boolean,int,JmsPropertyContext)");
			}
		}

		// Resumes delivery by clearing stopped, starting the dispatcher, then starting each
		// consumer. It is synchronized on this, like stop and the locked blocks of
		// setMessageListener and createConsumer, so the consumer list and the stopped flag change
		// together.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void start()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "start()");
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "start");
			}
			// This relies on the dispatcher being set, which holds from construction until close()
			// drops it.
			this.stopped = false;
			this.dispatcher.start();
			// A snapshot keeps the loop stable if a consumer leaves the list while it is being
			// started.
			global::java.util.Vector vector = (global::java.util.Vector)this.consumers.clone();
			for (int i = 0; i < vector.size(); i++)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl messageConsumerImpl = (global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl)vector.elementAt(i);
				// Consumers start after the dispatcher, in registration order, because the clone
				// keeps the Vector's order. With pooling on, the dispatcher started above is the
				// shared one, so starting any one session resumes it for all pooled sessions.
				messageConsumerImpl.start();
			}
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "start");
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "start()");
			}
		}

		// Halts delivery by setting stopped, stopping the dispatcher if one is still held, then
		// stopping each consumer. close() calls this before it drops the dispatcher; a shared
		// dispatcher is then left running for the other sessions.
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void stop()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "stop()");
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "stop");
			}
			// stopped is set first, under the session lock. createConsumer tests isStopped under
			// the same lock, so a consumer added during or after this call is not started.
			this.stopped = true;
			// The four cases are these. With its own dispatcher (s_dispatcher null), the session
			// stops it whether active or not. With the shared dispatcher and an active session,
			// the session stops the one dispatcher every pooled session uses. With the shared
			// dispatcher during close, active is already false, so it is left running. After close
			// the field is null, so the step is skipped.
			flag = (this.dispatcher != null && (global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.s_dispatcher == null || this.active));
			if (flag)
			{
				this.dispatcher.stop();
			}
			// A snapshot keeps the loop stable while consumers are stopped.
			global::java.util.Vector vector = (global::java.util.Vector)this.consumers.clone();
			for (int i = 0; i < vector.size(); i++)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl messageConsumerImpl = (global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl)vector.elementAt(i);
				// Consumers are stopped after the dispatcher, in registration order.
				messageConsumerImpl.stop();
			}
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "stop");
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "stop()");
			}
		}

		// Returns the owning connection with no closed test, so it still answers after close.
		// createTemporaryTopic uses it to build the topic string, and createConsumer uses it for
		// the isPre1_2 choice.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual global::com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl getConnection()
		{
			bool flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "getConnection");
			}
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "getConnection", this.parentConnection);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getConnection()", "getter", this.parentConnection);
			}
			return this.parentConnection;
		}

		// Returns the shared queue when pooling is on and the session's own queue otherwise. close
		// does not clear this field, so the queue is still returned after close.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageQueue getDispatchQueue()
		{
			bool flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "getDispatchQueue");
			}
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "getDispatchQueue", this.dispatchQueue);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getDispatchQueue()", "getter", this.dispatchQueue);
			}
			return this.dispatchQueue;
		}

		// Returns the session-wide listener, which may be null. A closed session throws
		// IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderMessageListener getMessageListener()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getMessageListener()");
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "getMessageListener");
			}
			// Like the setter, this getter refuses a closed session, even though the field would
			// still hold the last listener.
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getMessageListener()", ex);
				}
				throw ex;
			}
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "getMessageListener", this.listener);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getMessageListener()", this.listener);
			}
			// listener is null until setMessageListener stores one. This getter does not consult
			// the consumers.
			return this.listener;
		}

		// Reads stopped without taking the lock. createConsumer calls it while it already holds
		// the session's monitor, and that keeps the answer in step with start and stop.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool isStopped()
		{
			bool flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "isStopped");
			}
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "isStopped", global::java.lang.Boolean.valueOf(this.stopped));
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "isStopped()", "getter", global::java.lang.Boolean.valueOf(this.stopped));
			}
			return this.stopped;
		}

		// Called when a consumer closes. The assertion fails if the consumer was not registered;
		// if the consumer appears twice, only the first entry is removed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void closed(global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl consumer)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "closed(MessageConsumerImpl)", new object[]
				{
					consumer
				});
			}
			// The removal is the argument to the assertion, so it always runs. The assertion
			// checks the boolean it returns, which is false when the consumer was not in the
			// Vector.
			global::com.ibm.disthub2.impl.util.Assert.condition(this.consumers.removeElement(consumer));
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "closed(MessageConsumerImpl)");
			}
		}

		// Called when a producer closes. The same assertion and first-entry rule apply as for
		// consumers.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void closed(global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageProducerImpl producer)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "closed(MessageProducerImpl)", new object[]
				{
					producer
				});
			}
			// As with consumers, the removal runs as the assertion's argument. close() never
			// touches the producers Vector, so this callback is the only place in the class that
			// removes a producer.
			global::com.ibm.disthub2.impl.util.Assert.condition(this.producers.removeElement(producer));
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "closed(MessageProducerImpl)");
			}
		}

		// The constructor is the only caller in this class, and the value is stored without a
		// range check. The setter record goes to Trace.data before the debug entry record.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setAcknowledgeMode(int acknowledgeMode)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "setAcknowledgeMode(int)", "setter", global::java.lang.Integer.valueOf(acknowledgeMode));
			}
			flag = SessionImpl.debug.debugIt(32);
			if (flag)
			{
				SessionImpl.debug.debug(-165922073994779L, "setAcknowledgeMode", global::java.lang.Integer.valueOf(acknowledgeMode));
			}
			this.acknowledgeMode = acknowledgeMode;
			flag = SessionImpl.debug.debugIt(64);
			if (flag)
			{
				SessionImpl.debug.debug(-142394261359015L, "setAcknowledgeMode");
			}
		}

		// Decides once per process whether all sessions share one dispatch queue and dispatcher.
		// The first caller sets threadPoolChecked, so later calls change nothing even if their
		// configuration differs.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synchronized)]
		private static void checkForThreadPooling(global::com.ibm.disthub2.impl.client.SessionConfig sessConfig)
		{
			// Locks the class object, matching the synchronized static modifier, so two sessions
			// built at the same moment cannot both create the shared dispatcher.
			lock (global::ikvm.@internal.ClassLiteral<SessionImpl>.Value)
			{
				// Entry is traced inside the lock. A thread waiting on the class lock therefore
				// leaves no entry record until it gets in.
				bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "checkForThreadPooling(SessionConfig)", new object[]
					{
						sessConfig
					});
				}
				flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
				if (flag)
				{
					global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "StreamMessageImpl.checkForThreadPooling");
				}
				// Only the first call in the process passes this test. The flag is set before the
				// pooling decision, so even a process with pooling off records that the check was
				// made and never repeats it.
				flag = !global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.threadPoolChecked;
				if (flag)
				{
					global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.threadPoolChecked = true;
					// The pooling switch is read from the global SessionConfig, while the queue
					// size below comes from the first caller's sessConfig.
					flag = (global::com.ibm.disthub2.impl.client.SessionConfig.getSessionConfig().MAX_CLIENT_READ_THREADS > 0);
					// Worked case: with MAX_CLIENT_READ_THREADS at 4 in the global config and a
					// first caller whose queue size is 100, the process gets one shared queue of
					// size 100. A later session whose own config says 500 still uses that queue.
					// With 0 both static fields stay null, and each session builds its own queue
					// and dispatcher.
					if (flag)
					{
						// With pooling on, one static queue and one dispatcher serve every session
						// created afterwards. This branch runs only once, so they are never
						// replaced.
						global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.s_dispatchQueue = new global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageQueue(sessConfig.MAX_MESSAGE_QUEUE_SIZE);
						// The dispatcher is built on the shared queue, so messages that any pooled
						// session enqueues reach this one dispatcher. Unlike a per-session queue,
						// the shared queue is not passed to addFreeSpaceHeapNode.
						global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.s_dispatcher = new global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionDispatcher(global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.s_dispatchQueue);
						// Scheduled once, on the same connection thread provider that per-session
						// dispatchers are scheduled on.
						global::com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl.threadProvider.schedule(global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.s_dispatcher);
					}
				}
				flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
				if (flag)
				{
					global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "CheckForThreadPooling");
				}
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "checkForThreadPooling(SessionConfig)");
				}
			}
		}

		// The inverse of active. The session never reopens, because only the constructor sets
		// active to true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool isClosed()
		{
			// No lock is taken here; active is read directly.
			bool flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "isClosed");
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "isClosed", global::java.lang.Boolean.valueOf((this.active ? 0 : 1) != 0));
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "isClosed()", "getter", global::java.lang.Boolean.valueOf((this.active ? 0 : 1) != 0));
			}
			// The expression is the negation of active: true once close has begun, and false
			// before that.
			return (this.active ? 0 : 1) != 0;
		}

		// Creates a text message bound to this session with the given body.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderTextMessage createTextMessage(string @string)
		{
			// This overload makes no closed test, so it returns a message even after close. The
			// string is passed to setText as given.
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTextMessage(String)", new object[]
				{
					@string
				});
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "createTextMessage", @string);
			}
			global::com.ibm.msg.client.wmq.v6.direct.@internal.TextMessageImpl textMessageImpl = new global::com.ibm.msg.client.wmq.v6.direct.@internal.TextMessageImpl();
			textMessageImpl.setSession(this);
			// The text is set after the session is attached, the same order the Serializable
			// overload uses for its body.
			textMessageImpl.setText(@string);
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "createTextMessage", textMessageImpl);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTextMessage(String)", textMessageImpl);
			}
			return textMessageImpl;
		}

		// Builds the per-session prefix for temporary topic names from 20 random bytes. A byte is
		// kept only if it lies in 48..122 and is not one of the four excluded values, and it is
		// then used directly as a character. About 74 of the 256 byte values pass, so a draw gives
		// roughly 6 characters on average and never more than 20.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void makeUnlikely()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "makeUnlikely()");
			}
			// cryptorand is the static MinCrypto made in the static constructor and shared by
			// every session. Each call draws a fresh 20 bytes from it.
			byte[] array = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.cryptorand.random(20);
			// The capacity equals the byte count, which is the most characters the loop can
			// append.
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer(array.Length);
			for (int i = 0; i < array.Length; i++)
			{
				// A C# byte is unsigned, so num always lies in 0..255 and the test needs no case
				// for negative values.
				int num = array[i];
				// Rejected bytes are dropped rather than replaced, so the prefix is usually
				// shorter than the draw.
				if (num != 47 && num != 35 && num != 43 && num != 63 && num >= 48 && num <= 122)
				{
					// Worked case: a draw that begins 65, 63, 123, 48 keeps 65 and 48 and drops 63
					// (excluded) and 123 (above 122). The prefix therefore begins with the
					// characters A and 0.
					stringBuffer.append((char)num);
				}
			}
			// Stored once. createTemporaryTopic calls this only while the prefix is null, so every
			// temporary topic of this session shares it.
			this.unlikely = stringBuffer.toString();
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "makeUnlikely()");
			}
		}

		// Always throws a JMSException keyed MQJMS1110, as createQueue and every createBrowser
		// overload do. No closed check comes first, so a closed session reports the same error.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.wmq.common.@internal.WMQTemporaryQueue createTemporaryQueue()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTemporaryQueue()");
			}
			// The key is used twice: it selects the message text through ConfigEnvironment and is
			// passed to JMSException as the error code.
			string text = "MQJMS1110";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTemporaryQueue()", ex);
			}
			throw ex;
		}

		// Creates a temporary topic whose name is the session's random prefix, a separator and a
		// per-session counter. Once the session is closed this throws IllegalStateException
		// instead.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TemporaryTopicImpl createTemporaryTopic(global::com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTemporaryTopic(JmsPropertyContext)", new object[]
				{
					propertyContext
				});
			}
			// This is the only temporary-destination path with a closed test. It runs before the
			// prefix is drawn, so a closed session never consumes random bytes.
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTemporaryTopic(JmsPropertyContext)", ex);
				}
				throw ex;
			}
			// The prefix is generated lazily, on the first temporary topic of this session, and
			// reused after that.
			flag = (this.unlikely == null);
			if (flag)
			{
				this.makeUnlikely();
			}
			global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder().append(this.unlikely).append('/');
			global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl sessionImpl = this;
			// The counter is read before it is incremented, so the first topic gets 0. With a
			// prefix P the names run P/0, P/1, P/2 and so on.
			int num = sessionImpl.topicCounter;
			global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl sessionImpl2 = sessionImpl;
			int num2 = num + 1;
			sessionImpl2.topicCounter = num2;
			// Worked case: with prefix Ab3 and topicCounter at 2, num is 2, the counter becomes 3
			// and topicName is Ab3/2. This session's next temporary topic is Ab3/3.
			string topicName = stringBuilder.append(num).toString();
			// The connection turns the session-local name into the full topic string. The session
			// is handed to the topic, and createConsumer later checks isCreatedOnThisConnection
			// against a session.
			TemporaryTopicImpl temporaryTopicImpl = new TemporaryTopicImpl(this, this.getConnection().getTemporaryTopicString(topicName), propertyContext);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTemporaryTopic(JmsPropertyContext)", temporaryTopicImpl);
			}
			return temporaryTopicImpl;
		}

		// Creates an object message bound to this session with the given object as its body.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderObjectMessage createObjectMessage(global::java.io.Serializable @object)
		{
			// The wrapper is unwrapped once, for the trace and debug records only. setObject below
			// still receives the original argument.
			object obj = @object.ToObject();
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createObjectMessage(Serializable)", new object[]
				{
					obj
				});
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "createObjectMessage", obj);
			}
			// No closed test here, unlike the no-argument overload, so a closed session still gets
			// a message with its body set.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl objectMessageImpl = new global::com.ibm.msg.client.wmq.v6.direct.@internal.ObjectMessageImpl();
			objectMessageImpl.setSession(this);
			objectMessageImpl.setObject(@object);
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "createObjectMessage", objectMessageImpl);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createObjectMessage(Serializable)", objectMessageImpl);
			}
			return objectMessageImpl;
		}

		// Turns the buffer into a string and reuses the string overload, so it also has no closed
		// test. Any later change to the buffer does not reach the message.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderTextMessage createTextMessage(global::java.lang.StringBuffer stringBuffer)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTextMessage(StringBuffer)", new object[]
				{
					stringBuffer
				});
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "createTextMessage", stringBuffer);
			}
			// Delegates to the string overload; a null buffer fails on toString before any message
			// exists.
			global::com.ibm.msg.client.provider.ProviderTextMessage providerTextMessage = this.createTextMessage(stringBuffer.toString());
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "createTextMessage", providerTextMessage);
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTextMessage(StringBuffer)", providerTextMessage);
			}
			return providerTextMessage;
		}

		// Checks only that the session is open; an open session returns without doing anything
		// further.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void commit()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "commit()");
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "commit");
			}
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "commit()", ex);
				}
				throw ex;
			}
			// An open session reaches this exit record with no work done. Neither transacted nor
			// any consumer or producer is consulted.
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "commit()");
			}
		}

		// Always throws. A closed session gets IllegalStateException; an open one gets a
		// JMSException keyed MQJMS6311.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void rollback()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "rollback()");
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "rollback");
			}
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					// The trailing 1 and 2 on the throwing records tell the two exit paths apart
					// in a trace.
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "rollback()", ex, 1);
				}
				throw ex;
			}
			// Only an open session reaches this point. The key is looked up for the text and
			// passed as the error code, as in the other refusals.
			string text = "MQJMS6311";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex2 = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "rollback()", ex2, 2);
			}
			throw ex2;
		}

		// Delegates to close(Exception, bool) with no cause and appClose set to true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void close(bool closeFromConnection)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "close(boolean)", new object[]
				{
					global::java.lang.Boolean.valueOf(closeFromConnection)
				});
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "close");
			}
			// closeFromConnection is only recorded in the entry trace and does not change what
			// close does. A null cause and appClose true are always passed on.
			this.close(null, true);
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "close");
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "close(boolean)");
			}
		}

		// Always throws, in the same order as rollback: IllegalStateException when closed,
		// otherwise the MQJMS6311 JMSException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void recover()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "recover()");
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "recover");
			}
			// Same order as rollback: the closed test decides which of the two exceptions is
			// thrown. A closed session therefore never sees the MQJMS6311 error from here.
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "recover()", ex, 1);
				}
				throw ex;
			}
			string text = "MQJMS6311";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex2 = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "recover()", ex2, 2);
			}
			throw ex2;
		}

		// Replaces the session-wide listener and hands it to every consumer. A running session is
		// stopped for the swap and restarted afterwards; a stopped session stays stopped.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMessageListener(global::com.ibm.msg.client.provider.ProviderMessageListener newListener)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "setMessageListener(ProviderMessageListener)", new object[]
				{
					newListener
				});
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "setMessageListener", newListener);
			}
			flag = this.isClosed();
			// A closed session rejects the change with IllegalStateException before any lock is
			// taken and before the stored listener changes.
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "setMessageListener(ProviderMessageListener)", ex);
				}
				throw ex;
			}
			// start and stop are synchronized on this same object. The monitor is reentrant, so
			// calling them inside this block does not deadlock.
			lock (this)
			{
				// The old listener is kept only for the comparison. The new one is stored first,
				// so even the no-change path leaves the field holding newListener.
				global::com.ibm.msg.client.provider.ProviderMessageListener providerMessageListener = this.listener;
				this.listener = newListener;
				// Setting the listener that is already held does nothing beyond the assignment and
				// leaves delivery as it was.
				flag = (providerMessageListener == newListener);
				if (flag)
				{
					flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
					if (flag)
					{
						global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "setMessageListener");
					}
					flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
					if (flag)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "setMessageListener(ProviderMessageListener)", 1);
					}
					return;
				}
				// Remembers whether the session was running, so that only a session that was
				// running is restarted.
				bool flag2 = this.stopped;
				if (!flag2)
				{
					// stop runs inside this lock. A createConsumer call on another thread blocks
					// on the same lock until the swap and any restart are complete.
					this.stop();
				}
				// Works on a snapshot, as elsewhere, so changes to the consumer list during the
				// loop do not disturb it.
				global::java.util.Vector vector = (global::java.util.Vector)this.consumers.clone();
				for (int i = 0; i < vector.size(); i++)
				{
					global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl messageConsumerImpl = (global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl)vector.elementAt(i);
					// createConsumer does not give the session listener to new consumers. This
					// loop therefore reaches only the consumers registered at the time of the
					// swap.
					messageConsumerImpl.setSessionMessageListener(newListener);
				}
				flag = !flag2;
				if (flag)
				{
					// Worked case: a running session swapping L1 for L2 records stopped as false,
					// calls stop, hands L2 to each consumer, then calls start. A session that is
					// already stopped only does the hand-over. Passing null after a listener was
					// set takes the same path and hands null to each consumer.
					this.start();
				}
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "setMessageListener");
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "setMessageListener(ProviderMessageListener)", 2);
			}
		}

		// Always throws IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void run()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "run()");
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "run");
			}
			// This is java.lang.IllegalStateException with its own reason key, not the javax.jms
			// type used for closed sessions. A caller that catches only JMSException does not
			// catch it.
			global::java.lang.IllegalStateException ex = new global::java.lang.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-148245959, null));
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "run()", ex);
			}
			throw ex;
		}

		// True only for mode 1, the JMS auto-acknowledge value. The next two methods test 2
		// (client) and 3 (dups-ok); any other stored value makes all three false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool acknowledgeModeIsAuto()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "acknowledgeModeIsAuto()");
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "acknowledgeModeIsAuto");
			}
			bool flag2 = 1 == this.acknowledgeMode;
			int num = flag2 ? 1 : 0;
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "acknowledgeModeIsAuto", global::java.lang.Boolean.valueOf(num != 0));
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "acknowledgeModeIsAuto()", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		// True only for mode 2, the JMS client-acknowledge value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool acknowledgeModeIsClient()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "acknowledgeModeIsClient()");
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "acknowledgeModeIsClient");
			}
			bool flag2 = 2 == this.acknowledgeMode;
			int num = flag2 ? 1 : 0;
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "acknowledgeModeIsClient", global::java.lang.Boolean.valueOf(num != 0));
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "acknowledgeModeIsClient()", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		// True only for mode 3, the JMS dups-ok value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool acknowledgeModeIsDupsOK()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "acknowledgeModeIsDupsOK()");
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "acknowledgeModeIsDupsOK");
			}
			bool flag2 = 3 == this.acknowledgeMode;
			int num = flag2 ? 1 : 0;
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "acknowledgeModeIsDupsOK", global::java.lang.Boolean.valueOf(num != 0));
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "acknowledgeModeIsDupsOK()", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		// Puts an incoming message on the dispatch queue. With pooling on, this queue is shared,
		// so the messages of all sessions pass through it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void enqueue(global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl m)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "enqueue(MessageImpl)", new object[]
				{
					m
				});
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "enqueue", m);
			}
			// No closed or stopped test is made here, so the message goes onto the queue in every
			// state. close does not clear dispatchQueue, so the call still reaches a queue after
			// close.
			this.dispatchQueue.enqueue(m);
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "enqueue");
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "enqueue(MessageImpl)");
			}
		}

		// Reports the same flag that isClosed inverts. It writes only a Trace.data getter record.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool isActive()
		{
			bool flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(32);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-165922073994779L, "isActive");
			}
			flag = global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debugIt(64);
			if (flag)
			{
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionImpl.debug.debug(-142394261359015L, "isActive", global::java.lang.Boolean.valueOf(this.active));
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "isActive()", "getter", global::java.lang.Boolean.valueOf(this.active));
			}
			return this.active;
		}

		// Browsing is refused with the MQJMS1110 JMSException in every overload.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderQueueBrowser createBrowser(global::com.ibm.msg.client.wmq.common.@internal.WMQDestination queue)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createBrowser(WMQDestination)", new object[]
				{
					queue
				});
			}
			// The queue argument is only traced, so even a null queue gets the same refusal.
			string text = "MQJMS1110";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createBrowser(WMQDestination)", ex);
			}
			throw ex;
		}

		// Same refusal as the one-argument overload; the selector is only traced.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderQueueBrowser createBrowser(global::com.ibm.msg.client.wmq.common.@internal.WMQDestination queue, string messageSelector)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createBrowser(WMQDestination,String)", new object[]
				{
					queue, 
					messageSelector
				});
			}
			string text = "MQJMS1110";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createBrowser(WMQDestination,String)", ex);
			}
			throw ex;
		}

		// Creates a producer for the destination and registers it so closed(MessageProducerImpl)
		// can remove it later. Only the closed check guards it; the destination is passed on as
		// given.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderMessageProducer createProducer(global::com.ibm.msg.client.provider.ProviderDestination destination, global::com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createProducer(ProviderDestination,JmsPropertyContext)", new object[]
				{
					destination, 
					propertyContext
				});
			}
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createProducer(ProviderDestination,JmsPropertyContext)", ex);
				}
				throw ex;
			}
			// If the producer constructor throws, the Vector is left unchanged, because
			// registration comes after construction.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageProducerImpl messageProducerImpl = new global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageProducerImpl(destination, this, propertyContext);
			// Producers are registered without the session lock, and start and stop never touch
			// them.
			this.producers.addElement(messageProducerImpl);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createProducer(ProviderDestination,JmsPropertyContext)", messageProducerImpl);
			}
			return messageProducerImpl;
		}

		// Always throws the same MQJMS1110 JMSException as createTemporaryQueue.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.wmq.common.@internal.WMQDestination createQueue(string queueName)
		{
			// The name is only traced, so a null or empty name gets the same refusal.
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createQueue(java.lang.String)", new object[]
				{
					queueName
				});
			}
			string text = "MQJMS1110";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createQueue(java.lang.String)", ex);
			}
			throw ex;
		}

		// Creates a non-durable consumer on a topic. The checks run in this order: session open,
		// destination present and non-empty, destination a topic, wildcards allowed by the broker
		// version, and temporary topics created on this connection. Each failure throws before any
		// consumer exists.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderMessageConsumer createConsumer(global::com.ibm.msg.client.provider.ProviderDestination topic, string messageSelector, bool noLocal, global::com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", new object[]
				{
					topic, 
					messageSelector, 
					global::java.lang.Boolean.valueOf(noLocal), 
					propertyContext
				});
			}
			// The closed test comes first, so a closed session reports IllegalStateException even
			// when the destination is null.
			flag = this.isClosed();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "ProviderSession is closed", null);
				}
				global::javax.jms.IllegalStateException ex = new global::javax.jms.IllegalStateException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1924738140, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", ex, 1);
				}
				throw ex;
			}
			// A destination whose string form is empty counts as missing, the same as null.
			flag = (topic == null || global::java.lang.String.instancehelper_length(global::java.lang.Object.instancehelper_toString(topic)) == 0);
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Topic is Null", null);
				}
				string text = "MQJMS4124";
				string errorMessage = ConfigEnvironment.getErrorMessage(text, "Topic");
				global::javax.jms.InvalidDestinationException ex2 = new global::javax.jms.InvalidDestinationException(errorMessage, text);
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", ex2, 2);
				}
				throw ex2;
			}
			// isTopic must be true before the cast to WMQDestination below; a queue is refused
			// here.
			flag = !topic.isTopic();
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Not an MQTopic", null);
				}
				// A destination that is not a topic gets MQJMS0003 as InvalidDestinationException.
				// The same key is used below for a wildcard that the broker version does not
				// allow.
				string text2 = "MQJMS0003";
				string errorMessage2 = ConfigEnvironment.getErrorMessage(text2);
				global::javax.jms.InvalidDestinationException ex3 = new global::javax.jms.InvalidDestinationException(errorMessage2, text2);
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", ex3, 3);
				}
				throw ex3;
			}
			global::com.ibm.msg.client.wmq.common.@internal.WMQDestination wmqdestination = (global::com.ibm.msg.client.wmq.common.@internal.WMQDestination)topic;
			// containsAnyWildcard is checked first, so brokerVersion is read only for wildcard
			// destinations. A plain topic name never reaches that property.
			flag = wmqdestination.containsAnyWildcard();
			if (flag)
			{
				// A brokerVersion of 0 or -1 rejects any destination containing a wildcard; any
				// other value lets it through.
				int intProperty = wmqdestination.getIntProperty("brokerVersion");
				if (intProperty == 0 || intProperty == -1)
				{
					flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
					if (flag)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Invalid wildcard ", null);
					}
					string text3 = "MQJMS0003";
					string errorMessage3 = ConfigEnvironment.getErrorMessage(text3);
					global::javax.jms.InvalidDestinationException ex4 = new global::javax.jms.InvalidDestinationException(errorMessage3, text3);
					flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
					if (flag)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", ex4, 4);
					}
					throw ex4;
				}
			}
			// A temporary topic from another connection is refused with a plain JMSException, not
			// InvalidDestinationException.
			flag = (topic is TemporaryTopicImpl && !((TemporaryTopicImpl)topic).isCreatedOnThisConnection(this));
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Temporary Topic not created on this connection", null);
				}
				// The reason text comes from ExceptionBuilder with its own key, not from
				// ConfigEnvironment, and the one-argument JMSException carries no error code.
				global::javax.jms.JMSException ex5 = new global::javax.jms.JMSException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(793507705, null));
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", ex5, 5);
				}
				throw ex5;
			}
			// The argument after noLocal is chosen by the connection's isPre1_2 test.
			global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl messageConsumerImpl = new global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageConsumerImpl(wmqdestination, messageSelector, null, noLocal, this.getConnection().isPre1_2() ? 1 : 2, this, propertyContext);
			// Adding and starting under the session lock keeps this in step with start and stop. A
			// consumer that joins a running session starts at once; one that joins a stopped
			// session waits for the next start().
			lock (this)
			{
				// Registration and the conditional start happen under one lock. A start or stop on
				// another thread therefore sees the consumer either before both steps or after
				// both.
				this.consumers.addElement(messageConsumerImpl);
				flag = !this.isStopped();
				if (flag)
				{
					messageConsumerImpl.start();
				}
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createConsumer(ProviderDestination,String,boolean,JmsPropertyContext)", messageConsumerImpl);
			}
			return messageConsumerImpl;
		}

		// Durable subscriptions are refused. Every createDurableSubscriber overload, unsubscribe
		// and deleteDurableSubscriber throw the MQJMS6311 JMSException without checking state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.wmq.v6.direct.@internal.TopicSubscriberImpl createDurableSubscriber(global::com.ibm.msg.client.wmq.common.@internal.WMQDestination topic, string name, string messageSelector, bool noLocal)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createDurableSubscriber(WMQDestination,String,String,boolean)", new object[]
				{
					topic, 
					name, 
					messageSelector, 
					global::java.lang.Boolean.valueOf(noLocal)
				});
			}
			string text = "MQJMS6311";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createDurableSubscriber(WMQDestination,String,String,boolean)", ex);
			}
			throw ex;
		}

		// Same refusal as the four-argument overload; only the traced arguments differ.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.wmq.v6.direct.@internal.TopicSubscriberImpl createDurableSubscriber(global::com.ibm.msg.client.wmq.common.@internal.WMQDestination topic, string name)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createDurableSubscriber(WMQDestination,String)", new object[]
				{
					topic, 
					name
				});
			}
			string text = "MQJMS6311";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createDurableSubscriber(WMQDestination,String)", ex);
			}
			throw ex;
		}

		// Same refusal as the other overloads, whatever the selector.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.wmq.v6.direct.@internal.TopicSubscriberImpl createDurableSubscriber(global::com.ibm.msg.client.wmq.common.@internal.WMQDestination topic, string name, string messageSelector)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createDurableSubscriber(WMQDestination,String,String)", new object[]
				{
					topic, 
					name, 
					messageSelector
				});
			}
			string text = "MQJMS6311";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createDurableSubscriber(WMQDestination,String,String)", ex);
			}
			throw ex;
		}

		// The name is only traced, and there is no closed test. A closed session therefore reports
		// MQJMS6311 here rather than IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void unsubscribe(string name)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "unsubscribe(String)", new object[]
				{
					name
				});
			}
			string text = "MQJMS6311";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "unsubscribe(String)", ex);
			}
			throw ex;
		}

		// The provider-level durable call is refused in the same way, and none of its arguments
		// are inspected.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderMessageConsumer createDurableSubscriber(global::com.ibm.msg.client.provider.ProviderDestination destination, string subscriptionName, string selector, bool nolocal, global::com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createDurableSubscriber(ProviderDestination,String,String,boolean,JmsPropertyContext)", new object[]
				{
					destination, 
					subscriptionName, 
					selector, 
					global::java.lang.Boolean.valueOf(nolocal), 
					propertyContext
				});
			}
			string text = "MQJMS6311";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createDurableSubscriber(ProviderDestination,String,String,boolean,JmsPropertyContext)", ex);
			}
			throw ex;
		}

		// Same MQJMS1110 refusal as the other browser overloads, with no closed test.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderQueueBrowser createBrowser(global::com.ibm.msg.client.provider.ProviderDestination destination, string selector, global::com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createBrowser(ProviderDestination,String,JmsPropertyContext)", new object[]
				{
					destination, 
					selector, 
					propertyContext
				});
			}
			string text = "MQJMS1110";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createBrowser(ProviderDestination,String,JmsPropertyContext)", ex);
			}
			throw ex;
		}

		// Type 1 goes to createTemporaryQueue, which always throws. Type 2 creates a temporary
		// topic. Any other type throws InvalidDestinationException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderDestination createTemporaryDestination(int destType, global::com.ibm.msg.client.jms.JmsPropertyContext propertyContext)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTemporaryDestination(int,JmsPropertyContext)", new object[]
				{
					global::java.lang.Integer.valueOf(destType), 
					propertyContext
				});
			}
			// Worked case: destType 2 goes to createTemporaryTopic and returns its result. Any
			// value other than 1 or 2, such as 0 or 3, falls to the MQJMS0003
			// InvalidDestinationException without a closed test.
			flag = (destType == 1);
			global::com.ibm.msg.client.provider.ProviderDestination result;
			if (flag)
			{
				global::com.ibm.msg.client.wmq.common.@internal.WMQTemporaryQueue wmqtemporaryQueue = this.createTemporaryQueue();
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTemporaryDestination(int,JmsPropertyContext)", wmqtemporaryQueue, 1);
				}
				result = wmqtemporaryQueue;
			}
			else
			{
				flag = (destType == 2);
				if (flag)
				{
					// Only this branch gets a closed test, and it comes from createTemporaryTopic.
					TemporaryTopicImpl temporaryTopicImpl = this.createTemporaryTopic(propertyContext);
					flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
					if (flag)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTemporaryDestination(int,JmsPropertyContext)", temporaryTopicImpl, 2);
					}
					result = temporaryTopicImpl;
				}
				else
				{
					string text = "MQJMS0003";
					string errorMessage = ConfigEnvironment.getErrorMessage(text);
					global::javax.jms.InvalidDestinationException ex = new global::javax.jms.InvalidDestinationException(errorMessage, text);
					flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
					if (flag)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createTemporaryDestination(int,JmsPropertyContext)", ex);
					}
					throw ex;
				}
			}
			return result;
		}

		// Refused in the same way as unsubscribe, whatever the subscription name.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void deleteDurableSubscriber(string subscriptionName)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "deleteDurableSubscriber(String)", new object[]
				{
					subscriptionName
				});
			}
			string text = "MQJMS6311";
			string errorMessage = ConfigEnvironment.getErrorMessage(text);
			global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "deleteDurableSubscriber(String)", ex);
			}
			throw ex;
		}

		// Does nothing for this connection type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void loadMessageReference(global::com.ibm.msg.client.provider.ProviderMessageReference messageReference)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "loadMessageReference(ProviderMessageReference)", new object[]
				{
					messageReference
				});
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "loadMessageReference(ProviderMessageReference)");
			}
		}

		// Records a failure report through Trace.ffst and returns null, so callers receive no
		// reference.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.msg.client.provider.ProviderMessageReference recreateMessageReference(byte[] flatMR, global::com.ibm.msg.client.provider.ProviderDestination destination)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "recreateMessageReference(byte [ ],ProviderDestination)", new object[]
				{
					flatMR, 
					destination
				});
			}
			// The report is given this object, the method name, an identifier string, no extra
			// data and the JMSException class. The method then continues to its exit record.
			global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "recreateMessageReference", "XO002001", null, global::ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "recreateMessageReference(byte [ ],ProviderDestination)", null);
			}
			return null;
		}

		// Records a failure report through Trace.ffst and returns null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDestinationURI(byte[] flatMR)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getDestinationURI(byte [ ])", new object[]
				{
					flatMR
				});
			}
			// Same report pattern as recreateMessageReference, with this method's name and its own
			// identifier string.
			global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getDestinationURI", "XO00D001", null, global::ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "getDestinationURI(byte [ ])", null);
			}
			return null;
		}

		// Always returns null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string createMessageID()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createMessageID()");
			}
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "createMessageID()", null);
			}
			return null;
		}

		// Only this package's MessageImpl and its subclasses count as native. Any other message,
		// and null, is alien.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isMessageAlien(global::com.ibm.msg.client.provider.ProviderMessage message)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "isMessageAlien(ProviderMessage)", new object[]
				{
					message
				});
			}
			// The is test is false for null, so a null message lands in the alien branch. The
			// trace exit codes 1 and 2 mark the native and alien results.
			flag = (message is global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageImpl);
			bool result;
			if (flag)
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "isMessageAlien(ProviderMessage)", global::java.lang.Boolean.valueOf(false), 1);
				}
				result = false;
			}
			else
			{
				flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if (flag)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "isMessageAlien(ProviderMessage)", global::java.lang.Boolean.valueOf(true), 2);
				}
				result = true;
			}
			return result;
		}

		// Always false for this connection type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isInGlobalTransaction()
		{
			// Only a Trace.data getter record is written; there is no debug record.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "isInGlobalTransaction()", "getter", global::java.lang.Boolean.valueOf(false));
			}
			return false;
		}

		// The .NET deserialization constructor the subclasses chain to.
		protected SessionImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		// The session holds its connection, dispatcher and consumers. Both serialization hooks
		// throw NotSerializableException even though the class carries the Serializable marker.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void readObject(global::java.io.ObjectInputStream objectInputStream)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "readObject(ObjectInputStream)", new object[]
				{
					objectInputStream
				});
			}
			global::java.io.NotSerializableException ex = new global::java.io.NotSerializableException();
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "readObject(ObjectInputStream)", ex);
			}
			throw ex;
		}

		// Refuses in the same way as readObject, so serializing a session through Java object
		// streams fails with NotSerializableException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void writeObject(global::java.io.ObjectOutputStream objectOutputStream)
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "writeObject(ObjectOutputStream)", new object[]
				{
					objectOutputStream
				});
			}
			global::java.io.NotSerializableException ex = new global::java.io.NotSerializableException();
			flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if (flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "writeObject(ObjectOutputStream)", ex);
			}
			throw ex;
		}

		// Creates debug and cryptorand; makeUnlikely draws its random bytes from cryptorand.
		static SessionImpl()
		{
			// The class's sccsid goes to a trace record before the two shared helpers are created.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.SessionImpl", "static", "SCCS id", sccsid);
			}
			// The debug object is named after the class and shared by every instance.
			SessionImpl.debug = new global::com.ibm.disthub2.impl.client.DebugObject("SessionImpl");
			SessionImpl.cryptorand = new global::com.ibm.disthub2.impl.security.MinCrypto();
		}

		// Set once in the static constructor. Every debugIt test before a debug call reads it.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;

		private const long serialVersionUID = 3360640181316085615L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Read only by the static constructor's trace record.
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/SessionImpl.java";

		// True from construction until close; never set back.
		private bool active;

		// Starts true. start() clears it and stop() sets it.
		private bool stopped;

		// Written only by the constructor and read only by getTransacted.
		private bool transacted;

		// Written by setAcknowledgeMode. It is read by getAcknowledgeMode and by the three
		// acknowledgeModeIs tests.
		private int acknowledgeMode;

		// Set in the constructor and never cleared, so it outlives close.
		private global::com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl parentConnection;

		// Written only inside setMessageListener's lock. It is handed to consumers there, not at
		// consumer creation.
		private global::com.ibm.msg.client.provider.ProviderMessageListener listener;

		// Either the session's own queue or s_dispatchQueue, chosen in the constructor and never
		// reset.
		private global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageQueue dispatchQueue;

		// Set at most once per process by checkForThreadPooling; stays null when pooling is off.
		private static global::com.ibm.msg.client.wmq.v6.direct.@internal.MessageQueue s_dispatchQueue;

		// The own or shared dispatcher, chosen in the constructor and set to null by close. start
		// and stop depend on it.
		private global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionDispatcher dispatcher;

		// Shared dispatcher for pooled sessions; sessions never close it.
		private static global::com.ibm.msg.client.wmq.v6.direct.@internal.SessionDispatcher s_dispatcher;

		// Set by the first checkForThreadPooling call and never cleared.
		private static bool threadPoolChecked;

		// Changed under this object's monitor in start, stop, setMessageListener and
		// createConsumer, and iterated through clones.
		protected internal global::java.util.Vector consumers;

		// Filled by createProducer and emptied only by closed(MessageProducerImpl); close leaves
		// it as it is.
		protected internal global::java.util.Vector producers;

		// Copied from the connection in the constructor and passed to each map message this
		// session creates.
		internal bool mapNameStyle;

		// Set once in the static constructor and used only by makeUnlikely.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::com.ibm.disthub2.impl.security.MinCrypto cryptorand;

		// Random prefix for temporary topic names; null until the first temporary topic is
		// created.
		private string unlikely;

		// Suffix for the next temporary topic name; starts at 0.
		private int topicCounter;
	}
}
