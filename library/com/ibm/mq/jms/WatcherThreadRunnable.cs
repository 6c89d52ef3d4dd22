/*
 * Runs as the body of a watchdog thread: it logs a start line, then holds the monitor of the
 * object from MQJMSASIVT.hx() and waits on it for up to hy() milliseconds. After a notify or the
 * timeout, a false result from hz() makes it log and call ia(). An interrupt during the wait skips
 * that check and only logs. An end line is printed for all three outcomes.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jms
{
	internal sealed class WatcherThreadRunnable : global::java.lang.Object, global::java.lang.Runnable
	{
		[LineNumberTable(232)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal WatcherThreadRunnable()
		{
		}
		
		[LineNumberTable(new byte[]
		{
			160, 119, 103, 144, 111, 138, 140, 112, 111, 234, 
			69, 103, 111, 106, 254, 74, 228, 58, 97, 103, 
			145, 111, 151, 149, 111, 138, 103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void run()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQJMSASIVT", "run()");
			}
			MQJMSASIVT.hw().println("[watcher]started");
			MQJMSASIVT.hw().flush();
			object obj = MQJMSASIVT.hx();
			lock (obj)
			{
				try
				{
					// wait releases the monitor while blocked and takes it back before returning,
					// and its return does not tell a notify from a timeout, so hz() decides
					// afterwards; 0 from hy() means no time limit, and a negative value makes wait
					// throw IllegalArgumentException, which this catch does not handle.
					java.lang.Object.instancehelper_wait(MQJMSASIVT.hx(), (long)MQJMSASIVT.hy());
					MQJMSASIVT.hw().println("[watcher]timeout/notififed");
					MQJMSASIVT.hw().flush();
					// A true result ends the wait with no call to ia().
					if (!MQJMSASIVT.hz())
					{
						MQJMSASIVT.hw().println("[watcher]write javacore");
						MQJMSASIVT.hw().flush();
						MQJMSASIVT.ia();
					}
				}
				catch (global::java.lang.InterruptedException ex)
				{
					// Catching the interrupt skips the hz() check and ia(), and the thread's
					// interrupt status stays cleared, since wait clears it when throwing.
					global::java.lang.InterruptedException interrupted = ByteCodeHelper.MapException<global::java.lang.InterruptedException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.null", "run()", interrupted);
					}
					MQJMSASIVT.hw().println("[watcher]interrupted");
					MQJMSASIVT.hw().flush();
				}
			}
			// Printed once the monitor is released, after a notify, a timeout or an interrupt.
			MQJMSASIVT.hw().println("[watcher]ended");
			MQJMSASIVT.hw().flush();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.null", "run()");
			}
		}
	}
}
