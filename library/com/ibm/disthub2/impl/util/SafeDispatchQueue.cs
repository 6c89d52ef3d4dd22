/*
 * Hands objects from producer threads to one consumer thread, which passes each to the
 * RealDispatcher in arrival order. enqueue adds to an internal Queue and notifies the monitor.
 * run, on the consumer thread, loops through the private dequeue, which waits on the monitor while
 * the queue is empty. Every Queue access happens in methods synchronized on this object. close
 * stops the loop by clearing alive and by interrupting the consumer if it is waiting.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
namespace com.ibm.disthub2.impl.util
{
	[Implements(new string[]
	{
		"java.lang.Runnable",
		"com.ibm.disthub2.spi.LogConstants",
		"com.ibm.disthub2.spi.ExceptionConstants"
	})]
	public class SafeDispatchQueue : java.lang.Object, java.lang.Runnable, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ExceptionConstants
	{
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		internal RealDispatcher dispatcher;
		// Set when run starts so close can interrupt it; close clears it after interrupting.
		private java.lang.Thread theThread;
		// True only while the consumer is inside wait in dequeue, the one state in which close
		// interrupts it.
		private volatile bool blocked;
		[NonSerialized]
		private bool alive;
		private Queue q;
		[LineNumberTable(new byte[]
		{
			58,
			110,
			248,
			71,
			109,
			104,
			118,
			174,
			170,
			81,
			98,
			162,
			98,
			109,
			142,
			165,
			110,
			185
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized), Throws(new string[] { "java.lang.InterruptedException" })]
		private object dequeue()
		{
			if (SafeDispatchQueue.debug.debugIt(32))
			{
				SafeDispatchQueue.debug.debug(-165922073994779L, "dequeue");
			}
			// wait releases the monitor so enqueue can add and notify; emptiness is tested again
			// after each wake.
			while (this.q.isEmpty())
			{
				// After close an empty queue throws InterruptedException instead of waiting, and
				// run catches it before testing alive.
				if (!this.alive)
				{
					string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(797749852, null);
					throw new java.lang.InterruptedException(message);
				}
				this.blocked = true;
				Thread.MemoryBarrier();
				try
				{
					java.lang.Object.instancehelper_wait(this);
				}
				finally
				{
					// The flag is reset even when wait ends by interrupt.
					this.blocked = false;
					Thread.MemoryBarrier();
				}
			}
			object obj = null;
			if (!this.q.isEmpty())
			{
				obj = this.q.dequeue();
			}
			else
			{
				Assert.failure();
			}
			if (SafeDispatchQueue.debug.debugIt(64))
			{
				SafeDispatchQueue.debug.debug(-142394261359015L, "dequeue", obj);
			}
			return obj;
		}
		[LineNumberTable(new byte[]
		{
			21,
			136,
			110,
			185,
			103,
			103,
			110,
			103,
			171,
			110,
			154
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public SafeDispatchQueue(RealDispatcher rd)
		{
			if (SafeDispatchQueue.debug.debugIt(32))
			{
				SafeDispatchQueue.debug.debug(-165922073994779L, "SafeDispatchQueue", rd);
			}
			this.dispatcher = rd;
			this.theThread = null;
			this.blocked = false;
			Thread.MemoryBarrier();
			this.alive = true;
			this.q = new Queue();
			if (SafeDispatchQueue.debug.debugIt(64))
			{
				SafeDispatchQueue.debug.debug(-142394261359015L, "SafeDispatchQueue");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized), LineNumberTable(new byte[]
		{
			41,
			110,
			185,
			109,
			198,
			110,
			154
		})]
		public virtual void enqueue(object obj)
		{
			if (SafeDispatchQueue.debug.debugIt(32))
			{
				SafeDispatchQueue.debug.debug(-165922073994779L, "enqueue", obj);
			}
			this.q.enqueue(obj);
			java.lang.Object.instancehelper_notify(this);
			if (SafeDispatchQueue.debug.debugIt(64))
			{
				SafeDispatchQueue.debug.debug(-142394261359015L, "enqueue");
			}
		}
		[LineNumberTable(new byte[]
		{
			95,
			110,
			216,
			159,
			0,
			168,
			167,
			222,
			31,
			8,
			225,
			71,
			229,
			61,
			161,
			197,
			2,
			225,
			69,
			110,
			152
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void run()
		{
			if (SafeDispatchQueue.debug.debugIt(32))
			{
				SafeDispatchQueue.debug.debug(-165922073994779L, "run");
			}
			try
			{
				this.theThread = java.lang.Thread.currentThread();
				// Objects still queued when alive turns false are never dispatched.
				while (this.alive)
				{
					try
					{
						object obj = this.dequeue();
						try
						{
							this.dispatcher.dispatch(obj);
						}
						catch (System.Exception ex)
						{
							// Java exceptions from dispatch are dropped so one failing object does
							// not stop the loop; others go to the outer handlers.
							if (ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
							{
								throw;
							}
						}
					}
					catch (System.Exception ex)
					{
						// This also catches the InterruptedException from dequeue after close,
						// returning control to the alive test, which ends the loop.
						if (ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
						{
							throw;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// Anything that reaches here is swallowed, so run ends without throwing.
				ByteCodeHelper.MapException<System.Exception>(ex, ByteCodeHelper.MapFlags.Unused);
			}
			if (SafeDispatchQueue.debug.debugIt(64))
			{
				SafeDispatchQueue.debug.debug(-142394261359015L, "run");
			}
		}
		[LineNumberTable(new byte[]
		{
			160,
			67,
			110,
			184,
			103,
			139,
			104,
			107,
			199,
			110,
			154
		}), MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void close()
		{
			bool flag = true;
			if (SafeDispatchQueue.debug.debugIt(32))
			{
				SafeDispatchQueue.debug.debug(-165922073994779L, "close");
			}
			this.alive = false;
			// Only a consumer waiting in dequeue is interrupted; one busy in dispatch is left to
			// finish.
			if (this.blocked == flag && this.theThread != null)
			{
				this.theThread.interrupt();
				this.theThread = null;
			}
			if (SafeDispatchQueue.debug.debugIt(64))
			{
				SafeDispatchQueue.debug.debug(-142394261359015L, "close");
			}
		}
		[LineNumberTable(52)]
		static SafeDispatchQueue()
		{
			SafeDispatchQueue.debug = new com.ibm.disthub2.impl.client.DebugObject("SafeDispatchQueue");
		}
	}
}
