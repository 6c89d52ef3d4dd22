/*
 * Holds delivered messages in two queues, one for JMS priority above 4 and one for the rest, with
 * most methods synchronized on the instance so that producers and readers coordinate through wait
 * and notifyAll on it. enqueue adds a message and, when a cap is reached, drops disposable
 * messages, alerts the connection's exception listener, and may shut the queue down. The dequeue
 * variants block, wait with a timeout, or return at once, and each hands the actual removal to
 * dequeueImmediate, which always tries the priority queue first. stopped holds back delivery until
 * start is called, and close sets alive false to release waiting readers with null or an
 * exception. Once setFreeSpaceHeapStuff turns flow control on, free space is reported to a shared
 * heap and can advance the connection's receive window.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using IKVM.Attributes;


namespace com.ibm.disthub2.impl.jms
{
	[Implements(new string[]
	{
		"com.ibm.disthub2.spi.ClientExceptionConstants",
		"com.ibm.disthub2.spi.ClientLogConstants"
	})]
	public class MessageQueue : java.lang.Object, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{

		// Class-wide tracing object created in the static constructor; each method checks debugIt
		// before building any log text.
		[Modifiers(Modifiers.Final | Modifiers.Private | Modifiers.Static)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;


		// Messages with JMS priority 4 or lower; read only when priorityQueue is empty.
		private com.ibm.disthub2.impl.util.Queue normalQueue;


		// Messages with JMS priority above 4; always drained before normalQueue.
		private com.ibm.disthub2.impl.util.Queue priorityQueue;


		// Set while a reader is inside wait in dequeue or dequeueWait, and cleared in finally and
		// by close.
		private java.lang.Thread blockedThread;


		// Becomes false through close or through enqueue giving up on a full queue; each write is
		// followed by a memory barrier.
		private volatile bool alive;


		// Starts true, so readers get nothing until start is called.
		private bool stopped;


		// Chooses how a dead queue ends a blocking dequeue: true returns null, false throws with
		// eConnectionClosed linked. It starts true, so a shutdown done by enqueue alone makes
		// dequeue return null.
		private bool appConnectionClosed;


		// Cause handed to close, linked into the exception that dequeue throws.
		private java.lang.Exception eConnectionClosed;


		// Messages held across both queues; every enqueue, removal and move adjusts it.
		private int messageCount;


		// Cap on held messages; zero or less skips the overflow handling in enqueue. Flow control
		// also uses maxMessageCount minus messageCount as free space.
		private int maxMessageCount;


		// This queue's node in the shared free-space heap; its priority is the free space last
		// reported.
		private com.ibm.disthub2.impl.util.PriorityQueueNode hdl;


		// Heap shared through the connection; every change to it is made while holding its lock.
		private ConnectionImpl.FreeSpaceHeap fsh;


		private ConnectionImpl conn;


		// Stays false until setFreeSpaceHeapStuff, so fsh, hdl and conn are only touched after
		// they are assigned.
		private bool enableFlowControl;



		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void vw()
		{
		}


		[LineNumberTable(new byte[]
		{
			113,
			232,
			14,
			238,
			71,
			231,
			72,
			231,
			71,
			231,
			93,
			110,
			152,
			107,
			139,
			167,
			135,
			110,
			122
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal MessageQueue(int maxMessageCount)
		{
			// A new queue is alive but stopped: enqueue accepts messages while dequeue waits until
			// start.
			alive = true;
			Thread.MemoryBarrier();
			stopped = true;
			appConnectionClosed = true;
			eConnectionClosed = null;
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "MessageQueue");
			}
			normalQueue = new com.ibm.disthub2.impl.util.Queue();
			priorityQueue = new com.ibm.disthub2.impl.util.Queue();
			// A cap of 0, as moveMessagesFor uses, gives a queue whose enqueue never purges.
			this.maxMessageCount = maxMessageCount;
			enableFlowControl = false;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "MessageQueue");
			}
		}


		[LineNumberTable(new byte[]
		{
			160,
			90,
			110,
			217,
			253,
			69,
			109,
			191,
			48,
			102,
			180,
			104,
			169,
			103,
			103,
			104,
			213,
			116,
			104,
			169,
			103,
			110,
			104,
			245,
			70,
			110,
			151,
			118,
			99,
			223,
			29,
			110,
			255,
			12,
			71,
			226,
			61,
			112,
			255,
			19,
			70,
			110,
			109,
			150,
			142,
			107,
			107,
			226,
			69,
			110,
			107,
			111,
			109,
			115,
			110,
			127,
			2,
			119,
			112,
			191,
			50,
			109,
			255,
			48,
			70,
			110,
			152,
			105,
			143,
			141,
			218,
			2,
			98,
			167,
			110,
			152
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual bool enqueue(MessageImpl msg)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "enqueue", msg);
			}
			// Example: cap 100 with 100 held: disposable messages are dropped from both queues,
			// the listener is told how many slots were freed, and if none were, the queue shuts
			// down.
			if (maxMessageCount > 0 && messageCount >= maxMessageCount)
			{
				if (debug.debugIt(2))
				{
					debug.debug(2L, "enqueue", new java.lang.StringBuffer().append("**>Msg count=").append(messageCount).append(" .ge. max(").append(maxMessageCount).append(") will clear disposables").toString());
				}
				java.util.Vector vector = new java.util.Vector();
				MessageImpl messageImpl;
				// Each queue is drained and refilled with only its non-disposable messages, in the
				// order they came out.
				while ((messageImpl = (MessageImpl)priorityQueue.dequeueOrNull()) != null)
				{
					if (!messageImpl.getDisposable())
					{
						vector.addElement(messageImpl);
					}
				}
				int num = vector.size();
				// messageCount is rebuilt from the kept messages: priority ones here, normal ones
				// added below.
				messageCount = num;
				while (num-- > 0)
				{
					priorityQueue.enqueue(vector.remove(0));
				}
				while ((messageImpl = (MessageImpl)normalQueue.dequeueOrNull()) != null)
				{
					if (!messageImpl.getDisposable())
					{
						vector.addElement(messageImpl);
					}
				}
				num = vector.size();
				messageCount += num;
				while (num-- > 0)
				{
					normalQueue.enqueue(vector.remove(0));
				}
				try
				{
					if (debug.debugIt(16))
					{
						debug.debug(16L, "enqueue", "***>will attempt alert of JMS exception listener");
					}
					// The freed room, maxMessageCount minus the new messageCount, is passed on;
					// e.g. cap 100 with 30 disposables removed reports 30. The exception is queued
					// on the dispatch thread rather than thrown here.
					javax.jms.ExceptionListener exceptionListener = msg.getConsumer().getSession().getConnection().getExceptionListener();
					if (exceptionListener != null)
					{
						com.ibm.disthub2.impl.jms.ExceptionDispatchThread exceptionDispatchThread = com.ibm.disthub2.impl.jms.ExceptionDispatchThread.xThread;
						javax.jms.ExceptionListener l = exceptionListener;
						int num2 = 1003358355;
						object[] array = new object[]
						{
							new java.lang.Integer(maxMessageCount - messageCount)
						};
						exceptionDispatchThread.enqueue(l, new JMSMessageQueueOverflowException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(num2, array)));
					}
					else if (debug.debugIt(16))
					{
						debug.debug(16L, "enqueue", "***> no JMS exception listener found");
					}
				}
				catch (javax.jms.JMSException je)
				{
					// A JMSException while looking up the listener is only logged; the purge
					// result still decides what happens next.
					if (debug.debugIt(16))
					{
						debug.debug(16L, "enqueue", new java.lang.StringBuffer().append("***> got JMS exception, ignored je=").append(je).toString());
					}
				}
				// Nothing was freed, so the queue is made dead, both queues are emptied and false
				// is returned without adding msg.
				if (messageCount >= maxMessageCount)
				{
					if (debug.debugIt(2))
					{
						debug.debug(2L, "enqueue", "**>Msg Q full with NON disposables, will throw exception to close connection");
					}
					alive = false;
					Thread.MemoryBarrier();
					normalQueue.makeEmptyAndClean();
					priorityQueue.makeEmptyAndClean();
					return false;
				}
			}
			// Counted before free space is computed, so the new message is included.
			messageCount++;
			if (enableFlowControl)
			{
				// Free space after this message; e.g. cap 100 with 61 held gives 39. The heap
				// priority is only lowered here; raising it happens in dequeueImmediate.
				int num3 = maxMessageCount - messageCount;
				long priority = hdl.priority;
				if (num3 < hdl.priority)
				{
					lock (fsh)
					{
						fsh.changePriority(num3 - (int)hdl.priority, hdl);
					}
					if (debug.debugIt(2))
					{
						debug.debug(-175584356845707L, "enqueue", new java.lang.StringBuffer().append(conn).append(":freeSpace=").append(num3).append(",changed priority from ").append(priority).toString());
					}
				}
				else if (debug.debugIt(2))
				{
					debug.debug(-175584356845707L, "enqueue", new java.lang.StringBuffer().append(conn).append(":freeSpace=").append(num3).append(",priority not updated:").append(priority).toString());
				}
			}
			try
			{
				if (debug.debugIt(16))
				{
					debug.debug(16L, "enqueue", "finally doing it", msg);
				}
				// JMS priorities 5 to 9 take the priority queue, 0 to 4 the normal one.
				if (msg.getJMSPriority() > 4)
				{
					priorityQueue.enqueue(msg);
				}
				else
				{
					normalQueue.enqueue(msg);
				}
				// Wakes readers in dequeue or dequeueWait so they recheck for a message.
				java.lang.Object.instancehelper_notifyAll(this);
			}
			catch (javax.jms.JMSException je2)
			{
				// A JMSException from reading the priority is treated as an assertion failure.
				com.ibm.disthub2.impl.util.Assert.failure(je2);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "enqueue");
			}
			return true;
		}


		[LineNumberTable(new byte[]
		{
			160,
			68,
			103,
			103,
			135,
			112
		}), MethodImpl(MethodImplOptions.NoInlining)]
		
		public virtual void setFreeSpaceHeapStuff(ConnectionImpl.FreeSpaceHeap cifsh, com.ibm.disthub2.impl.util.PriorityQueueNode pqn, ConnectionImpl ci)
		{
			fsh = cifsh;
			hdl = pqn;
			conn = ci;
			// The flag is read from configuration last, after fsh, hdl and conn are set, because
			// enqueue and dequeueImmediate use all three once it is true.
			enableFlowControl = com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig().ENABLE_CLIENT_FLOW_CONTROL;
		}


		[LineNumberTable(new byte[]
		{
			161,
			210,
			110,
			153,
			136,
			109,
			119,
			110,
			144,
			109,
			119,
			110,
			144,
			102,
			143,
			110,
			120
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual void moveTo(MessageQueue to)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "moveTo", to);
			}
			// Locks this queue (method monitor) then to, moving priority messages then normal ones
			// so each stays in its class, with both counts adjusted per message.
			lock (to)
			{
				while (!priorityQueue.isEmpty())
				{
					to.priorityQueue.enqueue(priorityQueue.dequeue());
					to.messageCount++;
					messageCount--;
				}
				while (!normalQueue.isEmpty())
				{
					to.normalQueue.enqueue(normalQueue.dequeue());
					to.messageCount++;
					messageCount--;
				}
				// Readers blocked on the destination are woken to take the moved messages.
				java.lang.Object.instancehelper_notifyAll(to);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "moveTo");
			}
		}


		[LineNumberTable(new byte[]
		{
			161,
			247,
			110,
			154,
			135,
			200,
			109,
			113,
			110,
			105,
			109,
			176,
			138,
			109,
			113,
			110,
			105,
			109,
			176,
			202,
			103,
			102,
			143,
			110,
			120
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual void moveMessagesFor(MessageConsumerImpl mci, MessageQueue from)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "moveMessageFor", mci, from);
			}
			// Messages for mci are moved from this queue into from; the rest pass through a
			// temporary uncapped queue and return here via moveTo. Example: A (for mci), B, C
			// held: A ends in from, B and C come back to this queue in their order.
			MessageQueue messageQueue = new MessageQueue(0);
			// Lock order is this then from; the inner moveTo locks the temporary queue and then
			// this queue again, which is already held.
			lock (from)
			{
				while (!priorityQueue.isEmpty())
				{
					MessageImpl messageImpl = (MessageImpl)priorityQueue.dequeue();
					messageCount--;
					if (messageImpl.isFor(mci))
					{
						from.priorityQueue.enqueue(messageImpl);
						from.messageCount++;
					}
					else
					{
						messageQueue.enqueue(messageImpl);
					}
				}
				while (!normalQueue.isEmpty())
				{
					MessageImpl messageImpl = (MessageImpl)normalQueue.dequeue();
					messageCount--;
					if (messageImpl.isFor(mci))
					{
						from.normalQueue.enqueue(messageImpl);
						from.messageCount++;
					}
					else
					{
						messageQueue.enqueue(messageImpl);
					}
				}
				messageQueue.moveTo(this);
				// Readers on from are woken to pick up the messages just handed over.
				java.lang.Object.instancehelper_notifyAll(from);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "moveMessagesFor");
			}
		}


		[LineNumberTable(new byte[]
		{
			160,
			225,
			110,
			216,
			127,
			9,
			106,
			105,
			110,
			121,
			130,
			191,
			11,
			139,
			102,
			106,
			105,
			110,
			126,
			243,
			74,
			81,
			233,
			56,
			255,
			20,
			72,
			75,
			103,
			231,
			59,
			97,
			191,
			0,
			200,
			136,
			110,
			154
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual MessageImpl dequeue()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "dequeue");
			}
			// A wake from enqueue, start, stop or close only ends the loop once delivery is
			// started and a message exists. Queued messages are still returned after close while
			// started, because alive is only checked inside the loop.
			while (stopped || (priorityQueue.isEmpty() && normalQueue.isEmpty()))
			{
				// Checked before waiting and again after each wake, so a close during the wait
				// also ends it.
				if (!alive)
				{
					if (appConnectionClosed)
					{
						if (debug.debugIt(64))
						{
							debug.debug(-142394261359015L, "dequeue", null);
						}
						return null;
					}
					string reasonString = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(218068710, new object[]
					{
						eConnectionClosed
					});
					java.lang.Exception linkedException = eConnectionClosed;
					throw new JMSWrappedException(reasonString, linkedException);
				}
				// blockedThread records the reader now waiting.
				blockedThread = java.lang.Thread.currentThread();
				try
				{
					java.lang.Object.instancehelper_wait(this);
					if (!alive)
					{
						if (appConnectionClosed)
						{
							if (debug.debugIt(64))
							{
								debug.debug(-142394261359015L, "dequeue", "appConnectionClosed=true", null);
							}
							return null;
						}
						string reasonString = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(218068710, new object[]
						{
							eConnectionClosed
						});
						java.lang.Exception linkedException = eConnectionClosed;
						throw new JMSWrappedException(reasonString, linkedException);
					}
				}
				catch (java.lang.InterruptedException e)
				{
					// An interrupt is rethrown as a new InterruptedException whose reason string
					// carries the original.
					string reasonString2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1613710283, new object[]
					{
						e
					});
					throw new java.lang.InterruptedException(reasonString2);
				}
				finally
				{
					blockedThread = null;
				}
			}
			// The loop guarantees a message is present, which dequeueImmediate requires.
			MessageImpl messageImpl = dequeueImmediate();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "dequeue", messageImpl);
			}
			return messageImpl;
		}


		[LineNumberTable(new byte[]
		{
			161,
			60,
			110,
			190,
			127,
			3,
			135,
			110,
			121,
			162,
			102,
			228,
			73,
			103,
			106,
			150,
			139,
			173,
			74,
			98,
			130,
			127,
			3,
			135,
			110,
			121,
			162,
			235,
			69,
			110,
			153
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual MessageImpl dequeueWait(long sleeptime)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "dequeueWait", new java.lang.Long(sleeptime));
			}
			// Fast path: takes a message at once without checking alive.
			if (!stopped && (!priorityQueue.isEmpty() || !normalQueue.isEmpty()))
			{
				MessageImpl messageImpl = dequeueImmediate();
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "dequeueWait", messageImpl);
				}
				return messageImpl;
			}
			long num = java.lang.System.currentTimeMillis();
			// Example: sleeptime 500 at time 1000 gives deadline 1500; waking at 1200 with nothing
			// leads to a further wait of 300. A sleeptime of 0 or less returns null without
			// waiting.
			long num2 = num + sleeptime;
			while (num < num2)
			{
				// Unlike dequeue, a dead queue here always throws InterruptedException, whatever
				// appConnectionClosed holds.
				if (!alive)
				{
					string reasonString = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1683405580, null);
					throw new java.lang.InterruptedException(reasonString);
				}
				blockedThread = java.lang.Thread.currentThread();
				try
				{
					java.lang.Object.instancehelper_wait(this, num2 - num);
				}
				finally
				{
					blockedThread = null;
				}
				if (!stopped && (!priorityQueue.isEmpty() || !normalQueue.isEmpty()))
				{
					MessageImpl messageImpl = dequeueImmediate();
					if (debug.debugIt(64))
					{
						debug.debug(-142394261359015L, "dequeueWait", messageImpl);
					}
					return messageImpl;
				}
				// The clock is reread after each wake, so each wait covers only the time left.
				num = java.lang.System.currentTimeMillis();
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "dequeueWait", null);
			}
			return null;
		}


		[LineNumberTable(new byte[]
		{
			161,
			26,
			110,
			152,
			98,
			127,
			3,
			135,
			110,
			153
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual MessageImpl dequeueNoWait()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "dequeueNoWait");
			}
			MessageImpl messageImpl = null;
			// Never waits and ignores alive; null means stopped or empty.
			if (!stopped && (!priorityQueue.isEmpty() || !normalQueue.isEmpty()))
			{
				messageImpl = dequeueImmediate();
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "dequeueNoWait", messageImpl);
			}
			return messageImpl;
		}

		
		[LineNumberTable(new byte[]
		{
			158,
			229,
			66,
			110,
			159,
			0,
			110,
			168,
			103,
			167,
			103,
			166,
			110,
			122
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual void close(java.lang.Exception ex, bool notifyAppConnection)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "close", ex, new java.lang.Boolean(notifyAppConnection));
			}
			// Afterwards, waiting readers in dequeue return null when notifyAppConnection is true
			// and otherwise throw an exception linking ex; queued messages stay in place.
			alive = false;
			Thread.MemoryBarrier();
			// The close reason is recorded and every waiter woken whether or not blockedThread is
			// set: it names only the last reader to wait, and is cleared as soon as that one leaves
			// even while others still wait.
			appConnectionClosed = notifyAppConnection;
			eConnectionClosed = ex;
			blockedThread = null;
			java.lang.Object.instancehelper_notifyAll(this);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "close");
			}
		}


		[LineNumberTable(new byte[]
		{
			162,
			78,
			110,
			152,
			103,
			134,
			110,
			122
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual void stop()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "stop");
			}
			// Woken readers recheck, see stopped and keep waiting; dequeueNoWait returns null.
			stopped = true;
			java.lang.Object.instancehelper_notifyAll(this);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "stop");
			}
		}


		[LineNumberTable(new byte[]
		{
			162,
			97,
			110,
			152,
			103,
			134,
			110,
			122
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual void start()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "start");
			}
			// Wakes readers so messages queued while stopped can be handed out.
			stopped = false;
			java.lang.Object.instancehelper_notifyAll(this);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "start");
			}
		}


		[LineNumberTable(new byte[]
		{
			161,
			131,
			110,
			184,
			98,
			109,
			147,
			109,
			209,
			99,
			110,
			152,
			165,
			110,
			113,
			107,
			142,
			109,
			108,
			115,
			191,
			1,
			142,
			255,
			0,
			69,
			254,
			60,
			225,
			69,
			109,
			223,
			88,
			109,
			255,
			85,
			69,
			109,
			191,
			53,
			181,
			110,
			153
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual MessageImpl dequeueImmediate()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "dequeueImmediate");
			}
			MessageImpl messageImpl = null;
			// Priority queue first; callers check that a message exists, so an empty result is
			// treated as an assertion failure.
			if (!priorityQueue.isEmpty())
			{
				messageImpl = (MessageImpl)priorityQueue.dequeue();
			}
			else if (!normalQueue.isEmpty())
			{
				messageImpl = (MessageImpl)normalQueue.dequeue();
			}
			if (messageImpl == null)
			{
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "dequeueImmediate: result==null");
				}
				com.ibm.disthub2.impl.util.Assert.failure();
			}
			messageCount--;
			// The count must stay non-negative.
			com.ibm.disthub2.impl.util.Assert.condition(messageCount >= 0);
			if (enableFlowControl)
			{
				// Free space after this removal. The heap is updated only when this queue's node
				// is fsh's minimum node; if the minimum then rises, the connection's receive
				// window is advanced to it. Example: this queue at 5 and another at 8; removing
				// one raises this node to 6, the minimum rises from 5 to 6, and the window
				// advances to 6.
				int num = maxMessageCount - messageCount;
				lock (fsh)
				{
					long priority = hdl.priority;
					if (ReferenceEquals(hdl, fsh.minNode()))
					{
						fsh.changePriority(num - (int)hdl.priority, hdl);
						if (fsh.minPriority() > priority)
						{
							try
							{
								// An IOException here is ignored; the heap keeps the new priority.
								conn.advanceRecvWindow((int)fsh.minPriority());
							}
							catch (java.io.IOException)
							{
							}
							if (debug.debugIt(2))
							{
								debug.debug(-175584356845707L, "dequeueImmediate", new java.lang.StringBuffer().append(conn).append(":freeSpace=").append(num).append(",oldprio=").append(priority).append(",advancedRecvWindow to ").append(fsh.minPriority()).toString());
							}
						}
						else if (debug.debugIt(2))
						{
							debug.debug(-175584356845707L, "dequeueImmediate", new java.lang.StringBuffer().append(conn).append(":freeSpace=").append(num).append(",oldprio=").append(priority).append(",recvwindow not advanced:").append(fsh.minPriority()).toString());
						}
					}
					else if (debug.debugIt(2))
					{
						debug.debug(-175584356845707L, "dequeueImmediate", new java.lang.StringBuffer().append(conn).append(":freeSpace=").append(num).append(",priority not changed").toString());
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "dequeueImmediate", messageImpl);
			}
			return messageImpl;
		}


		[LineNumberTable(86)]
		static MessageQueue()
		{
			// Created when the class is first used, before any instance can log.
			debug = new com.ibm.disthub2.impl.client.DebugObject("MessageQueue");
		}

	}
}
