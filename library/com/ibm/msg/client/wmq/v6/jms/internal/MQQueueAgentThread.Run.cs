using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.propertystore;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal abstract partial class MQQueueAgentThread
	{
		/// <summary>
		/// The agent loop: sets up the session and queue, marks itself active (releasing go), then
		/// browses and processes messages until quit is asked. An exception new since the last one
		/// goes to the agent's browsers; the reason that asks for it (shouldThreadSleep) makes the
		/// thread sleep for the tuning sleep time and try again, any other ends the loop.
		/// </summary>
		public virtual void run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "run()");
			}
			queueAgentThreadThread = java.lang.Thread.currentThread();
			try
			{
				setup();
			}
			catch (javax.jms.JMSException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "run()", e, 1);
				}
				lock (this)
				{
					exception = e;
					java.lang.Object.instancehelper_notifyAll(this);
				}
				mqQueueAgent.deliverException(e);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "run()", 1);
				}
				return;
			}
			lock (this)
			{
				active = true;
				java.lang.Object.instancehelper_notifyAll(this);
			}
			long sleepTime = PropertyStore.getLongPropertyObject(QUEUEAGENTTHREAD_SLEEPTIME).longValue();
			try
			{
				while (!endRequested)
				{
					try
					{
						updateConfig();
						MQMessageReference mr = browse(fullMessages ? MessageReference.__Fields.FULL_DATA : MessageReference.__Fields.HEADER_DATA, sleepTime);
						if (mr != null)
						{
							processMessage(mr);
						}
						lastException = null;
					}
					catch (javax.jms.JMSException e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "run()", e, 2);
						}
						if (lastException == null || !isSameException(e, lastException))
						{
							mqQueueAgent.deliverException(e);
						}
						lastException = e;
						if (!shouldThreadSleep(e.getLinkedException()))
						{
							lock (this)
							{
								exception = e;
							}
							break;
						}
						try
						{
							java.lang.Thread.sleep(sleepTime);
						}
						catch (java.lang.InterruptedException ie)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "run()", ie, 3);
							}
						}
					}
				}
			}
			finally
			{
				try
				{
					shutdown();
				}
				catch (javax.jms.JMSException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "run()", e, 4);
					}
				}
				lock (this)
				{
					active = false;
					java.lang.Object.instancehelper_notifyAll(this);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread", "run()", 2);
			}
		}
	}
}
