/*
 * Tracks which JVMs are still alive through reference messages on a shared status queue, and
 * removes subscriptions left behind by JVMs whose reference messages were abandoned. MQPSStatusMgr
 * keeps a static table of StatusMgrConnection objects, guarded by one lock, so that connections
 * with the same key share one entry; addConnection creates or joins an entry, and removeConnection
 * drops a user and closes the entry when the last user leaves. Each StatusMgrConnection opens the
 * status queue, puts its JVM reference message, and queues its run() on a work queue thread. run()
 * first calls cleanup, then loops in a get/wait for a termination message, refreshing the
 * reference message each time the wait times out. Its close() ends that loop, either by flags or
 * by putting the termination message, and then waits a bounded time for run() to signal that it
 * has finished.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using System.Runtime.CompilerServices;
	using Debug = com.ibm.msg.client.commonservices.trace.Trace;
	using CSIException = com.ibm.msg.client.commonservices.CSIException;
	using WorkQueueManager = com.ibm.msg.client.commonservices.workqueue.WorkQueueManager;
	using WorkQueueToken = com.ibm.msg.client.commonservices.workqueue.WorkQueueToken;
	using MQQueueManager = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager;
	using MQGetMessageOptions = com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions;
	using MQMessage = com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage;
	using MQPutMessageOptions = com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions;
	using MQQueue = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue;
	using MQC = com.ibm.msg.client.wmq.v6.@base.@internal.MQC;
	using JMSC = com.ibm.msg.client.wmq.common.@internal.JMSC;
	using JMSException = javax.jms.JMSException;
	using MQException = com.ibm.mq.MQException;

	//The reason why normal synchronization in the StatusMgrConnection object in not being used
	//is because it is often required that this object's monitor/lock be released for a short
	//period of time while the calling thread is waiting before continuing. Once a call like this
	//has been made, there is no guarantee that the JVM will schedule threads to continue 
	//executing in any particular order. And the object's state will surely have changed after
	//the thread continues on past the wait point. So a longRunningTranWaiting variable was
	//created to mimic a lock/monitor object with the ability to set/wait/notify.
	internal sealed class MQPSStatusMgr
	{
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQPSStatusMgr.java";
		internal const System.String copyright_notice = "Licensed Materials - Property of Example Vendor 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Vendor 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Vendor.";
		/// <summary>
		/// Every reference message starts with this text; cleanup deletes any message browsed under
		/// the reference correlation ID whose text does not begin with it.
		/// </summary>
		private const System.String JVM_MSG_SIGNATURE = "MQJMS_PS_JVM_STATUS_MSG";

		//Allows a particular MQPSStatusMgr to find an existing StatusMgrConnection with which to share
		//the connection. Keyed by queue manager name (plus host, channel and port for client connections).
		private static java.util.Hashtable statusMgrConnections;

		//A mutex object to aid in controlling access to the collection
		private static System.Object statusMgrConnectionsLock;

		//QueueManager residing within the TopicConnection to be cleaned up
		private MQQueueManager cleanup_qmgr;

		/// <summary>
		/// The control and stream queue names are used only by cleanup to build the MQSession
		/// through which subscribers are deleted; each StatusMgrConnection's run() calls cleanup on
		/// the MQPSStatusMgr that created it.
		/// </summary>
		private String cleanup_controlQName;
		private String cleanup_streamQName;

		private static long monitorDelay = 30;

		//Browses the status queue for JVM reference messages and removes the non-durable
		//subscribers and the unsubscribed durable subscribers recorded against them.
		private void  cleanup(MQQueueManager qmgr)
		{
			// Scans reference messages with MQGMO_BROWSE_FIRST and then BROWSE_NEXT; the scan ends
			// only when a get throws, normally with MQRC_NO_MSG_AVAILABLE. For each message it
			// processes, it makes two passes: first over the non-durable records correlated to
			// that message's ID, then over the durable subscriptions resolved against the ID. The
			// reference message is removed only if no step set failurePoint, so a cleanup that
			// partly fails leaves the message for a later run.
			if (Debug.isOn)
			{
				Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", new System.Object[]{qmgr});
			}
			
			try
			{
				MQSession mqs_obj = new MQSession(qmgr, cleanup_controlQName, cleanup_streamQName);
				
				// Browse access is needed for the scanning passes, and input access for the
				// destructive gets that remove a message once it has been browsed.
				int openStatQOptions = MQC.MQOO_INPUT_SHARED|MQC.MQOO_OUTPUT|MQC.MQOO_BROWSE|MQC.MQOO_FAIL_IF_QUIESCING;
				
				MQQueue statusQueue = qmgr.accessQueue("SYSTEM.JMS.PS.STATUS.QUEUE", openStatQOptions);
				
				int j = 0;
				
				try
				{
					for(;;)
					{
						// failurePoint is reset for each reference message; any failing step sets
						// it to 1, and that keeps the reference message on the queue.
						int failurePoint = 0;
						
						MQMessage tmp_msg = new MQMessage();
						
						// The correlation ID is the match criterion, so this loop browses
						// reference messages only; status records carry other correlation IDs.
						tmp_msg.correlationId = JMSC.PS_JVM_REFMSG_CORRELID;
						
						MQGetMessageOptions gmo = new MQGetMessageOptions();
						
						if (j == 0)
							gmo.options = MQC.MQGMO_BROWSE_FIRST;
						else
							gmo.options = MQC.MQGMO_BROWSE_NEXT;
						
						statusQueue.get(tmp_msg, gmo);
						
						int processMessage = 0;
						
						String tempMsgString = "";
						
						if (tmp_msg.getMessageLength() > 0)
							tempMsgString = tmp_msg.readLine();
						// The signature must sit at position zero, so text with anything in front
						// of it is rejected. An empty body leaves tempMsgString empty, IndexOf
						// returns -1, and the message is removed as well.
						if (tempMsgString.IndexOf(JVM_MSG_SIGNATURE, StringComparison.Ordinal) != 0)
						{
							//Invalid signature found, remove and
							//keep looking
							
							if (Debug.isOn)
							{
								Debug.traceData(this, "cleanup: Invalid JVM message signature found within status queue message! Removing.", null);
							}
							
							try
							{
								// The browse filled tmp_msg's message and correlation IDs from the
								// browsed message, so this destructive get, made without options,
								// matches that same message.
								statusQueue.get(tmp_msg);
							}
							catch (MQException mqe2)
							{
								if (Debug.isOn)
								{
									Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", mqe2, 1);
								}
								
								if (Debug.isOn)
								{
									Debug.traceData(this, "cleanup: remove of invalid msg failed, ignoring.", null);
								}
							}
						}
						else
						{
							// putJVMMessage and refreshJVMMessage both write a "backout" message
							// and then take it under syncpoint. Such a message counts as abandoned
							// only when its backout count is above zero, that is, after such a get
							// was backed out. A message without "backout", such as the "commit"
							// text, is processed with no count check.
							if (tempMsgString.IndexOf("backout", StringComparison.Ordinal) != -1)
							{
								if (tmp_msg.backoutCount > 0)
								{
									processMessage = 1;
								}
								else
								{
									if (Debug.isOn)
									{
										Debug.traceData(this, "cleanup: invalid backout count detected, ignoring message.", null);
									}
								}
							}
							else
							{
								processMessage = 1;
							}
						}
						
						//This array gets updated with the correct messageId
						//in the message got back from get (above)
						byte[] tmp_msgid = tmp_msg.messageId;
						
						if (processMessage != 0)
						{
							int v = 0;
							
							try
							{
								for(;;)
								{
									MQMessage statusMsg = new MQMessage();
									
									// Status records for a JVM carry that reference message's ID
									// as their correlation ID, which is the value jvmReferenceId
									// returns. Browsing with it therefore finds just the records
									// of that JVM.
									statusMsg.correlationId = tmp_msgid;
									
									gmo = new MQGetMessageOptions();
									
									if (v == 0)
										gmo.options = MQC.MQGMO_BROWSE_FIRST;
									else
										gmo.options = MQC.MQGMO_BROWSE_NEXT;
									
									statusQueue.get(statusMsg, gmo);
									
									// Each record becomes an MQSubEntry and its subscriber is
									// deleted through the session's queue manager and broker. The
									// record is taken off the queue only if the delete succeeded;
									// otherwise it stays, and failurePoint blocks removal of the
									// reference message.
									MQSubEntry statusEntry = new MQSubEntry(statusMsg);
									
									try
									{
										SubscriptionHelper.deleteSubscriber(mqs_obj.getQM(), mqs_obj.getBrk(), statusEntry);
									}
									catch (JMSException jmse)
									{
										if (Debug.isOn)
										{
											Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", jmse, 2);
										}
										
										failurePoint = 1;
										if (Debug.isOn)
										{
											Debug.traceData(this, "cleanup: Non durable record search caught unexpected exception.", null);
										}
									}
									
									if (failurePoint == 0)
									{
										try
										{
											statusQueue.get(statusMsg);
										}
										catch (MQException mqe3)
										{
											if (Debug.isOn)
											{
												Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", mqe3, 3);
											}
											
											failurePoint = 1;
											if (Debug.isOn)
											{
												Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", mqe3, 1);
											}
											// The rethrown exception is caught by the handler
											// below it, which ends the record loop and goes on to
											// the durable pass with failurePoint already set.
											throw mqe3;
										}
									}
									
									v++;
								}
							}
							catch (MQException mqe)
							{
								if (Debug.isOn)
								{
									Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", mqe, 4);
								}
								
								// The record loop ends only through an MQException, so the durable
								// pass lives inside this handler. MQRC_NO_MSG_AVAILABLE is the
								// normal end; any other reason code marks the reference message as
								// not fully cleaned.
								if (mqe.reasonCode == MQC.MQRC_NO_MSG_AVAILABLE)
								{
									if (Debug.isOn)
									{
										Debug.traceData(this, "cleanup: Finished retrieving all non durable records (caught 2033). Found " + v + " records", null);
									}
								}
								else
								{
									failurePoint = 1;
									if (Debug.isOn)
									{
										Debug.traceData(this, "cleanup: Non durable record search caught unexpected exception.", null);
									}
								}
								
								//Durable subscribers in the unsubscribed state ('u') that belong to
								//this JVM reference message are removed from the subscription store.
								
								int dura = 0;
								bool moreRecords = true;
								
								MQSubAdmin dsub_obj = null;
								
								try
								{
									dsub_obj = new MQSubAdmin(mqs_obj.getQM());
									
									while (moreRecords)
									{
										// getResolved gets false on the first call and true on
										// each later call, since dura counts the entries seen; a
										// null result ends the loop. Only entries in state 'u' are
										// changed: each is set to 'i' with no status manager ID,
										// passed to add, then removed.
										MQSubEntry rse = dsub_obj.getResolved(mqs_obj.getQM(), mqs_obj.getBrk(), null, tmp_msgid, dura != 0);
										
										if (rse == null)
										{
											moreRecords = false;
										}
										else
										{
											if (rse.getSubscriberState() == 'u')  // Case sensitive
											{
												try
												{
													rse.setSubscriberState('i');
													rse.setStatusMgrId(MQC.MQCI_NONE);
													
													dsub_obj.add(rse, false);
													
													dsub_obj.remove(rse);
												}
												catch (JMSException jmse2)
												{
													if (Debug.isOn)
													{
														Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", jmse2, 5);
													}
													
													failurePoint = 1;
													if (Debug.isOn)
													{
														Debug.traceData(this, "cleanup: Durable record search caught unexpected exception.", null);
													}
												}
											}
											
											dura++;
										}
									}
									
									dsub_obj.close();
									
									if (Debug.isOn)
									{
										Debug.traceData(this, "cleanup: Finished retrieving all durable records. Found " + dura + " records", null);
									}
								}
								catch (JMSException jmse)
								{
									if (Debug.isOn)
									{
										Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", jmse, 6);
									}
									
									// On failure the admin object is still closed before the
									// failure is recorded.
									if (dsub_obj != null)
									{
										dsub_obj.close();
									}
									
									failurePoint = 1;
									if (Debug.isOn)
									{
										Debug.traceData(this, "cleanup: Durable record search caught unexpected exception.", null);
									}
								}
							}
							
							try
							{
								// gmo is reused from the last get, so its options are reset. The
								// browse then restarts and finds the reference message again by
								// the IDs still held in tmp_msg, and only after that does the
								// destructive get run.
								gmo.options = MQC.MQGMO_BROWSE_FIRST;
								statusQueue.get(tmp_msg, gmo);
								
								if (failurePoint == 0)
								{
									//Remove the JVM reference message
									statusQueue.get(tmp_msg);
								}
							}
							catch (MQException mqe4)
							{
								if (Debug.isOn)
								{
									Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", mqe4, 7);
								}
								
								if (Debug.isOn)
								{
									Debug.traceData(this, "cleanup: status queue jvm msg remove failed.", null);
								}
							}
						}
						
						// j counts the reference messages browsed, for the trace.
						j++;
					}
				}
				catch (MQException mqe)
				{
					// The reference scan ends here or in the IOException handler below.
					// MQRC_NO_MSG_AVAILABLE marks a complete scan; other reason codes are traced,
					// and none is rethrown.
					if (Debug.isOn)
					{
						Debug.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", "Caught expected exception at catch index 8", mqe);
					}
					
					if (Debug.isOn)
					{
						if (mqe.reasonCode == MQC.MQRC_NO_MSG_AVAILABLE)
						{
							Debug.traceData(this, "cleanup: Finished retrieving all JVM reference messages (caught 2033). Found " + j + " msgs", null);
						}
						else
						{
							Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", mqe, 8);
						}
						Debug.traceData(this, "cleanup: JVM ref. msg search caught unexpected exception.", null);
					}
				}
				catch (java.io.IOException ioe)
				{
					// A failed readLine of a message body ends the scan the same way.
					if (Debug.isOn)
					{
						Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", ioe, 9);
					}
					
					if (Debug.isOn)
					{
						Debug.traceData(this, "cleanup: JVM ref. msg search caught unexpected IO exception.", null);
					}
				}
				
				//Disconnect QM
				mqs_obj.setQM(null);
				//Close session (and the broker connection it's using)
				mqs_obj.close(false);
				// The status queue handle is closed, but the qmgr is left connected, because run()
				// goes on using it for its get/wait loop and disconnects it in its own finally
				// block.
				statusQueue.close();
			}
			catch (java.lang.RuntimeException jmse1)
			{
				// Runtime exceptions are rethrown to run(); any other exception is only traced, so
				// cleanup returns normally.
				if (Debug.isOn)
				{
					Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", jmse1, 10);
				}
				
				if (Debug.isOn)
				{
					Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", jmse1, 2);
				}
				throw jmse1;
			}
			catch (java.lang.Exception jmse3)
			{
				if (Debug.isOn)
				{
					Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)", jmse3, 11);
				}
			}
			if (Debug.isOn)
			{
				Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "cleanup(MQQueueManager)");
			}
		}
		
		/// <summary>
		/// Keeps the queue manager and queue names. addConnection later either hands the queue
		/// manager to a new StatusMgrConnection or disconnects it.
		/// </summary>
		protected internal MQPSStatusMgr(MQQueueManager qmgr, String controlQName, String streamQName)
		{
			if (Debug.isOn)
			{
				Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "<init>(MQQueueManager,String,String)", new System.Object[]{qmgr, controlQName, streamQName});
			}
			
			cleanup_qmgr = qmgr;
			cleanup_controlQName = controlQName;
			cleanup_streamQName = streamQName;
			
			if (Debug.isOn)
			{
				Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "<init>(MQQueueManager,String,String)");
			}
		}
		static MQPSStatusMgr()
		{
			if (Debug.isOn)
			{
				Debug.data("com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "static", "SCCS id", sccsid);
			}
			// Only the lock is created here. The table is created on demand by addConnection and
			// can be set back to null by close.
			statusMgrConnectionsLock = new System.Object();
		}
		
		
		//This method adds a connection to the status manager. It builds a key from
		//the queue manager name (and, for client connections, host, channel and port)
		//and looks it up in the shared table. If a StatusMgrConnection already exists
		//for that key, the connection ID is added to its users and this object's qmgr
		//is disconnected. Otherwise a new StatusMgrConnection is created with the qmgr
		//and stored in the table. The JVM reference id of the StatusMgrConnection is
		//returned.
		protected internal byte[] addConnection(MQConnection conn)
		{
			if (Debug.isOn)
			{
				Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "addConnection(MQConnection)", new System.Object[]{conn});
			}
			
			String newConnectionID = conn.getConnectionID();
			java.util.Map newMqProperties = conn.mqProperties;
			
			StatusMgrConnection smc = null;
			String qmConnectionName;
			
			// Requires cleanup_qmgr to be set, and both branches below null it. Example: queue
			// manager "QM1  " over bindings gives the key "QM1"; over a client transport with
			// hostname "h", channel "C" and port 1500 it gives "QM1hC1500", because the parts are
			// joined with no separator.
			if (newMqProperties.get("transport").Equals("MQSeries Bindings"))
				qmConnectionName = cleanup_qmgr.name.Trim();
			else
				qmConnectionName = cleanup_qmgr.name.Trim() + newMqProperties.get("hostname") + newMqProperties.get("channel") + newMqProperties.get("port");
			
			// The whole look-up-or-create runs under the lock, including the construction of a
			// StatusMgrConnection. Two connections with the same key therefore cannot both create
			// an entry: the second waits, then joins as a user.
			lock (MQPSStatusMgr.statusMgrConnectionsLock)
			{
				if (MQPSStatusMgr.statusMgrConnections == null)
				{
					MQPSStatusMgr.statusMgrConnections = new java.util.Hashtable();
				}
				else
				{
					smc = (StatusMgrConnection) statusMgrConnections.get(qmConnectionName);
				}
				
				if (smc != null)
				{
					// When joining an existing entry, this instance's own queue manager is not
					// needed and is disconnected. A disconnect failure is raised as MQJMS3005
					// after the user has already been added.
					smc.addUser(newConnectionID);
					try
					{
						cleanup_qmgr.disconnect();
						cleanup_qmgr = null;
					}
					catch (MQException mqe)
					{
						if (Debug.isOn)
						{
							Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "addConnection(MQConnection)", mqe);
						}
						JMSException jmsexception = ConfigEnvironment.newException("MQJMS3005", System.Convert.ToString(mqe));
						jmsexception.setLinkedException(mqe);
						if (Debug.isOn)
						{
							Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "addConnection(MQConnection)", jmsexception);
						}
						throw jmsexception;
					}
				}
				else
				{
					// Ownership of cleanup_qmgr passes to the new StatusMgrConnection, which opens
					// the status queue on it, puts the reference message and queues its run().
					// Nulling the field stops this object from using it again. Passing this as
					// statusMgr makes that run() call this instance's cleanup.
					smc = new StatusMgrConnection(this, cleanup_qmgr, conn);
					statusMgrConnections.put(qmConnectionName, smc);
					cleanup_qmgr = null;
				}
			}
			
			if (Debug.isOn)
			{
				Debug.traceData(this, "addConnection: JVM reference id = " + java.util.Arrays.toString(smc.jvmReferenceId()), null);
			}
			
			// The id is the message ID of the shared entry's reference message, so it is the same
			// for every connection with the same key.
			byte[] sm_ref = smc.jvmReferenceId();
			
			if (Debug.isOn)
			{
				Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "addConnection(MQConnection)", sm_ref);
			}
			return sm_ref;
		}
		
		
		//This method removes a user from the StatusMgrConnection stored for the
		//connection key. When no users are left, the StatusMgrConnection closes
		//itself and is removed from the shared table.
		protected internal void  removeConnection(String qmgrName, java.util.Map mqProperties, String destroyConnectionID)
		{
			if (Debug.isOn)
			{
				Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "removeConnection(String,Map,String)", new System.Object[]{qmgrName, mqProperties, destroyConnectionID});
			}
			
			String qmConnectionName;
			
			// The key is built as in addConnection, but from the qmgrName argument, so callers
			// must pass the same name and properties they used when adding.
			if (mqProperties.get("transport").Equals("MQSeries Bindings"))
				qmConnectionName = qmgrName.Trim();
			else
				qmConnectionName = qmgrName.Trim() + mqProperties.get("hostname") + mqProperties.get("channel") + mqProperties.get("port");
			
			lock (MQPSStatusMgr.statusMgrConnectionsLock)
			{
				StatusMgrConnection smc = (statusMgrConnections == null) ? null : (StatusMgrConnection) statusMgrConnections.get(qmConnectionName);
				
				if (smc != null)
				{
					// removeUser closes the StatusMgrConnection itself when it returns 0, and that
					// close can wait up to MAX_SHUTDOWN_TIME while this lock is held. Only after
					// that is the entry dropped from the table.
					if (smc.removeUser(destroyConnectionID) == 0)
					{
						smc = (StatusMgrConnection) statusMgrConnections.remove(qmConnectionName);
						if (smc == null && Debug.isOn)
						{
							Debug.traceData(this, "removeConnection error: hashtable remove failed", null);
						}
					}
				}
				else if (Debug.isOn)
				{
					Debug.traceData(this, "removeConnection error: connection not found. Called from TC finalizer after initial close?", null);
				}
			}
			
			if (Debug.isOn)
			{
				Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "removeConnection(String,Map,String)");
			}
		}
		
		
		//Drops the reference to the queue manager and releases the shared
		//table when it no longer holds any connections.
		protected internal void  close()
		{
			if (Debug.isOn)
			{
				Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "close()");
			}
			
			// Only the reference is dropped; a queue manager still held here is not disconnected.
			cleanup_qmgr = null;
			
			//Set the table to null when it is empty. Synchronized
			//to prevent removeConnection from being confused.
			lock (MQPSStatusMgr.statusMgrConnectionsLock)
			{
				if (MQPSStatusMgr.statusMgrConnections != null && statusMgrConnections.isEmpty())
				{
					// The table is nulled only when empty. addConnection recreates it on demand,
					// and removeConnection treats a missing table as no connection found.
					MQPSStatusMgr.statusMgrConnections = null;
				}
			}
			
			if (Debug.isOn)
			{
				Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQPSStatusMgr", "close()");
			}
		}
		
		//This class really is a status manager that runs for a particular connection. Every time
		//a new connection is created, an entry to an instance of this will be created and stored
		//in a shared internal pool. TopicConnection creation will either create a connection
		//or add the connection to the pool if a matching qmgr is found.
		internal sealed class StatusMgrConnection : java.lang.Runnable
		{
			/// <summary>
			/// Upper bound, in milliseconds, on how long close() waits in waitForRunFinished for
			/// run() to signal its end. After that, close() clears its fields regardless.
			/// </summary>
			public const int MAX_SHUTDOWN_TIME = 5000; // In milliseconds
			
			/// <summary>
			/// Owned by this object: run(), refreshJVMMessage and removeJVMMessage use it, and
			/// run() disconnects and nulls it in its finally block.
			/// </summary>
			private MQQueueManager qmgr = null;
			private MQQueue statusQueue = null;

			/// <summary>
			/// Message ID that the first put of the reference message filled in. It is reused for
			/// every later reference message, termination message and get, and is returned as the
			/// JVM reference id. It is null before that put and after close.
			/// </summary>
			private byte[] nonSynchMessageId = null;
			
			//MT VALIDATED AND EXEMPT: Declare an object to be used for synchronized within the thread
			private System.Object longRunningTranLock = new System.Object();

			//Declare a boolean for use within the synchronized statement and related block
			private bool longRunningTranWaiting = false;

			/// <summary>
			/// Set by close() only when run() was already waiting, so that run() can still stop
			/// after timeouts if the termination message never matches.
			/// </summary>
			private bool longRunningTranPosted = false;
			/// <summary>
			/// Set by close() before anything else is checked; run() reads it before entering its
			/// wait loop.
			/// </summary>
			private bool longRunningTranEnd = false;
			/// <summary>
			/// Guarded by this object's monitor, which setRunFinished and waitForRunFinished both
			/// lock, not by longRunningTranLock.
			/// </summary>
			private bool runFinished = false;
			
			/// <summary>
			/// Wait interval for each get in run(), taken from the connection's status refresh
			/// interval. Each time it elapses without a termination message, the reference message
			/// is refreshed.
			/// </summary>
			private int refreshDelay;
			
			//The connection used to create a non-XA queue manager for the termination message
			private MQConnection topicConn;
			
			/// <summary>
			/// Connection IDs of the users sharing this entry; the entry closes when the last one
			/// is removed.
			/// </summary>
			private java.util.Vector usageVector;
			
			//Allows the run() method of this to be early terminated
			private WorkQueueToken workQueueToken;
			
			/// <summary>
			/// The MQPSStatusMgr that created this object; run() calls its cleanup.
			/// </summary>
			internal MQPSStatusMgr statusMgr;
			
			
			//Puts this connection's JVM reference message on the status queue and
			//keeps its message ID for subsequent gets/puts.
			private void  putJVMMessage(MQQueueManager qmgr)
			{
				if (Debug.isOn)
				{
					Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "putJVMMessage(MQQueueManager)", new System.Object[]{qmgr});
				}
				try
				{
					// The first put is outside syncpoint, so the message becomes visible, and the
					// put fills in the message ID that is kept. The get and the "commit" put that
					// follow are under syncpoint and stay pending until refreshJVMMessage or
					// removeJVMMessage commits. If that unit of work is backed out, the "backout"
					// message returns with its backout count raised, which is what cleanup checks.
					MQMessage jvmMessage = new MQMessage();
					//Use the same messageId as for subsequent gets/puts for the lifetime
					//of the status manager connection.
					if (this.nonSynchMessageId != null)
						jvmMessage.messageId = this.nonSynchMessageId;
					jvmMessage.correlationId = JMSC.PS_JVM_REFMSG_CORRELID;
					
					jvmMessage.writeString(MQPSStatusMgr.JVM_MSG_SIGNATURE);
					
					jvmMessage.writeString("backout");
					
					statusQueue.put(jvmMessage);
					
					//Set the messageId here so that it can be used for subsequent get/waits.
					if (nonSynchMessageId == null)
						nonSynchMessageId = jvmMessage.messageId;
					
					MQGetMessageOptions gmo = new MQGetMessageOptions();
					
					gmo.options = MQC.MQGMO_SYNCPOINT;
					
					// jvmMessage's message and correlation IDs now identify the message just put,
					// and they act as match criteria, so this get takes that message.
					statusQueue.get(jvmMessage, gmo);
					
					// Empties the body so that the second put carries only the signature and
					// "commit".
					jvmMessage.clearMessage();
					
					jvmMessage.writeString(MQPSStatusMgr.JVM_MSG_SIGNATURE);
					jvmMessage.writeString("commit");
					
					MQPutMessageOptions pmo = new MQPutMessageOptions();
					
					pmo.options = MQC.MQPMO_SYNCPOINT;
					
					statusQueue.put(jvmMessage, pmo);

				}
				catch (MQException mqe)
				{
					if (Debug.isOn)
					{
						Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "putJVMMessage(MQQueueManager)", mqe, 1);
					}
					JMSException jmsexception = ConfigEnvironment.newException("MQJMS3005", System.Convert.ToString(mqe));
					jmsexception.setLinkedException(mqe);
					if (Debug.isOn)
					{
						Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "putJVMMessage(MQQueueManager)", jmsexception, 1);
					}
					throw jmsexception;
				}
				catch (java.io.IOException ioe)
				{
					if (Debug.isOn)
					{
						Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "putJVMMessage(MQQueueManager)", ioe, 2);
					}
					JMSException jmsexception = ConfigEnvironment.newException("MQJMS3005", System.Convert.ToString(ioe));
					jmsexception.setLinkedException(ioe);
					if (Debug.isOn)
					{
						Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "putJVMMessage(MQQueueManager)", jmsexception, 2);
					}
					throw jmsexception;
				}
				
				if (Debug.isOn)
				{
					Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "putJVMMessage(MQQueueManager)");
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void  addUser(String aUserToken)
			{
				if (Debug.isOn)
				{
					Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "addUser(String)", new System.Object[]{aUserToken});
				}
				
				// Duplicate tokens are ignored, so each connection ID counts once.
				if (!usageVector.contains(aUserToken))
				{
					usageVector.addElement(aUserToken);
				}
				else if (Debug.isOn)
				{
					Debug.traceData(this, "addUser error: token already exists.", null);
				}
				
				if (Debug.isOn)
				{
					Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "addUser(String)");
				}
			}
			
			
			
			//This method removes a connection ID from the users of this status manager connection.
			//When no users are left the connection is closed. The number of remaining users is returned.
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal int removeUser(String aUserToken)
			{
				if (Debug.isOn)
				{
					Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "removeUser(String)", new System.Object[]{aUserToken});
				}
				
				// An unknown token leaves the vector unchanged. The count returned is taken after
				// removal: with two users, removing one returns 1 and leaves the connection open.
				if (usageVector.contains(aUserToken))
				{
					usageVector.removeElement(aUserToken);
				}
				
				int carryThisOut = usageVector.size();
				
				if (carryThisOut == 0)
				{
					if (Debug.isOn)
					{
						Debug.traceData(this, "removeUser: no users left; closing connection.", null);
					}
					// close runs inside this call, so a caller such as removeConnection, which
					// holds the table lock, blocks until close returns.
					this.close();
				}

				if (Debug.isOn)
				{
					Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "removeUser(String)", java.lang.Integer.valueOf(carryThisOut));
				}
				return carryThisOut;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal byte[] jvmReferenceId()
			{
				if (Debug.isOn)
				{
					Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "jvmReferenceId()");
				}
				
				if (Debug.isOn)
				{
					Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "jvmReferenceId()", nonSynchMessageId);
				}
				// Null once close has cleared it.
				return nonSynchMessageId;
			}
			
			//Removes this connection's JVM reference message from the status queue and commits.
			private void  removeJVMMessage(MQQueueManager qmgr)
			{
				if (Debug.isOn)
				{
					Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "removeJVMMessage(MQQueueManager)", new System.Object[]{qmgr});
				}
				
				try
				{
					MQGetMessageOptions gmo = new MQGetMessageOptions();
					
					gmo.options = MQC.MQGMO_SYNCPOINT;
					
					MQMessage jvmMessage = new MQMessage();
					
					// The message and correlation IDs are the match criteria, so the get takes
					// this connection's reference message and no other JVM's.
					jvmMessage.messageId = nonSynchMessageId;
					jvmMessage.correlationId = JMSC.PS_JVM_REFMSG_CORRELID;
					
					statusQueue.get(jvmMessage, gmo);
					
					// The commit makes this syncpoint get final, together with the work left
					// pending by the last putJVMMessage or refreshJVMMessage.
					if (qmgr != null)
					{
						qmgr.commit();
					}
					else if (Debug.isOn)
					{
						Debug.traceData(this, "Saved NullPointerException on qm.commit", null);
					}
				}
				catch (MQException mqe)
				{
					if (Debug.isOn)
					{
						Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "removeJVMMessage(MQQueueManager)", mqe);
					}
					JMSException jmsexception = ConfigEnvironment.newException("MQJMS3005", System.Convert.ToString(mqe));
					jmsexception.setLinkedException(mqe);
					if (Debug.isOn)
					{
						Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "removeJVMMessage(MQQueueManager)", jmsexception);
					}
					throw jmsexception;
				}
				
				if (Debug.isOn)
				{
					Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "removeJVMMessage(MQQueueManager)");
				}
			}
			
			
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			private void  setRunFinished()
			{
				if (Debug.isOn)
				{
					Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "setRunFinished()");
				}
				
				this.runFinished = true;
				// Wakes a close() thread that is blocked in waitForRunFinished on this same
				// monitor.
				System.Threading.Monitor.PulseAll(this);
				
				if (Debug.isOn)
				{
					Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "setRunFinished()");
				}
			}
			
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void  close()
			{
				if (Debug.isOn)
				{
					Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "close()");
				}

				int wakeUp = 0;
				
				// The token is ended first. Then, under longRunningTranLock, End is set, so a
				// run() that has not yet entered its loop never enters it. If run() is already
				// waiting, Posted is set and the termination message is needed to wake its blocked
				// get.
				workQueueToken.end();

				lock (this.longRunningTranLock)
				{
					longRunningTranEnd = true;
					if (longRunningTranWaiting)
					{
						longRunningTranPosted = true;
						wakeUp = 1;
					}
				}
				
				
				if (Debug.isOn)
				{
					Debug.traceData(this, "close ending run() loop", null);
				}
				
				try
				{
					
					// The termination message goes through a separate non-XA queue manager created
					// from topicConn, because run()'s qmgr is blocked in its get/wait. topicConn
					// is nulled after this single use.
					if (wakeUp == 1)
					{
						//Put the termination message that ends the run() get/wait,
						//using a non-XA connection
						MQQueueManager tempQM = topicConn.createQMNonXA();
						this.topicConn = null;
						
						//Connect to the status queue
						int openStatQOptions = MQC.MQOO_OUTPUT+MQC.MQOO_FAIL_IF_QUIESCING;
						MQQueue statusQueue = tempQM.accessQueue("SYSTEM.JMS.PS.STATUS.QUEUE", openStatQOptions);
						
						MQMessage but_msg = new MQMessage();
						// The message ID equals nonSynchMessageId and the correlation ID is the
						// termination one; these are exactly the criteria of run()'s get.
						but_msg.messageId = nonSynchMessageId;
						
						but_msg.correlationId = JMSC.PS_TERMMSG_CORRELID;
						but_msg.expiry = 36000;
						but_msg.persistence = MQC.MQPER_NOT_PERSISTENT;
						statusQueue.put(but_msg);
						tempQM.disconnect();
					}

					// Waits at most MAX_SHUTDOWN_TIME, then clears the fields below whether or not
					// run() has finished. An MQException from the termination put skips both the
					// wait and the clearing and is raised as MQJMS3005.
					waitForRunFinished();
					
					usageVector = null;
					qmgr = null;
					nonSynchMessageId = null;

				}
				catch (MQException c_mqe)
				{
					if (Debug.isOn)
					{
						Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "close()", c_mqe);
					}
					
					JMSException jmse2 = ConfigEnvironment.newException("MQJMS3005", System.Convert.ToString(c_mqe));
					jmse2.setLinkedException(c_mqe);
					if (Debug.isOn)
					{
						Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "close()", jmse2);
					}
					
					throw jmse2;
				}
				
				if (Debug.isOn)
				{
					Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "close()");
				}
			}
			
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			private void waitForRunFinished()
			{
				if (Debug.isOn)
				{
					Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "waitForRunFinished()");
				}
				
				// DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds. Example: now
				// 1000 gives a deadline of 6000 and a first wait of 5000 ms; after an early wake
				// at 3000, the next wait is the remaining 3000. Monitor.Wait releases the monitor
				// so that setRunFinished can take it, and interrupts are traced before the loop
				// continues.
				long now = System.DateTime.Now.Ticks / 10000;
				
				long before_shutting_down = now + MAX_SHUTDOWN_TIME;
				
				while (!runFinished && now < before_shutting_down)
				{
					try
					{
						//MT VALIDATED AND EXEMPT: State object is being used for monitor/lock
						System.Threading.Monitor.Wait(this, TimeSpan.FromMilliseconds(before_shutting_down - now));
					}
					catch (System.Threading.ThreadInterruptedException ie)
					{
						if (Debug.isOn)
						{
							Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "waitForRunFinished()", ie);
						}
					}
					now = System.DateTime.Now.Ticks / 10000;
				}
				
				if (Debug.isOn)
				{
					Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "waitForRunFinished()");
				}
			}
			
			
			
			//Replaces this connection's JVM reference message on the status queue.
			private void  refreshJVMMessage(MQQueueManager qmgr)
			{
				if (Debug.isOn)
				{
					Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "refreshJVMMessage(MQQueueManager)", new System.Object[]{qmgr});
				}
				
				try
				{
					// Puts "backout" outside syncpoint and takes it under syncpoint, then commits;
					// that commit also makes final the work left pending by the previous
					// putJVMMessage or refresh. A second syncpoint get with the same IDs and a new
					// "commit" put under syncpoint then stay pending until the next refresh or
					// removeJVMMessage.
					MQMessage jvmMessage = new MQMessage();
					jvmMessage.messageId = nonSynchMessageId;
					jvmMessage.correlationId = JMSC.PS_JVM_REFMSG_CORRELID;
					
					jvmMessage.writeString(MQPSStatusMgr.JVM_MSG_SIGNATURE);
					jvmMessage.writeString("backout");
					
					statusQueue.put(jvmMessage);
					
					MQGetMessageOptions gmo = new MQGetMessageOptions();
					gmo.options = MQC.MQGMO_SYNCPOINT;
					statusQueue.get(jvmMessage, gmo);
					
					qmgr.commit();
					
					statusQueue.get(jvmMessage, gmo);
					
					jvmMessage.clearMessage();
					
					jvmMessage.writeString(MQPSStatusMgr.JVM_MSG_SIGNATURE);
					jvmMessage.writeString("commit");
					
					MQPutMessageOptions pmo = new MQPutMessageOptions();
					pmo.options = MQC.MQPMO_SYNCPOINT;
					statusQueue.put(jvmMessage, pmo);
				}
				catch (MQException mqe)
				{
					if (Debug.isOn)
					{
						Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "refreshJVMMessage(MQQueueManager)", mqe, 1);
					}
					JMSException jmsexception = ConfigEnvironment.newException("MQJMS3005", System.Convert.ToString(mqe));
					jmsexception.setLinkedException(mqe);
					if (Debug.isOn)
					{
						Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "refreshJVMMessage(MQQueueManager)", jmsexception, 1);
					}
					throw jmsexception;
				}
				catch (java.io.IOException ioe)
				{
					if (Debug.isOn)
					{
						Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "refreshJVMMessage(MQQueueManager)", ioe, 2);
					}
					JMSException jmsexception = ConfigEnvironment.newException("MQJMS3005", System.Convert.ToString(ioe));
					jmsexception.setLinkedException(ioe);
					if (Debug.isOn)
					{
						Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "refreshJVMMessage(MQQueueManager)", jmsexception, 2);
					}
					throw jmsexception;
				}
				
				if (Debug.isOn)
				{
					Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "refreshJVMMessage(MQQueueManager)");
				}
			}
			
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StatusMgrConnection(MQPSStatusMgr statusMgr, MQQueueManager qmgr, MQConnection conn)
			{
				this.statusMgr = statusMgr;
				{
					if (Debug.isOn)
					{
						Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "<init>(MQQueueManager,MQConnection)", new System.Object[]{qmgr, conn});
					}
					
					this.qmgr = qmgr;
					this.topicConn = conn;

					refreshDelay = conn.getStatusRefreshInterval();
					
					
					try
					{  
						int openStatQOptions = MQC.MQOO_INPUT_SHARED|MQC.MQOO_OUTPUT|MQC.MQOO_FAIL_IF_QUIESCING;
						
						// Opened for input and output without browse; cleanup browses through its
						// own handle.
						statusQueue = this.qmgr.accessQueue("SYSTEM.JMS.PS.STATUS.QUEUE", openStatQOptions);
						
						
						// The reference message is put before the first user is recorded and
						// before run() is queued, so jvmReferenceId is set by the time
						// addConnection reads it.
						putJVMMessage(qmgr);
						
						usageVector = new java.util.Vector();
						addUser(conn.getConnectionID());
						
						try
						{
							// enqueue hands this object to a work queue thread that runs run(). If
							// enqueue throws CSIException, it is recorded with an FFST and the
							// constructor still returns normally.
							workQueueToken = WorkQueueManager.enqueue(this, 0, false);
						}
						catch (CSIException aqe)
						{
							if (Debug.isOn)
							{
								Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "<init>(MQQueueManager,MQConnection)", aqe, 1);
							}
							java.util.HashMap temp_Hashtable = new java.util.HashMap();
							{
								temp_Hashtable.put("exception", aqe);
								com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "start()", "XO009001", temp_Hashtable, ikvm.@internal.ClassLiteral<JMSException>.Value);
							}
						}              
					}
					catch (MQException mqe)
					{
						if (Debug.isOn)
						{
							Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "<init>(MQQueueManager,MQConnection)", mqe, 2);
						}
						JMSException jmsexception;
						// Reason code 2085 is raised as MQJMS3014 naming the status queue, and any
						// other reason code as MQJMS3005; both link the MQException.
						if (mqe.reasonCode == 2085)
						{
							jmsexception = ConfigEnvironment.newException("MQJMS3014", "SYSTEM.JMS.PS.STATUS.QUEUE");
						}
						else
						{
							jmsexception = ConfigEnvironment.newException("MQJMS3005", System.Convert.ToString(mqe));
						}
						jmsexception.setLinkedException(mqe);
						if (Debug.isOn)
						{
							Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "<init>(MQQueueManager,MQConnection)", jmsexception);
						}
						throw jmsexception;
					}
					if (Debug.isOn)
					{
						Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "<init>(MQQueueManager,MQConnection)");
					}
				}
			}
			
			
			
			
			public void  run()
			{
				if (Debug.isOn)
				{
					Debug.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "run()");
				}
				
				int firstPass = 0;

				// Before waiting, cleanup runs on this qmgr using the owning MQPSStatusMgr's
				// control and stream queues; it absorbs its own queue errors.
				statusMgr.cleanup(qmgr);
				
				try
				{
					
					MQMessage blockingMsg = new MQMessage();
					MQGetMessageOptions gmo = new MQGetMessageOptions();
					
					lock (this.longRunningTranLock)
					{
						// If close() has already set End, Waiting becomes false, the loop is
						// skipped, and control goes straight to removeJVMMessage.
						this.longRunningTranWaiting = !this.longRunningTranEnd;
					}
					
					while (this.longRunningTranWaiting)
					{
						// The IDs are reassigned on every pass because they are the get's match
						// criteria.
						blockingMsg.messageId = this.nonSynchMessageId;
						blockingMsg.correlationId = JMSC.PS_TERMMSG_CORRELID;
						
						gmo.options = MQC.MQGMO_WAIT;
						gmo.waitInterval = this.refreshDelay;
						
						//Either the termination message is received or
						//the wait times out after the refresh interval.
						
						try
						{
							if (Debug.isOn)
							{
								Debug.traceData(this, "run() attempting get/wait", null);
							}
							statusQueue.get(blockingMsg, gmo);
							
							//We know the ending message has been received
							//at this point.
							lock (this.longRunningTranLock)
							{
								// Any message matching both IDs ends the loop; if close() has not
								// set End, a trace notes it and nothing else.
								this.longRunningTranWaiting = false;
							}
							
							if (!this.longRunningTranEnd && Debug.isOn)
							{
								Debug.traceData(this, "run() error: invalid message retrieved?", null);
							}
						}
						catch (MQException mqe) 
						{
							if (Debug.isOn)
							{
								Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "run()", mqe, 1);
							}
							
							if (mqe.reasonCode == MQC.MQRC_NO_MSG_AVAILABLE)
							{
								if (Debug.isOn)
								{
									Debug.traceData(this, "run() get/wait finished with 2033 - refreshing JVM msg", null);
								}
								
								// A timeout refreshes the reference message. If the refresh
								// throws, its JMSException leaves the loop through the handler
								// below and skips removeJVMMessage.
								refreshJVMMessage(this.qmgr);
								
								lock (this.longRunningTranLock)
								{
									// Once close() has posted, the first timeout after that only
									// sets firstPass, and the next one ends the loop. If the
									// termination message never matches, run() stops after at most
									// two more timeouts; with refreshDelay 60000 that is about two
									// minutes.
									if (this.longRunningTranPosted)
									{
										if (firstPass != 0)
										{
											this.longRunningTranWaiting = false;
										}
										else
										{
											firstPass = 1;
										}
									}
								}
							}
							else
							{
								if (Debug.isOn)
								{
									Debug.traceData(this, "run() error: caught unexpected exception attempting get/wait.", null);
								}
								
								// Other reason codes end run() as MQJMS3005, caught below.
								JMSException jmse2 = ConfigEnvironment.newException("MQJMS3005", System.Convert.ToString(mqe));
								jmse2.setLinkedException(mqe);
								if (Debug.isOn)
								{
									Debug.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "run()", jmse2);
								}
								throw jmse2;
							}
						}
					}
					
					//Remove the JVM message when the run loop ends.
					removeJVMMessage(this.qmgr);
				}
				catch (JMSException jmse)
				{
					if (Debug.isOn)
					{
						Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "run()", jmse, 2);
					}
				}
				finally
				{
					if (Debug.isOn)
					{
						Debug.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "run()");
					}
					try
					{
						// After the wait section ends, normally or by JMSException, the qmgr is
						// disconnected with errors only traced, then nulled, and setRunFinished
						// wakes close().
						this.qmgr.disconnect();
					}
					catch (System.Exception qme)
					{
						if (Debug.isOn)
						{
							Debug.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "run()", qme, 3);
						}
					}
					
					this.qmgr = null;
					setRunFinished();
				}
				
				if (Debug.isOn)
				{
					Debug.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.StatusMgrConnection", "run()");
				}
			}
			
		}
	}
}
