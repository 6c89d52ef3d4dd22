/*
 * Tracks the socket I/O of one client handle so that the handle can be shut down while a reader or
 * writer thread may still be inside a read or write. The begin and end calls are synchronized on
 * the instance and raise or lower the counts inReadIO and inWriteIO. The Thread-taking variants
 * also bind one reader or writer thread, and when the die flag is set and a count drops to zero
 * they mark that side dead and call notifyAll. deregisterClient sets die, so every later begin
 * call throws IOException. It then stops any other bound thread that is still inside I/O and waits
 * on the instance for up to one second until each side it targeted is marked dead. Subclasses
 * supply readyToRead and readyToWrite.
 */
using System;
using java.net;
using java.lang;
using java.io;
using com.ibm.disthub2.spi;
using com.ibm.disthub2.impl.client;

#pragma warning disable 109

namespace com.ibm.disthub2.impl.util
{
	#region
	//========================================================================
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"com.ibm.disthub2.impl.util.ReaderReadyI", "com.ibm.disthub2.impl.util.WriterReadyI", "com.ibm.disthub2.spi.LogConstants", "com.ibm.disthub2.spi.ExceptionConstants"})]
	public abstract class SocketThreadPoolClientHndl : java.lang.Object, ReaderReadyI, WriterReadyI, LogConstants, BuildConstants, ExceptionConstants
	{
		#region
		// Shared trace channel for entry and exit messages; the per-instance dbg carries the kill
		// and timeout messages in deregisterClient.
		private static readonly DebugObject debug;
		// Set by enterCulledBlock and cleared by exitCulledBlock; no method here reads it.
		public volatile bool inCulledBlock;
		// Set to -1 by the constructor and by enterCulledBlock; no method here gives it another
		// value.
		public long activeStamp;
		protected internal volatile Socket sock;
		public volatile SocketThreadPoolClient stpc;
		protected internal DebugObject dbg;
		// Once true, every begin overload throws IOException and the Thread-taking end overloads
		// may mark a side dead; only deregisterClient sets it, and nothing here clears it.
		protected internal volatile bool die;
		// Set only by endRead(Thread) when the last read finishes after die; deregisterClient
		// waits for it.
		protected internal volatile bool deadRead;
		protected internal volatile bool deadWrite;
		// Number of reads between begin and end calls. Both overloads change it, but only
		// beginRead(Thread) binds readThread, so reads counted by beginRead() are neither stopped
		// nor waited on at shutdown.
		protected internal volatile int inReadIO;
		protected internal volatile int inWriteIO;
		// The one thread allowed to use the Thread-taking read calls; it is cleared when its count
		// returns to zero.
		protected internal volatile java.lang.Thread readThread;
		protected internal volatile java.lang.Thread writeThread;
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.disthub2.impl.util.SocketThreadPoolException"})]
		public abstract void readyToRead()
			;
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.disthub2.impl.util.SocketThreadPoolException"})]
		public abstract void readyToWrite()
			;
		#endregion
		#region

    static SocketThreadPoolClientHndl()
	{
		debug = new DebugObject("SocketThreadPoolClientHndl");
	}
		
		protected internal static void rz()
		{
		}
		
		// The method is synchronized, and wait releases the monitor, so endRead(Thread) and
		// endWrite(Thread) can still run, set the dead flags and notify this loop. A second call
		// throws SocketThreadPoolException.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 249, 110, 184, 127, 1, 174, 132, 159, 4, 139, 191, 9, 2, 97, 173, 130, 127, 4, 139, 191, 9, 2, 97, 173, 194, 110, 255, 11, 69, 105, 103, 200, 127, 1, 109, 159, 2, 223, 46, 110, 150, 232, 70, 110, 152})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.disthub2.impl.util.SocketThreadPoolException"})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void  deregisterClient()
			{
                if (debug.debugIt(32))
                {
                    debug.debug(- 165922073994779L, "deregisterClient");
                }
                if (this.die)
                {
                    string str = ExceptionBuilder.buildReasonString(- 2112060087, null);
                    throw new SocketThreadPoolException(str);
                }
                // die is set before any thread is stopped, so a begin call that runs later fails
                // instead of adding to a count this method is waiting on.
                this.die = true;
                global::System.Threading.Thread.MemoryBarrier();
                bool readKiller = false;
                bool writeKiller = false;
                // A side is targeted only if it is not already dead, has a bound thread, and that
                // thread is not the caller. If a thread waited for itself, the endRead that sets
                // deadRead could never run on it.
                if ((!this.deadRead) && (this.readThread != null) && (java.lang.Thread.currentThread() != this.readThread))
                {
                    // A thread currently inside I/O is stopped with an IOException that carries
                    // the same reason string a refused beginRead uses. If a SecurityException
                    // blocks that, plain stop() is tried.
                    if (this.inReadIO > 0)
                    {
                        try
                        {
                            this.readThread.stop(new IOException(ExceptionBuilder.buildReasonString(- 2077573032, null)));
                        }
                        catch (java.lang.SecurityException)
                        {
                            this.readThread.stop();
                        }
                    }
                    // The side is marked for waiting even when no I/O is in progress, so the loop
                    // below still needs deadRead to become true.
                    readKiller = true;
                }
                if ((!this.deadWrite) && (this.writeThread != null) && (java.lang.Thread.currentThread() != this.writeThread))
                {
                    if (this.inWriteIO > 0)
                    {
                        try
                        {
                            this.writeThread.stop(new IOException(ExceptionBuilder.buildReasonString(- 2077573032, null)));
                        }
                        catch (java.lang.SecurityException)
                        {
                            this.writeThread.stop();
                        }
                    }
                    writeKiller = true;
                }
                if (this.dbg.debugIt(8))
                {
                    this.dbg.debug(- 174425605715460L, "readKiller=", java.lang.String.valueOf(readKiller), "writeKiller=", java.lang.String.valueOf(writeKiller));
                }
                if (readKiller || writeKiller)
                {
                    // The deadline is fixed once and remaining is recomputed after each wakeup.
                    // For example, after a wakeup 400 ms in, the next wait is at most 600 ms. At
                    // zero or less, the exception text names each side that is still not dead.
                    long remaining = 1000L;
                    long deadline = global::java.lang.System.currentTimeMillis() + remaining;
                    while ((readKiller && (!this.deadRead)) || (writeKiller && (!this.deadWrite)))
                    {
                        if ((remaining = deadline - global::java.lang.System.currentTimeMillis()) <= 0L)
                        {
                            SocketThreadPoolException obj2 = new SocketThreadPoolException(new StringBuilder().append((!readKiller) || (this.deadRead)?"":"doRead() did not die. ").append((!writeKiller) || (this.deadWrite)?"":"doWrite() did not die. ").toString());
                            if (this.dbg.debugIt(2))
                            {
                                this.dbg.debug(- 175584356845707L, obj2);
                            }
                            throw obj2;
                        }
                        try
                        {
                            // Exceptions from wait, such as an interruption, are ignored, and the
                            // loop condition is checked again.
                            java.lang.Object.instancehelper_wait(this, remaining);
                        }
                        catch (java.lang.Exception)
                        {
                        }
                    }
                }
                if (debug.debugIt(64))
                {
                    debug.debug(- 142394261359015L, "deregisterClient");
                }
				return ;
			}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{67, 110, 184, 110, 168, 110, 154})]
		public virtual void  enterCulledBlock()
			{
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "enterCulledBlock");
				// The flag is fenced before activeStamp is reset.
				this.inCulledBlock = true;
				global::System.Threading.Thread.MemoryBarrier();
				this.activeStamp = - 1L;
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "enterCulledBlock");
				return ;
			}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{87, 110, 184, 174, 110, 154})]
		public virtual void  exitCulledBlock()
			{
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "exitCulledBlock");
				this.inCulledBlock = false;
				global::System.Threading.Thread.MemoryBarrier();
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "exitCulledBlock");
				return ;
			}
		
		// The handle starts with no bound threads, zero I/O counts and activeStamp -1. s, stpc and
		// do are stored as given, without null checks.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{103, 232, 159, 171, 233, 75, 232, 160, 91, 169, 169, 169, 169, 169, 169, 238, 31, 110, 187, 105, 110, 167, 110, 154})]
		public SocketThreadPoolClientHndl(Socket s, SocketThreadPoolClient stpc, DebugObject @do)
			{
				this.inCulledBlock = false;
				this.activeStamp = - 1L;
				this.die = false;
				this.deadRead = false;
				this.deadWrite = false;
				this.inReadIO = 0;
				this.inWriteIO = 0;
				this.readThread = null;
				this.writeThread = null;
				global::System.Threading.Thread.MemoryBarrier();
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "SocketThreadPoolClientHndl", s, stpc, @do);
				this.sock = s;
				this.stpc = stpc;
				global::System.Threading.Thread.MemoryBarrier();
				this.dbg = @do;
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "SocketThreadPoolClientHndl");
				return ;
			}
		
		// Counts a read without binding a thread. It throws IOException once die is set.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 82, 110, 184, 106, 118, 183, 110, 154})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void  beginRead()
			{
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "beingRead");
				if (this.die)
				{
					string str = ExceptionBuilder.buildReasonString(- 2077573032, null);
					throw new IOException(str);
				}
				this.inReadIO += 1;
				global::System.Threading.Thread.MemoryBarrier();
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "beginRead");
				return ;
			}
		
		// Only lowers the count. It does not unbind readThread or set deadRead, and a call with no
		// matching begin leaves the count negative.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 99, 110, 184, 247, 72, 110, 154})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void  endRead()
			{
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "endRead");
				this.inReadIO -= 1;
				global::System.Threading.Thread.MemoryBarrier();
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "endRead");
				return ;
			}
		
		// Write-side counterpart of beginRead(): it raises inWriteIO unless die is set.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 119, 110, 184, 106, 118, 183, 110, 154})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void  beginWrite()
			{
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "endRead");
				if (this.die)
				{
					string str = ExceptionBuilder.buildReasonString(- 2077573032, null);
					throw new IOException(str);
				}
				this.inWriteIO += 1;
				global::System.Threading.Thread.MemoryBarrier();
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "beginWrite");
				return ;
			}
		
		// Write-side counterpart of endRead(): it only lowers inWriteIO.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 136, 110, 184, 183, 110, 154})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void  endWrite()
			{
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "endWrite");
				this.inWriteIO -= 1;
				global::System.Threading.Thread.MemoryBarrier();
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "endWrite");
				return ;
			}
		
		// The first caller becomes the bound reader. The same thread may nest calls, so two nested
		// begins give inReadIO 2. Any other thread gets a java.lang.Error that names both threads
		// and the socket.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 155, 110, 185, 106, 118, 106, 107, 159, 22, 110, 183, 110, 154})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void  beginRead(java.lang.Thread t)
			{
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "beginRead", t);
				if (this.die)
				{
					string str = ExceptionBuilder.buildReasonString(- 2077573032, null);
					throw new IOException(str);
				}
				// The die check comes first, so after shutdown even the bound thread gets
				// IOException rather than an Error.
				if (this.readThread != null)
				{
					if (this.readThread != t)
					{
						string str = ExceptionBuilder.buildReasonString(711738836, new object[]{t, this.readThread, this.sock});
						throw new java.lang.Error(str);
					}
				}
				else
				{
					this.readThread = t;
					global::System.Threading.Thread.MemoryBarrier();
				}
				this.inReadIO += 1;
				global::System.Threading.Thread.MemoryBarrier();
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "beginRead");
				return ;
			}
		
		// The caller must be the bound reader. If no reader is bound, any non-null t also fails
		// with Error. With nested count 2, the first end leaves 1 and the thread stays bound, and
		// the second leaves 0 and unbinds it.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 177, 110, 185, 107, 127, 22, 126, 110, 222, 110, 154})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void  endRead(java.lang.Thread t)
			{
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "endRead", t);
				if (this.readThread != t)
				{
					string str = ExceptionBuilder.buildReasonString(711738836, new object[]{t, this.readThread, this.sock});
					throw new java.lang.Error(str);
				}
				int i;
				this.inReadIO = i = this.inReadIO - 1;
				global::System.Threading.Thread.MemoryBarrier();
				if (i == 0)
				{
					this.readThread = null;
					global::System.Threading.Thread.MemoryBarrier();
					// deadRead is set only when the count reaches zero after die. notifyAll wakes
					// deregisterClient, which is waiting on this same monitor.
					if (this.die)
					{
						this.deadRead = true;
						global::System.Threading.Thread.MemoryBarrier();
						java.lang.Object.instancehelper_notifyAll(this);
					}
				}
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "endRead");
				return ;
			}
		
		// Write-side counterpart of beginRead(Thread): it has the same binding and nesting rules,
		// and a different thread gets an Error.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 197, 110, 185, 106, 118, 106, 107, 159, 22, 110, 183, 110, 154})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void  beginWrite(java.lang.Thread t)
			{
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "beginWrite", t);
				if (this.die)
				{
					string str = ExceptionBuilder.buildReasonString(- 2077573032, null);
					throw new IOException(str);
				}
				if (this.writeThread != null)
				{
					if (this.writeThread != t)
					{
						string str = ExceptionBuilder.buildReasonString(711738836, new object[]{t, this.writeThread, this.sock});
						throw new java.lang.Error(str);
					}
				}
				else
				{
					this.writeThread = t;
					global::System.Threading.Thread.MemoryBarrier();
				}
				this.inWriteIO += 1;
				global::System.Threading.Thread.MemoryBarrier();
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "beginWrite");
				return ;
			}
		
		// Write-side counterpart of endRead(Thread): reaching zero unbinds writeThread, and after
		// die it sets deadWrite and notifies the waiting deregisterClient.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 219, 110, 185, 107, 127, 22, 126, 110, 222, 110, 154})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void  endWrite(java.lang.Thread t)
			{
				if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "endWrite", t);
				if (this.writeThread != t)
				{
					string str = ExceptionBuilder.buildReasonString(711738836, new object[]{t, this.writeThread, this.sock});
					throw new java.lang.Error(str);
				}
				int i;
				this.inWriteIO = i = this.inWriteIO - 1;
				global::System.Threading.Thread.MemoryBarrier();
				if (i == 0)
				{
					this.writeThread = null;
					global::System.Threading.Thread.MemoryBarrier();
					if (this.die)
					{
						this.deadWrite = true;
						global::System.Threading.Thread.MemoryBarrier();
						java.lang.Object.instancehelper_notifyAll(this);
					}
				}
				if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "endWrite");
				return ;
			}
		#endregion
	}
	#endregion
}
