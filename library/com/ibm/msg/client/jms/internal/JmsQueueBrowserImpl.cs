using System;

namespace com.ibm.msg.client.jms.@internal
{
	using Message = javax.jms.Message;
	using Queue = javax.jms.Queue;
	using QueueBrowser = javax.jms.QueueBrowser;
	using JMSException = javax.jms.JMSException;

	using IOException = java.io.IOException;
	using NotSerializableException = java.io.NotSerializableException;
	using ObjectInputStream = java.io.ObjectInputStream;
	using ObjectOutputStream = java.io.ObjectOutputStream;
	using NoSuchElementException = java.util.NoSuchElementException;
	using ReentrantLock = java.util.concurrent.locks.ReentrantLock;

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using ProviderMessage = com.ibm.msg.client.provider.ProviderMessage;
	using ProviderQueueBrowser = com.ibm.msg.client.provider.ProviderQueueBrowser;

	/// <summary>
	/// <p>
	/// This interface defines objects used to examine (browse) messages on a queue.  This is
	/// done non-destructively, so messages browsed remain on the queue.  Not delivering
	/// messages has two advantages:
	/// <ul>
	/// <li> Sequential ordering of the queued messages is not compromised.</li>
	/// <li> Browsing is more efficient as messages are not locked and removed.</li>
	/// </ul>
	/// <p>
	/// <code>QueueBrowser</code> objects are created by calling <code>Session.createBrowser().</code>
	/// </summary>
	/// <seealso cref= javax.jms.Session#createBrowser(Queue) </seealso>
	/// <seealso cref= javax.jms.Session#createBrowser(Queue, String) </seealso>
	[Serializable]
	public class JmsQueueBrowserImpl : JmsPropertyContextImpl, com.ibm.msg.client.jms.JmsQueueBrowser
	{
		new private const long serialVersionUID = -2524264664543657143L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private JmsQueue queue;

		private string selector;

		private ProviderQueueBrowser providerQueueBrowser;

		private JmsSessionImpl session;

		private State state;

		private ReentrantLock sessionSyncLock;

		/// <summary>
		/// Holds every JmsEnumImpl handed out by getEnumeration until the browser is closed.
		/// </summary>
		private java.util.Vector enums;

		static JmsQueueBrowserImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsQueueBrowserImpl.java");
			}
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "static()");
			}
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsQueueBrowserImpl.java");
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "static()");
			}
		}

		/// <summary>
		/// Construct an <code>JmsQueueBrowserImpl</code> object.
		/// </summary>
		/// <param name="queue"> The queue to browse. </param>
		/// <param name="selector"> The message selector which defines the messages to be browsed </param>
		/// <exception cref="JMSException"> If an internal error occurs </exception>
		/// <exception cref="InvalidSelectorException"> If the message selector is invalid. </exception>
		internal JmsQueueBrowserImpl(JmsSessionImpl session, JmsQueue queue, string selector)
		{
			state = new State(1);

			enums = new java.util.Vector();

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "<init>(JmsSessionImpl,JmsQueue,String)", new object[] {session, queue, selector});
			}

			try
			{
				// The identity hash code is stored as a property. A failure here is traced and
				// ignored, so construction still completes.
				setLongProperty("XMSC_OBJECT_IDENTITY", java.lang.System.identityHashCode(this));
			} catch (JMSException bjxe)
			{
				/* We are only setting a property locally so the JMSException thrown
				 * by setXXProperty is not anticipated.  I'll trace, but then continue.
				 */
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "<init>(JmsSessionImpl,JmsQueue,String)", "Caught expected exception", bjxe);
				}
			}

			this.queue = queue;
			this.selector = selector;
			this.session = session;
			// The lock belongs to the session, so browser calls and enumeration calls are
			// serialised with the rest of the session's work.
			this.sessionSyncLock = session.getSessionSyncLock();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "<init>(JmsSessionImpl,JmsQueue,String)");
			}
		}

		/// <summary>
		/// Since the JMS spec says that it is an error for a QueueBrowser to be Closed more that once,
		/// this method will check for this condition and throw an <code>IllegalStateException</code> if the
		/// QueueBrowser is already closed.
		/// This method will also remove this browser from it's parent session
		/// </summary>
		/// <exception cref="JMSException"> For problems encountered by the provider. </exception>
		public virtual void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "close()");
			}
			// Closing directly passes false. The flag is only forwarded to the provider browser's
			// close.
			close(false);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "close()");
			}
		}

		/// <summary>
		/// <code>closingFromSession</code> is not used in this version of the Java MQ classes for JMS, but
		/// the api remains for backward compatibility
		/// </summary>
		/// <param name="closingFromSession"> unused, indicates if the call came from the Connection or the Session objects. </param>
		/// <exception cref="JMSException">
		///        For problems encountered by the provider. </exception>
		///        
		public virtual void close(bool closingFromSession)
		{
			int iClosingFromSession = closingFromSession ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "close(boolean)", new object[] {new bool?(iClosingFromSession != 0)});
			}

			// The session lock is taken only for a non-async session. Every later unlock checks
			// isHeldByCurrentThread, so the async path never releases a lock it did not take.
			if (!session.isAsync())
			{
				sessionSyncLock.@lock();
			}

			bool unlockSameThread = false;

			try
			{
				// When state.close() returns true, none of the release steps run. Only the false
				// path decrements the queue use count and closes the enumerations, the session
				// link and the provider browser.
				if (state.close())
				{

					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "close(boolean)", 1);
					}
				}
				else
				{
					// The queue must be a JmsDestinationImpl for this cast. The use count is
					// decremented only on the path that actually releases the browser.
					JmsDestinationImplProxy.decrementUseCount((com.ibm.msg.client.jms.admin.JmsDestinationImpl) queue);

					int i = 0;
					// Every enumeration handed out is closed before the provider browser is
					// closed. Their own state therefore changes while the provider resources still
					// exist.
					while (i < enums.size())
					{
						JmsEnumImpl curEnum = (JmsEnumImpl) enums.get(i);

						curEnum.close();
						i++;
					}
					enums.clear();

					session.removeBrowser(this);

					// Requires setProviderBrowser to have been called first. Otherwise
					// providerQueueBrowser is still null here and in getEnumeration.
					providerQueueBrowser.close(iClosingFromSession != 0);
				}

				// Set only when the try block completes normally. The finally then leaves the lock
				// alone, and the unlock after the try releases it. On an exception, the finally
				// releases it instead.
				unlockSameThread = true;

			}
			finally
			{
				if (!unlockSameThread)
				{
					if (sessionSyncLock.isHeldByCurrentThread())
					{
						sessionSyncLock.unlock();
					}
				}
			}

			// This is the normal-path release. One unlock drops a single hold, so a caller that
			// already held the reentrant lock keeps its own hold.
			if (sessionSyncLock.isHeldByCurrentThread())
			{
				sessionSyncLock.unlock();
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "close(boolean)", 2);
			}
		}

		/// <summary>
		/// Returns an enumeration to iterate over the messages in the <code>QueueBrowser</code>.
		/// Each call to method <code>nextElement</code> returns the next message for the queue browser
		/// until the next message is <code>null</code>.
		/// </summary>
		/// <exception cref="JMSException"> For problems encountered by the provider. </exception>
		public virtual java.util.Enumeration getEnumeration()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "getEnumeration()");
			}

			// Unlike close, this always takes the session lock, whether or not the session is
			// async.
			sessionSyncLock.@lock();

			try // finally
			{
				// The closed check runs under the lock, so close cannot complete between the check
				// and the add below.
				state.checkNotClosed("JMSCC0055");

				java.util.Enumeration providerEnum = providerQueueBrowser.getEnumeration();
				JmsEnumImpl theEnum = new JmsEnumImpl(this, providerEnum);
				// Kept so that closing the browser also closes this enumeration. Entries are
				// removed only by that close.
				enums.add(theEnum);

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "getEnumeration()", theEnum);
				}
				return theEnum;
			}
			finally
			{
				sessionSyncLock.unlock();
			}
		}

		/// <summary>
		/// Get the Message selector expression this <code>QueueBrowser</code> </summary>
		/// <returns> The selector expression
		/// </returns>
		/// <exception cref="JMSException"> For problems encountered by the provider. </exception>
		public virtual string getMessageSelector()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "getMessageSelector()", "getter", selector);
			}
			return selector;
		}

		/// <summary>
		/// Return the <code>Queue</code> associated with this <code>QueueBrowser</code>. </summary>
		/// <returns> The queue
		/// </returns>
		/// <exception cref="JMSException"> For problems encountered by the provider. </exception>
		public virtual Queue getQueue()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "getQueue()", "getter", queue);
			}
			return queue;
		}

		/// <summary>
		/// Returns a reference to this QueueBrowser's associated ProviderQueueBrowser object associated with this object
		/// </summary>
		public virtual ProviderQueueBrowser getProviderBrowser()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "getProviderBrowser()", "getter", providerQueueBrowser);
			}
			return providerQueueBrowser;
		}

		/// <summary>
		/// Sets the ProviderQueueBrowser object associated with this object
		/// </summary>
		public virtual void setProviderBrowser(ProviderQueueBrowser providerQueueBrowser)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "setProviderBrowser(ProviderQueueBrowser)", "setter", providerQueueBrowser);
			}
			this.providerQueueBrowser = providerQueueBrowser;
		}

		/// <summary>
		/// Implementation of equals method.  Delegates to the superclass implementation.
		/// </summary>
		/// <param name="other">   JmsQueueBrowser object to compare against. </param>
		public override bool equals(object other)
		{
			return base.equals(other);
		}

		/// <summary>
		/// Implementation of hashCode method.  Delegates to the superclass implementation.
		/// </summary>
		public override int hashCode()
		{
			return base.hashCode();
		}

		/// <summary>
		/// Implementation of method writeObject.  This object cannot be serialized, so a
		/// NotSerializableException is always thrown.
		/// </summary>
		private void writeObject(ObjectOutputStream os)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "writeObject(ObjectOutputStream)", new object[] {os});
			}
			// The class is marked Serializable, but this Java serialization hook always refuses.
			// Any attempt to serialise a browser therefore fails with NotSerializableException.
			NotSerializableException nsx = new NotSerializableException("com.ibm.msg.client.jms.JmsQueueBrowser");

			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "writeObject(ObjectOutputStream)", nsx);
			}
			throw nsx;
		}

		/// <summary>
		/// Implementation of method readObject.  This object cannot be deserialized, so a
		/// NotSerializableException is always thrown.
		/// </summary>
		private void readObject(ObjectInputStream os)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "readObject(ObjectInputStream)", new object[] {os});
			}

			// Deserialisation is refused in the same way, so a browser can never be rebuilt from a
			// stream.
			NotSerializableException nsx = new NotSerializableException("com.ibm.msg.client.jms.JmsQueueBrowser");

			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsQueueBrowserImpl", "readObject(ObjectInputStream)", nsx);
			}
			throw nsx;
		}

		/// <summary>
		/// An unchecked wrapper, so that a message conversion failure can escape nextElement.
		/// </summary>
		[Serializable]
		internal sealed class MessageConversionFailed : java.lang.RuntimeException
		{
		   new private const long serialVersionUID = 5625335485005971594L;

			public MessageConversionFailed(string message, System.Exception throwable) : base(message, throwable)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.MessageConversionFailed", "<init>(String,Throwable)", new object[] {message, throwable});
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.MessageConversionFailed", "<init>(String,Throwable)");
				}
			}

			public MessageConversionFailed(System.Exception throwable) : base(throwable)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.MessageConversionFailed", "<init>(Throwable)", new object[] {throwable});
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.MessageConversionFailed", "<init>(Throwable)");
				}
			}
		}

		/// <summary>
		/// Each enumeration wraps its own provider enumeration and has its own state, so several
		/// can be open at once. All of them are guarded by the owning session's lock.
		/// </summary>
		internal sealed class JmsEnumImpl : java.util.Enumeration
		{
		   private readonly JmsQueueBrowserImpl outerInstance;

			internal JmsEnumImpl(JmsQueueBrowserImpl outerInstance, java.util.Enumeration providerEnum)
			{
				this.outerInstance = outerInstance;
				this.state = new State(1);
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "<init>(Enumeration)", new object[] {providerEnum});
				}

				this.providerEnum = providerEnum;

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "<init>(Enumeration)");
				}
			}

			/// <summary>
			/// Tests if this enumeration contains more elements.
			/// </summary>
			/// <returns>  <code>true</code> if and only if this enumeration contains
			///          at least one more element to provide;
			///          <code>false</code> otherwise. </returns>
			public bool hasMoreElements()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "hasMoreElements()");
				}
				outerInstance.sessionSyncLock.@lock();
				bool ret;
				try
				{
					// A closed enumeration in state 3 or 4 answers false without consulting the
					// provider enumeration.
					if (state.getState() == 3 || state.getState() == 4)
					{
						ret = false;
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "hasMoreElements()", new bool?(ret), 1);
						}
						return ret;
					}

					ret = providerEnum.hasMoreElements();
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "hasMoreElements()", new bool?(ret), 2);
					}
					return ret;
				}
				finally
				{
					// Released on both return paths, including the early return for a closed
					// enumeration.
					outerInstance.sessionSyncLock.unlock();
				}
			}

			/// <summary>
			/// Returns the next element of this enumeration.
			/// </summary>
			/// <returns>     the next element in this enumeration. </returns>
			/// <exception cref="NoSuchElementException"> if no more elements exist. </exception>
			/// <exception cref="IllegalStateException"> if the Enumeration is closed. </exception>
			public object nextElement()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "nextElement()");
				}

				outerInstance.sessionSyncLock.@lock();

				try // finally
				{
					// Stays null when hasMoreElements returns false, and that becomes the
					// NoSuchElementException below. hasMoreElements takes the session lock again
					// while it is already held here, which ReentrantLock permits.
					Message message = null;

					// Only state 3 throws IllegalStateException. State 4 falls through:
					// hasMoreElements returns false for it, so the caller gets
					// NoSuchElementException instead.
					if (state.getState() == 3)
					{
						java.lang.IllegalStateException exc = (java.lang.IllegalStateException) JmsErrorUtils.createException("JMSCC0055", null);

						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "nextElement()", exc, 1);
						}
						throw exc;
					}

					// Get the next one.
					if (hasMoreElements())
					{
						// The provider enumeration has already advanced at this point. If
						// conversion then fails, this message is skipped for this enumeration, and
						// the next call moves on to the following one.
						ProviderMessage providerMessage = ((ProviderMessage)providerEnum.nextElement());
						try
						{
							message = JmsMessageImpl.inboundJmsInstance(providerMessage, null, outerInstance.session.getConnectionTypeName());
						}
						catch (JMSException jMSException)
						{

							// @MQMBID sn=p652-013 reason=MQMBID29950730 Begin - add catch block to trace and wrap.
							JMSException jmsex = jMSException;

							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "nextElement()", jmsex);
							}

							// Enumeration.nextElement declares no checked exceptions, so the
							// JMSException is wrapped in the unchecked MessageConversionFailed.
							// The original exception travels as the XMSC_INSERT_EXCEPTION insert.
							java.util.HashMap local = new java.util.HashMap();
							local.put("XMSC_INSERT_EXCEPTION", jmsex);
							MessageConversionFailed qmfex = (MessageConversionFailed) JmsErrorUtils.createException("JMSCC0040", local);

							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "nextElement()", qmfex, 2);
							}
							throw qmfex;
							// @MQMBID sn=p652-013 reason=MQMBID29950730 End - add catch block to trace and wrap.
						}
					}

					if (message == null)
					{
						NoSuchElementException nsee = (NoSuchElementException) JmsErrorUtils.createException("JMSCC0054", null);

						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "nextElement()", nsee, 3);
						}
						throw nsee;
					}

					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "nextElement()", message);
					}
					return message;
				}
				finally
				{
					// Released even when nextElement throws, so a failed conversion does not leave
					// the session locked.
					outerInstance.sessionSyncLock.unlock();
				}
			}

			/// <summary>
			/// Closes this enumeration, releasing any system resources that it is using.
			/// </summary>
			public void close()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "close()");
				}

				// Takes no lock itself. The browser's close calls this while holding the session
				// lock, except for an async session.
				state.close();

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsEnumImpl", "close()");
				}
			}

			private java.util.Enumeration providerEnum;

			private State state;
		}
	}
}
