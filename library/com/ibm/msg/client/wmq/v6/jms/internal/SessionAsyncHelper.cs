using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// Asynchronous delivery for one session: a daemon thread hands messages to the listeners of
	/// the session's asynchronous consumers (MQMessageConsumer.receiveAsync). With one consumer it
	/// waits on that consumer's queue for up to the polling interval; with several it tries each
	/// in turn and sleeps for the polling interval after a pass that delivered nothing. While the
	/// session is stopped the thread pauses; waitForPaused returns once no listener is running.
	/// Exceptions from delivery go to the connection's exception listener.
	/// </summary>
	internal sealed class SessionAsyncHelper : java.lang.Object, java.lang.Runnable
	{
		private readonly MQConnection connection;
		private readonly MQSession session;
		private readonly java.util.Vector receivers = new java.util.Vector();
		private readonly object monitor = new object();
		private java.lang.Thread thread;
		private bool shuttingDown;
		private bool paused = true;

		internal SessionAsyncHelper(MQConnection connection, MQSession session)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SessionAsyncHelper", "<init>(MQConnection,MQSession)", new object[] { connection, session });
			this.connection = connection;
			this.session = session;
			this.thread = createThread(this, "JMSCCThreadPoolWorker-SessionAsyncHelper");
			this.thread.start();
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SessionAsyncHelper", "<init>(MQConnection,MQSession)");
		}

		// The thread is built by a privileged action (CreateDaemonThreadAction): named, a daemon, not started.
		private java.lang.Thread createThread(java.lang.Runnable runnable, string threadName)
		{
			return (java.lang.Thread)java.security.AccessController.doPrivileged(new CreateDaemonThreadAction(this, runnable, threadName));
		}

		internal void addReceiver(MQMessageConsumer consumer)
		{
			lock (monitor)
			{
				receivers.addElement(consumer);
				System.Threading.Monitor.PulseAll(monitor);
			}
		}

		internal void removeReceiver(MQMessageConsumer consumer)
		{
			lock (monitor)
			{
				receivers.removeElement(consumer);
			}
		}

		internal bool hasReceivers()
		{
			lock (monitor)
			{
				return !receivers.isEmpty();
			}
		}

		internal bool callingFromOnMessage()
		{
			return java.lang.Thread.currentThread() == thread;
		}

		// Called by the session's stop, which has already set the session stopped. From a
		// listener (the delivery thread itself) it returns at once, as waiting would never end.
		internal void waitForPaused()
		{
			if (callingFromOnMessage())
				return;
			lock (monitor)
			{
				while (!paused && !shuttingDown)
					System.Threading.Monitor.Wait(monitor, 100);
			}
		}

		// Ends the delivery thread and, unless called from it, waits for it to finish.
		internal void shutdown()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SessionAsyncHelper", "shutdown()");
			lock (monitor)
			{
				shuttingDown = true;
				receivers.removeAllElements();
				System.Threading.Monitor.PulseAll(monitor);
			}
			if (!callingFromOnMessage())
			{
				try
				{
					thread.join();
				}
				catch (java.lang.InterruptedException e)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.SessionAsyncHelper", "shutdown()", e);
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SessionAsyncHelper", "shutdown()");
		}

		public void run()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SessionAsyncHelper", "run()");
			while (true)
			{
				object[] current;
				lock (monitor)
				{
					if (shuttingDown)
						break;
					if (!session.isStarted() || receivers.isEmpty())
					{
						paused = true;
						System.Threading.Monitor.PulseAll(monitor);
						System.Threading.Monitor.Wait(monitor, 100);
						continue;
					}
					paused = false;
					current = receivers.toArray();
				}
				int interval = connection.getPollingInterval();
				bool delivered = false;
				foreach (object receiver in current)
				{
					try
					{
						if (((MQMessageConsumer)receiver).receiveAsync(current.Length == 1 ? interval : 0L))
							delivered = true;
					}
					catch (javax.jms.JMSException e)
					{
						if (Trace.isOn)
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.SessionAsyncHelper", "run()", e);
						connection.deliverException(e);
					}
				}
				if (!delivered && current.Length > 1)
				{
					lock (monitor)
					{
						paused = true;
						System.Threading.Monitor.PulseAll(monitor);
						if (!shuttingDown)
							System.Threading.Monitor.Wait(monitor, interval);
					}
				}
			}
			lock (monitor)
			{
				paused = true;
				System.Threading.Monitor.PulseAll(monitor);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SessionAsyncHelper", "run()");
		}
	}
}
