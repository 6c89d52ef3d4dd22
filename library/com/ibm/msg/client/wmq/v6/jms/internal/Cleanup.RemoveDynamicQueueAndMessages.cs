/*
 * Deletes a dynamic queue and drains messages from a queue, turning each IBM MQ failure into a
 * JMSException carrying the original error as its linked exception. removeDynamicQueue opens the
 * queue by name, retries once with different open options if the first open reports the queue in
 * use, then closes it with delete options. Both removeMessages overloads loop destructive gets
 * until the queue reports no more messages. The constructor only sets default field values. Every
 * path writes entry, exit or throwing trace records when Trace.isOn is set.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	
	public partial class Cleanup : java.lang.Object
	{
		/// <summary>
		/// Sets the default state: not ended, not running, no exception listener or print writer, a
		/// fresh lock object, interval 3600000 and level 1.
		/// </summary>
		public Cleanup()
		{
			this.endCleanup = false;
			this.exceptionListener = null;
			this.printWriter = null;
			this.runLock = new java.lang.Object();
			this.running = false;
			this.cleanupInterval = 3600000L;
			this.cleanupLevel = 1;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "<init>()");
			}
		}

		/// <summary>
		/// A queue that is missing (reason 2085 or 2052), whether on the first open or on the
		/// reopen, ends the method normally, so a queue that is already gone counts as nothing to
		/// remove. Any other open failure throws MQJMS3014 naming the queue.
		/// </summary>
		internal static void removeDynamicQueue(MQQueueManager queueManager, string queueName)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", new object[2] { queueManager, queueName });
			}
			try
			{
				MQQueue queue;
				try
				{
					// The first open uses option set 8196. Only reason 2042, which the trace
					// reports as "in use", leads to the retry with option set 8194.
					queue = queueManager.accessQueue(queueName, 8196);
				}
				catch (com.ibm.mq.MQException openException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", openException, 1);
					}
					if (openException.reasonCode == 2042)
					{
						try
						{
							if (Trace.isOn)
							{
								Trace.traceData(CLSNAME, "Dynamic Queue " + queueName + " in use (mqrc2042), removing anyway.", null);
							}
							// This is the only retry. If the reopen fails, the method either
							// returns because the queue is missing or throws, and it never opens
							// the queue a third time.
							queue = queueManager.accessQueue(queueName, 8194);
						}
						catch (com.ibm.mq.MQException reopenException)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", reopenException, 2);
							}
							if ((reopenException.reasonCode == 2085) || (reopenException.reasonCode == 2052))
							{
								if (Trace.isOn)
								{
									Trace.traceData(CLSNAME, "Queue doesn't exist.", null);
								}
								if (Trace.isOn)
								{
									Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", 1);
								}
								return;
							}
							JMSException reopenFailure = ConfigEnvironment.newException("MQJMS3014", queueName);
							reopenFailure.setLinkedException(reopenException);
							if (Trace.isOn)
							{
								Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", reopenFailure, 1);
							}
							throw reopenFailure;
						}
					}
					else
					{
						if ((openException.reasonCode == 2085) || (openException.reasonCode == 2052))
						{
							if (Trace.isOn)
							{
								Trace.traceData(CLSNAME, "Queue doesn't exist.", null);
							}
							if (Trace.isOn)
							{
								// The exit trace index 2 marks a missing queue found on the first
								// open. Index 1 marks one found on the reopen, and index 3 marks a
								// completed delete.
								Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", 2);
							}
							return;
						}
						JMSException openFailure = ConfigEnvironment.newException("MQJMS3014", queueName);
						openFailure.setLinkedException(openException);
						if (Trace.isOn)
						{
							Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", openFailure, 2);
						}
						throw openFailure;
					}
				}
				// The trace text on failure names close options 2 as DELETE_PURGE, so a successful
				// close here is what removes the queue.
				queue.closeOptions = 2;
				try
				{
					queue.close();
				}
				catch (com.ibm.mq.MQException deleteException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", deleteException, 3);
					}
					if (Trace.isOn)
					{
						Trace.traceData(CLSNAME, "DELETE_PURGE failed", null);
					}
					// If the delete fails, the queue is closed again with options 0 so the handle
					// is still released. Any error from that plain close is only traced, so the
					// delete failure is what gets reported.
					queue.closeOptions = 0;
					try
					{
						queue.close();
					}
					catch (com.ibm.mq.MQException closeException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", closeException, 4);
						}
						if (Trace.isOn)
						{
							Trace.traceData(CLSNAME, "Ignoring MQException on close", null);
						}
					}
					// Reason 2045 becomes a TransactionInProgressException built from message
					// MQJMS0010. Every other delete failure becomes MQJMS3017 naming the queue.
					if (deleteException.reasonCode == 2045)
					{
						string format = ConfigEnvironment.getMessage("MQJMS0010");
						JMSException js6 = new javax.jms.TransactionInProgressException(format);
						js6.setLinkedException(deleteException);
						if (Trace.isOn)
						{
							Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", js6, 3);
						}
						throw js6;
					}
					JMSException ex6 = ConfigEnvironment.newException("MQJMS3017", queueName);
					ex6.setLinkedException(deleteException);
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", ex6, 4);
					}
					throw ex6;
				}
			}
			catch (JMSException ex10)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", ex10, 5);
				}
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", ex10, 5);
				}
				throw ex10;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeDynamicQueue(MQQueueManager,String)", 3);
			}
		}

		/// <summary>
		/// Drains messages carrying the given correlation id, counting each one for the trace,
		/// until a get reports no message available. The id is set on mQMsg once, before the loop,
		/// together with match options 2.
		/// </summary>
		internal static void removeMessages(MQQueue queue, byte[] correlationId)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,byte [ ])", new object[2] { queue, correlationId });
			}
			try
			{
				MQMsg2 mQMsg = new MQMsg2();
				mQMsg.setCorrelationId(correlationId);
				MQGetMessageOptions mQGetMessageOptions = new MQGetMessageOptions();
				// Both overloads use get options 8260 and pass 1 as the third argument to getMsg2.
				mQGetMessageOptions.options = 8260;
				mQGetMessageOptions.matchOptions = 2;
				int num = 0;
				bool done = false;
				while (!done)
				{
					try
					{
						queue.getMsg2(mQMsg, mQGetMessageOptions, 1);
						num++;
					}
					catch (com.ibm.mq.MQException mQException2)
					{
						if (Trace.isOn)
						{
							Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,byte [ ])", "Caught expected exception at catch index 1", mQException2);
						}
						// A truncated message is still counted as removed, so a message too large
						// for the buffer does not stop the drain.
						if (mQException2.reasonCode == com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED)
						{
							if (Trace.isOn)
							{
								Trace.traceData(CLSNAME, "Received truncated message", null);
							}
							num++;
						}
						else if (mQException2.reasonCode == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE)
						{
							if (Trace.isOn)
							{
								Trace.traceData(CLSNAME, "Removed " + num + " messages", null);
							}
							if (Trace.isOn)
							{
								Trace.traceData(CLSNAME, "Got 2033 - no more messages", null);
							}
							// Running out of messages is the normal way the loop ends. An empty
							// queue therefore returns after a single get, with a count of 0.
							done = true;
						}
						else
						{
							// Any other reason code stops the drain at once and surfaces as
							// MQJMS2002 with the MQ error linked. Messages already taken stay
							// removed.
							JMSException ex2 = ConfigEnvironment.newException("MQJMS2002");
							ex2.setLinkedException(mQException2);
							if (Trace.isOn)
							{
								Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,byte [ ])", ex2, 1);
							}
							throw ex2;
						}
					}
				}
			}
			catch (JMSException ex4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,byte [ ])", ex4, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,byte [ ])", ex4, 2);
				}
				throw ex4;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue,byte [ ])");
			}
		}

		/// <summary>
		/// Drains every message on the queue without matching on an id. It follows the same
		/// counting and the same stop and throw rules as the correlation-id overload.
		/// </summary>
		internal static void removeMessages(MQQueue queue)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", new object[1] { queue });
			}
			try
			{
				MQMsg2 mQMsg = new MQMsg2();
				MQGetMessageOptions mQGetMessageOptions = new MQGetMessageOptions();
				mQGetMessageOptions.options = 8260;
				int num = 0;
				bool done = false;
				while (!done)
				{
					try
					{
						// Both ids are reset to the blank id before each get, so no id left on
						// mQMsg by the previous message narrows the next get.
						mQMsg.setMessageId(Cleanup.blankMessageId);
						mQMsg.setCorrelationId(Cleanup.blankMessageId);
						queue.getMsg2(mQMsg, mQGetMessageOptions, 1);
						num++;
					}
					catch (com.ibm.mq.MQException mQException2)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", mQException2, 1);
						}
						if (mQException2.reasonCode == com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED)
						{
							num++;
						}
						else if (mQException2.reasonCode == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE)
						{
							if (Trace.isOn)
							{
								Trace.traceData(CLSNAME, "Removed " + num + " messages", null);
							}
							if (Trace.isOn)
							{
								Trace.traceData(CLSNAME, "Got 2033 - no more messages", null);
							}
							done = true;
						}
						else
						{
							// Unlike the other overload, this one records in the trace how many
							// messages were removed before it throws.
							if (Trace.isOn)
							{
								Trace.traceData(CLSNAME, "Removed " + num + " messages", null);
							}
							JMSException ex2 = ConfigEnvironment.newException("MQJMS2002");
							ex2.setLinkedException(mQException2);
							if (Trace.isOn)
							{
								Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", ex2, 1);
							}
							throw ex2;
						}
					}
				}
			}
			catch (JMSException ex4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", ex4, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue)", ex4, 2);
				}
				throw ex4;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "removeMessages(com.ibm.msg.client.wmq.v6.base.internal.MQQueue)");
			}
		}
	}
}
