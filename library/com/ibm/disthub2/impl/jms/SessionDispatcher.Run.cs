using System;

namespace com.ibm.disthub2.impl.jms
{
	public partial class SessionDispatcher
	{
		/// <summary>
		/// Takes the messages of the session's queue one at a time and delivers each. The loop
		/// ends when the dispatcher is closed, the queue hands out null, or the thread is
		/// interrupted; a failed transaction (JMSWrappedException) does not end it. While a
		/// message is being delivered dispatchThread names this thread, so stop waits for it.
		/// </summary>
		public virtual void run()
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "run");
			while (this.alive)
			{
				MessageImpl message;
				try
				{
					lock (this.messageQueue)
					{
						if ((message = this.messageQueue.dequeue()) == null)
							break;
						this.dispatchThread = global::java.lang.Thread.currentThread();
					}
					try
					{
						message.dispatch();
					}
					catch (global::java.lang.RuntimeException e)
					{
						if (com.ibm.disthub2.impl.client.Logger.logIt(613844851112205L))
							com.ibm.disthub2.impl.client.Logger.log(613844851112205L, "SessionDispatcher.run", new com.ibm.disthub2.impl.util.ExceptionWrapper(e));
						throw;
					}
					finally
					{
						lock (this.messageQueue)
						{
							this.dispatchThread = null;
							global::java.lang.Object.instancehelper_notifyAll(this.messageQueue);
						}
					}
				}
				catch (global::java.lang.InterruptedException)
				{
					break;
				}
				catch (JMSWrappedException)
				{
					continue;
				}
			}
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "run");
		}
	}
}
