/*
 * Runs timers on a hashed wheel: a ring of 2^k bucket lists that a dedicated thread advances by
 * one bucket every delta time units. setTimer turns a delay into a bucket offset and a count of
 * full rotations, then links the handle into that bucket. On each tick, run walks the current
 * bucket, decrements each handle's rotation count and dispatches the handles whose count drops
 * below zero. Each bucket's sentinel is the lock shared by setTimer, cancelTimer and the tick
 * loop. The current bucket, index, is volatile and followed by memory barriers so that callers see
 * the current value.
 */
using System;
namespace com.ibm.disthub2.impl.gd
{
	using System.Runtime.CompilerServices;
	using java.lang;
	using System = global::System;

	public class HashedWheelTimerThreadPool : TimerThreadPool, java.lang.Runnable
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

		private DoublyLinkedListElement[] wheel;
		private volatile int index;
		private int delta;
		/// <summary>
		/// Mask of wheel.Length - 1; because the length is a power of two, &amp; lmod gives the
		/// same result as modulo length.
		/// </summary>
		private int lmod;
		/// <summary>
		/// log2 of the wheel size, used to split a tick count into rotations (ticks &gt;&gt; k).
		/// </summary>
		private int k;
		/// <summary>
		/// Scheduled time of the next tick; it grows by delta on every loop, so sleeping only for
		/// the remainder keeps ticks from drifting.
		/// </summary>
		private long nextTickTime;
		/// <summary>
		/// Clock reading taken once per tick and returned by cheapCurrentTime, so that value is
		/// only as fine as delta.
		/// </summary>
		private long currTime = 0;

		private bool suspended = false;

		public class HWTimerHandleImpl : TimerThreadPool.BasicTimerHandleImpl, DoublyLinkedListElement
		{
			private HashedWheelTimerThreadPool pool;
			internal int index;
			internal int numofcycles;
			internal DoublyLinkedListElement next;
			internal DoublyLinkedListElement prev;

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal HWTimerHandleImpl(HashedWheelTimerThreadPool hwttp) : base(hwttp)
			{
				this.pool = hwttp;
				this.next = this;
				this.prev = this;
			}

			public virtual void initialize(int i1, int i2, ExpiryHandle eh)
			{
				index = i1;
				numofcycles = i2;
				ehandle = eh;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void cancelTimer()
			{
				base.cancelTimer();
				// Handles fired at once carry index -1 and were never linked. Other handles are
				// unlinked under their bucket's lock, and remove ignores a handle the tick loop
				// already detached.
				if (index < 0)
					return;
				lock (pool.wheel[index])
				{
					DoublyLinkedList.remove(this);
				}
			}

			public virtual DoublyLinkedListElement getPrev()
			{
				return prev;
			}

			public virtual DoublyLinkedListElement getNext()
			{
				return next;
			}

			public virtual void setPrev(DoublyLinkedListElement dlle)
			{
				prev = dlle;
			}

			public virtual void setNext(DoublyLinkedListElement dlle)
			{
				next = dlle;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HashedWheelTimerThreadPool(Clock c, int i1, int i2) : base(c)
		{

			// The wheel size is i2 rounded up to a power of two: for i2 = 100, k = 7, giving 128
			// buckets and lmod = 127; i1 becomes the tick length delta.
			k = (int) java.lang.Math.ceil(java.lang.Math.log(i2) / java.lang.Math.log(2));
			int w = (int) java.lang.Math.pow(2,k);
			wheel = new DoublyLinkedListElement[w];
			for (int i = 0; i < wheel.Length; i++)
			{
				wheel[i] = DoublyLinkedList.createEmptyList();
			}
			index = 0;
			System.Threading.Thread.MemoryBarrier();
			lmod = wheel.Length - 1;
			delta = i1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void start()
		{
			myThread = new Thread(this);
			myThread.start();
		}

		public override void suspend()
		{
			suspended = true;
		}

		public override void resume()
		{
			suspended = false;
		}

		public override long cheapCurrentTime()
		{
			return currTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TimerHandle setTimer(int i, ExpiryHandle eh)
		{
			HWTimerHandleImpl retHandle = new HWTimerHandleImpl(this);
			int t = i;
			int z = delta;
			// Example with delta 10, 128 buckets, index 5 and i = 2000: ticks is 200, cycles 1 and
			// position 205 & 127 = 77. The bucket is reached after 72 ticks, where cycles drops to
			// 0, and 128 ticks later it drops to -1 and fires, 200 ticks in all.
			int ticks = z == -1 ? -t : t / z;
			int cycles = ticks >> k;
			int position = (index + ticks) & lmod;
			if (i > 0)
			{
				lock (wheel[position])
				{
					retHandle.initialize(position, cycles, eh);
					DoublyLinkedList.insertAfter(wheel[position], retHandle);
				}
			}
			else
			{
				// A non-positive delay fires at once; index -1 tells cancelTimer there is no
				// bucket to unlink the handle from.
				retHandle.initialize(-1, -1, eh);
				dispatchExpiryFunction(retHandle);
			}
			return retHandle;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void run()
		{
			nextTickTime = currTime = c.currentTime();
			while (true)
			{
				if (!suspended)
				{
					lock (wheel[index])
					{
						DoublyLinkedListElement lcd = wheel[index].getNext();
						while (lcd != wheel[index])
						{
							HWTimerHandleImpl oth = (HWTimerHandleImpl) lcd;
							// The successor is read before remove, because remove nulls oth's
							// links.
							lcd = oth.getNext();
							HWTimerHandleImpl th = oth;
							int wcici = th.numofcycles - 1;
							th.numofcycles = wcici;
							if (wcici < 0)
							{
								DoublyLinkedList.remove(oth);
								dispatchExpiryFunction(oth);
							}
						}
					}
					// While suspended, the wheel stops advancing but the tick clock keeps moving,
					// so pending timers fire later by the suspended time.
					index = (index + 1) % wheel.Length;
					System.Threading.Thread.MemoryBarrier();
				}
				nextTickTime += delta;
				currTime = c.currentTime();
				long ttw = nextTickTime - currTime;
				// When the loop is behind schedule it skips sleeping and ticks again at once to
				// catch up.
				if (ttw > 0)
				{
					try
					{
						c.sleep(ttw);
					}
					catch (java.lang.Exception e)
					{
					}
				}
			}
		}
	}
}
