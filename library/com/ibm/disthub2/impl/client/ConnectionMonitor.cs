/*
 * Watches one connection from its own thread: each round it checks how long the connection has
 * been quiet. Once that exceeds the client ping interval, it either sends a ping message or fails
 * the connection. The ping count grows on every overdue round, and once it passes
 * PING_TIMEOUT_MULTIPLE the connection is given an exception and the loop ends. Between rounds the
 * thread waits on this object through xwait. stop sets die and notifies, which makes xwait throw
 * KillMon and ends run. The loop also ends when the ping interval is not positive or the
 * connection is no longer active.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
using SchemaRegistry = com.ibm.disthub2.impl.formats.SchemaRegistry;
using MessageHandle = com.ibm.disthub2.impl.formats.MessageHandle;

using ExceptionBuilder = com.ibm.disthub2.spi.ExceptionBuilder;
using ClientExceptionConstants = com.ibm.disthub2.spi.ClientExceptionConstants;
using ClientLogConstants = com.ibm.disthub2.spi.ClientLogConstants;

using MinimalIOException = com.ibm.disthub2.impl.client.MinimalIOException;
namespace com.ibm.disthub2.impl.client
{
	
	/// <summary> A thread whose only job is to heartbeat Connections and reap
	/// lost Connections
	/// </summary>
	
	sealed public class ConnectionMonitor:java.lang.Runnable,ClientExceptionConstants,ClientLogConstants
	{
		/// <summary>
		/// Written into the ping message's byte field 2.
		/// </summary>
		private const int PING_PRIORITY = 40;
		
		/// <summary>
		/// Thrown only by xwait once die is set; run catches it to leave the loop and mark the
		/// monitor decommissioned.
		/// </summary>
		sealed internal class KillMon:java.lang.Exception
		{
			private ConnectionMonitor monitor;
			protected internal KillMon(ConnectionMonitor monitor, System.String message) : base(message)
			{
				this.monitor = monitor;
			}
		}
		
		private static DebugObject debug = new DebugObject("ConnectionMonitor");
		
		/// <summary>
		/// The monitor reads and writes this connection's pingClock, lastMRTime and pingCnt fields.
		/// </summary>
		internal ConnectorImpl conn;
		
		/// <summary>
		/// Changed only by stop under the object lock.
		/// </summary>
		internal bool die = false;
		
		public ConnectionMonitor(ConnectorImpl ci)
		{
			this.conn = ci;
			// Seeds lastMRTime with the current pingClock, so the first quiet time is measured
			// from this point rather than from zero, which would trigger a ping at once.
			Volatile.Write(ref conn.lastMRTime, Volatile.Read(ref ci.pingClock));
		}
		
		/// <summary>
		/// Must be synchronized because wait requires holding this object's lock.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private void  xwait(long delay)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "xwait", new java.lang.Long(delay));
			if (die == false)
			{
				try
				{
					// Releases the lock while waiting so stop can take it and notify; exceptions
					// from wait are ignored and simply end the wait early.
					java.lang.Object.instancehelper_wait(this, delay);
				}
				catch (java.lang.Exception)
				{
				}
			}
			// Checked again after waking, so a stop during the wait, or one that came before it,
			// still ends the thread.
			if (die)
			{
				string text = ExceptionBuilder.buildReasonString(-1676719413, null);
				throw new KillMon(this, text);
			}
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "xwait");
		}
		
		/// <summary> Kill off the monitoring thread
		/// 
		/// </summary>
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  stop()
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "stop");
			die = true;
			java.lang.Object.instancehelper_notify(this);
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "stop");
		}
		
		
		/// <summary> monitor the Connection.
		/// 
		/// </summary>
        public void  run()
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "run");
			// The ping message is built once and the same handle is sent on every ping.
			MessageHandle mh = SchemaRegistry.getMessageHandle();
			// since this is a ping, doesn't really matter what
			// this message is, since no-one is going to read it anyway
			mh.setByteArray(0, new byte[0]);
			mh.setBoolean(1, false);
			mh.setChoice(145, 0);
			mh.setByte(2, PING_PRIORITY);
			mh.setBoolean(3, false);
			mh.setString(4, "");
			mh.setChoice(146, 0);
			mh.setChoice(147, 1);
			mh.setChoice(148, 0);
			mh.setChoice(149, 2);
			// Set only when stop ended the loop; used just for the final debug line.
			bool decommissioned = false;
			while (true)
			{
				// Settings are re-read each round, so changes apply on the next cycle.
				int ping_interval = conn.baseConfig.CLIENT_PING_INTERVAL;
				int timeout = conn.baseConfig.PING_MIN;
				int timeoutcnt = conn.baseConfig.PING_TIMEOUT_MULTIPLE;
				if (ping_interval <= 0)
					break;
				long timeToDestroy = java.lang.System.currentTimeMillis() + ping_interval;
				try
				{
					long timeNow = java.lang.System.currentTimeMillis();
					timeToDestroy = timeNow + ping_interval;
					if (conn.isActive())
					{
						Volatile.Write(ref conn.pingClock, timeNow);
						// Example: with an interval of 30000 ms, lastMRTime 0 and now 45000, the
						// gap of 45000 is over 30000, so this round pings or reaps.
						if (timeNow - Volatile.Read(ref conn.lastMRTime) > ping_interval)
						{
							// With PING_TIMEOUT_MULTIPLE 3, the first three overdue rounds ping
							// and the fourth reaps.
							if (++conn.pingCnt <= timeoutcnt)
							{
								if (debug.debugIt(16))
									debug.debug(- 153415734321212L, "pinging " + conn.hostandportString());
								conn.send(mh);
							}
							else
							{
								if (debug.debugIt(16))
									debug.debug(- 153415734321212L, "reaping " + conn.hostandportString());
								// Fails the connection with error code -30; the monitor then stops
								// without doing anything else to it.
								conn.setException(new MinimalIOException(-30, ExceptionBuilder.buildReasonString(-1224227548, null)));
								break;
							}
						}
					}
					else
						break;
				}
				catch (ConnectionMonitor.KillMon)
				{
					decommissioned = true;
					break;
				}
				catch (System.Exception ex)
				{
					if (debug.debugIt(16))
						debug.debug(- 153415734321212L, "caught: " + ex);
					// Any other failure falls through to the wait before the next check.
				}
				// Sleeps only for what remains of the interval; if less than PING_MIN is left, it
				// skips the wait and checks again at once.
				try
				{
					long timeNow = java.lang.System.currentTimeMillis();
					// Example: interval 30000, PING_MIN 1000, round ended 29500 ms after it began
					// gives a wait of 500, below 1000, so there is no wait.
					long wait = timeToDestroy - timeNow;
					Volatile.Write(ref conn.pingClock, timeNow);
					if (wait >= timeout)
					{
						xwait(wait);
					}
				}
				catch (ConnectionMonitor.KillMon)
				{
					decommissioned = true;
					break;
				}
				catch (System.Exception ex)
				{
					if (debug.debugIt(16))
						debug.debug(- 153415734321212L, "caught: " + ex);
				}
			}
			if (decommissioned && debug.debugIt(16))
				debug.debug(- 153415734321212L, "decommissioned");
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "run");
		}
	}
}
