/*
 * Polls whether tracing is on every 5000 ms from one daemon thread, which is started when the
 * first listener is added. When the state changes, it calls enabled or disabled on a snapshot of
 * the listeners. The static listener list and the single monitor are shared state, and both are
 * guarded by the lock on listeners.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.trace;

namespace com.ibm.mq.commonservices.@internal.monitor
{
	/// <summary>
	/// Watches whether the trace of these services is on (Trace.queryWMQTrace) from a daemon
	/// thread, started with the first listener, and tells every listener when it changes.
	/// </summary>
	public class TraceMonitor : java.lang.Thread
	{
		private const long INTERVAL = 5000L; // Value assigned here

		private static TraceMonitor monitor;

		private static java.util.ArrayList listeners = new java.util.ArrayList();

		private bool tracing;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TraceMonitor()
		{
			Trace t = Trace.getDefault();
			t.entry(64, "TraceMonitor.constructor");
			// Records the starting state so that a listener is told only about a later change, not
			// about how tracing began.
			tracing = Trace.queryWMQTrace();
			setName("Trace monitor");
			setDaemon(true);
			t.exit(64, "TraceMonitor.constructor");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void addListener(ITraceMonitorListener listener)
		{
			lock (listeners)
			{
				listeners.add(listener);
				// The monitor is created under the same lock, so two concurrent first adds start
				// only one thread. Listeners are never removed.
				if (monitor == null)
				{
					monitor = new TraceMonitor();
					monitor.start();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			Trace t = Trace.getDefault();
			t.entry(64, "TraceMonitor.run");
			try
			{
				// An interrupt stops the loop, either through this check or through the
				// InterruptedException thrown by sleep. The exit is traced in both cases.
				while (!isInterrupted())
				{
					java.lang.Thread.sleep(INTERVAL);
					bool now = Trace.queryWMQTrace();
					if (now != tracing)
					{
						tracing = now;
						object[] array;
						lock (listeners)
						{
							// The listeners are copied under the lock and then called outside it.
							// A listener added while they are being called is not told about this
							// change.
							array = listeners.toArray();
						}
						for (int i = 0; i < array.Length; i++)
						{
							if (now)
							{
								((ITraceMonitorListener)array[i]).enabled();
							}
							else
							{
								((ITraceMonitorListener)array[i]).disabled();
							}
						}
					}
				}
			}
			catch (java.lang.InterruptedException)
			{
			}
			t.exit(64, "TraceMonitor.run");
		}
	}
}
