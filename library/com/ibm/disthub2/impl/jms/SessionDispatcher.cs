/*
 * Coordinates a dispatcher's stopped or started state with a message queue, using the queue object
 * as the monitor for every pause and resume handshake. start and stop hold that monitor while they
 * flip the stopped flag and forward the call to the queue. stop then blocks until no other thread
 * is recorded as the dispatch thread. close marks the dispatcher as no longer alive, closes the
 * queue and drops its references.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;

namespace com.ibm.disthub2.impl.jms
{
	using IKVM.Attributes;

	using Debug = com.ibm.disthub2.impl.client.DebugObject;
	using javax.jms;

	[Implements(new string[]{"java.lang.Runnable", "com.ibm.disthub2.spi.ClientLogConstants"})]
	public partial class SessionDispatcher : global::java.lang.Object, global::java.lang.Runnable, global::com.ibm.disthub2.spi.ClientLogConstants
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void  vx()
		{
		}
		private const string copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// A new dispatcher begins alive but stopped, with no dispatch thread, so start must be
		// called before it is treated as running.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{58, 232, 41, 238, 70, 231, 70, 231, 77, 110, 185, 167, 110, 154})]
		internal SessionDispatcher(MessageQueue messageQueue)
		{
			this.alive = true;
			System.Threading.Thread.MemoryBarrier();
			this.stopped = true;
			this.dispatchThread = null;
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "SessionDispatcher", messageQueue);
			this.messageQueue = messageQueue;
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "SessionDispatcher");
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 87, 98, 110, 191, 0, 142, 104, 109, 103, 167, 110, 154})]
		public virtual void  close(global::java.lang.Exception e, bool b)
		{
			int b2 = b?1:0;
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "close", e, new global::java.lang.Boolean(b2 != 0));
			this.alive = false;
			System.Threading.Thread.MemoryBarrier();
			// The null check lets close run again after an earlier close has already cleared the
			// queue.
			if (this.messageQueue != null)
				this.messageQueue.close(e, b2 != 0);
			this.messageQueue = null;
			this.session = null;
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "close");
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 132, 110, 184, 109, 103, 248, 70, 149, 179, 48, 97, 130, 149, 110, 120})]
		internal virtual void  stop()
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "stop");
			global::java.lang.Object messageQueue = this.messageQueue;
			lock (messageQueue)
			{
				this.stopped = true;
				this.messageQueue.stop();
				// Waiting releases the queue monitor so the dispatching thread can finish and
				// clear dispatchThread. The current-thread test stops a call made from that thread
				// from waiting on itself forever.
				while (this.dispatchThread != null && this.dispatchThread != global::java.lang.Thread.currentThread())
				{
					// Interrupts are swallowed and the loop tests again, so stop returns only once
					// dispatchThread is cleared or is the calling thread.
					try
					{
						global::java.lang.Object.instancehelper_wait(this.messageQueue);
					}
					catch (global::java.lang.InterruptedException)
					{
					}
				}
			}
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "stop");
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 165, 110, 152, 109, 103, 107, 107, 143, 110, 120})]
		internal virtual void  start()
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "start");
			global::java.lang.Object queue = this.messageQueue;
			lock (queue)
			{
				this.stopped = false;
				this.messageQueue.start();
				// Wakes all threads blocked in wait on the queue monitor so they can re-check
				// their conditions.
				global::java.lang.Object.instancehelper_notifyAll(this.messageQueue);
			}
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "start");
		}
		internal virtual global::java.lang.Thread  getDispatchThread()
		{
			return this.dispatchThread;
		}
		private SessionImpl session;
		private MessageQueue messageQueue;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Debug debug;
		// Volatile, so other threads see the write in close without taking the queue lock.
		private volatile bool alive;
		private bool stopped;
		private global::java.lang.Thread dispatchThread;
		[LineNumberTable(66)]
		static SessionDispatcher()
		{
			debug = new Debug("SessionDispatcher");
		}
	}
}
