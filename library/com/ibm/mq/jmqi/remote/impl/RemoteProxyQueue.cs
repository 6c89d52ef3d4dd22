using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.remote.util;
namespace com.ibm.mq.jmqi.remote.impl
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	/// <summary>
	/// Represents a proxy for a queue object in the remote server.
	/// <para>
	/// This class is responsible for caching messages locally to this machine
	/// and feeding them to local applications.
	/// </para>
	/// </summary>
	public partial class RemoteProxyQueue : RemoteIntHashtableEntry
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteProxyQueue.java";
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 1999, 2012 All Rights Reserved. US Government Users Restricted Rights - " + "Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		internal com.ibm.mq.jmqi.system.JmqiSystemEnvironment sysenv;

		private const int rpqNONSTREAMING_GMO_OPTS = 1930;
		
		private const int rpqIMMUTABLE_GMO_OPTS = 536334404;
		
		private const int rpqGMO_BROWSE_OPTS = 2096;
		private int status;
		private object statusSync;
		private int queueStatus;
		private RemoteHobj hobj;
		private RemoteHconn hconn;
		private int lastReceivedIndex;
		private string lastResolvedQName;
		private RemoteProxyMessage progressMsg;
		private int progressMsgOffset;
		private int progressMsgIndex;
		private java.util.concurrent.locks.ReentrantLock proxyQueueLock = new java.util.concurrent.locks.ReentrantLock();
		private object getterEventMonitor;
		private int lastCompCode;
		private int lastReason;
		private int eventsRaised;
		private int selectionIndex;

		private byte[] currentMsgId = null;
		private bool currentMsgIdSet = false;
		private byte[] currentCorrelId = null;
		private bool currentCorrelIdSet = false;
		private byte[] currentGroupId = null;
		private bool currentGroupIdSet = false;
		private byte[] currentMsgToken = null;
		private bool currentMsgTokenSet = false;
		private int getMsgOptions = 0;
		private int codedCharSetId = 0;
		private int encoding = 0;
		private int maxMsgLength = 0;
		private int mqmdVersion = 0;
		private int matchOptions = 0;
		private int offset = 0;
		private int msgSeqNumber = 0;
		private int immutableGmoOpts = 0;
		private int highwaterMark = 0;
		private int lowwaterMark = 0;
		private int currentBytes = 0;
		private int receivedBytes = 0;
		private int firstSegmentIndicatedMessageSize = 0;
		private int firstSegmentCalculatedMphLength = 0;
		private int processedBytes = 0;
		private int requestedBytes = 0;
		private long backlog = 0;
		private int purgeTime = 0;
		private long lastCheckPurge = 0;
		private long msgsPurged = 0;
		private MQGMO mqcbGmo = null;
		private MQMD mqcbMD = null;
		private MQCBD mqcbCBD = null;
		private MQCBC callbackCBC = null;
		private int asyncSelectionIndex = 0;
		private long noMsgTime = 0;
		private bool cbAlreadyRegistered = false;
		private System.Exception connectionFailure = null;

		private RemoteProxyMessage queueNewest = null;
		private RemoteProxyMessage queueOldest = null;
		private volatile RemoteProxyMessage queueTop = null;
		internal RemoteProxyMessage lastBrowsed = null;
		private int appBufferLength;
		private int appBufferUsed;
		private byte[] appBuffer;
		private Pint appDataLength;
		private MQMD appMD;
		private Pint appCompCode;
		private Pint appReason;
		private MQGMO appGmo;
		private bool messagePropertiesAsMPH;

		/// <summary>
		/// Register a message consumer for this queue.
		/// </summary>
		/// <param name="callbackDesc">
		///      MQCBD representing the consumer.
		/// </param>
		/// <param name="msgDesc">
		///      MQMD representing the options used to match messages.
		/// </param>
		/// <param name="gmo">
		///      MQGMO representing the desired get options for this consumer.
		/// </param>
		/// <exception>
		///      JmqiException
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  mqcbRegisterMC(MQCBD callbackDesc, MQMD msgDesc, MQGMO gmo)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbRegisterMC(MQCBD,MQMD,MQGMO)", new System.Object[]{callbackDesc, msgDesc, gmo});
			}

			// MQMD and MQGMO will only be stored if they are valid
			validateMQMD(msgDesc);
			validateMQGMO(gmo);

			// Load the consumer by its name if no callback function was supplied
			if (callbackDesc.getCallbackFunction() == null)
			{
				// The loaded class must be an MQConsumer or the cast throws. It is stored on the
				// caller's own MQCBD, so the caller sees it and the clone below carries it.
				callbackDesc.setCallbackFunction((MQConsumer) hconn.loadAndInstantiateClass(callbackDesc.getCallbackName()));
			}

			RemoteTls tBuff = hconn.getParentConnection().getRemoteFap().getTls();

			// Everything up to releaseMutex in the finally block runs with the mutex held. The
			// validation and consumer loading above run before it, so a failure there leaves the
			// stored MQMD, MQGMO and MQCBD as they were.
			requestMutex(tBuff);
			try
			{
				// This check runs before mqcbGmo and mqcbMD are replaced, so a rejected option set
				// keeps the previous consumer's descriptors.
				checkGetMsgOptions(tBuff, /* isAsyncGetter */ true, msgDesc, gmo);

				mqcbGmo = gmo;
				mqcbMD = msgDesc;

				// If we were previously registered, then don't reallocate a cbcBuffer or clone the MQCBD
				if (!isCbAlreadyRegistered())
				{
					callbackCBC = env.newMQCBC();
					// Need a copy because we need to overwrite msgLength and callbackType without affecting the user supplied version when we call the dispatcher
					try
					{
						// A clone failure is only recorded through FFST, and execution goes on
						// with mqcbCBD unchanged.
						mqcbCBD = (MQCBD) callbackDesc.clone();
					}
					catch (java.lang.CloneNotSupportedException e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbRegisterMC(MQCBD,MQMD,MQGMO)", e);
						}
						java.util.HashMap FFDC_data = new java.util.HashMap();
						FFDC_data.put("Exception Message", e.getMessage());
						FFDC_data.put("Description", "Unable to clone MQCBD");
						Trace.ffst(this, "mqcbRegisterMC(MQCBD,MQMD,MQGMO)", "01", FFDC_data, null);
					}

					// Notify the consumer of its registration if it asked for it
					if ((getMqcbCBD().getOptions() & 0x100) != 0)
					{
						callConsumer(3, 0, 0);
					}

					// Registration is done. Lets remember that!
					cbAlreadyRegistered = true;

					// And let the server know that we're good to go!
					sendConsumerState(hconn.getParentConnection().getRemoteFap().getTls(), false);
				}
				else
				{
					// Already registered: clear the deferred deregistration flag
					System.Object tempObject;
					// On a repeat registration only the local flag changes; no consumer state is
					// sent to the server.
					tempObject = statusSync;
					System.Threading.Monitor.Enter(tempObject);
					try
					{
						// Get latest status in case we've had an event thrown
						status = getStatus() & ~0x200000;
					}
					finally
					{
						System.Threading.Monitor.Exit(tempObject);
					}
				}

				// Reset the time when we're ticking down the timeout before suspending the consumer
				setNoMsgTime(0);

				// The queue is added to the dispatch list on every registration, whether first or
				// repeated.
				hconn.addToDispatchList(this);

				// Set the async selection indexes for this queue
				setAsyncSelection(tBuff);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbRegisterMC(MQCBD,MQMD,MQGMO)");
				}
				releaseMutex(tBuff);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbRegisterMC(MQCBD,MQMD,MQGMO)");
			}
			return ;
		}
		
		/// <summary>
		/// Resume message consumption.
		/// </summary>
		/// <exception>
		///      JmqiException
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  mqcbResumeMC()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbResumeMC()");
			}

			// Can't resume a suspended consumer if the callback function is not registered
			if (mqcbCBD.getCallbackFunction() == null)
			{
				JmqiException je = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2448, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbResumeMC()", je);
				}
				throw je;
			}

			// If state is "suspended", reset this flag
			if ((status & 0x40000) != 0)
			{
				// The suspended bit is tested above without statusSync and cleared here under it.
				// The server is told only when the bit was set.
				System.Object tempObject;
				tempObject = statusSync;
				System.Threading.Monitor.Enter(tempObject);
				try
				{
					status &= ~0x40000;
				}
				finally
				{
					System.Threading.Monitor.Exit(tempObject);
				}

				// Send the resume event to the server
				sendConsumerState(hconn.getParentConnection().getRemoteFap().getTls(), false);
			}

			// Add the queue to the dispatch list and request dispatching
			hconn.addToDispatchList(this);
			// This runs even when the consumer was not suspended, so resuming a running consumer
			// still asks for dispatch.
			hconn.checkDispatchable(this);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbResumeMC()");
			}

			return ;
		}
		

		/// <summary>
		/// Suspend message consumption.    
		/// </summary>
		/// <exception>
		///      JmqiException
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  mqcbSuspendMC()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbSuspendMC()");
			}

			// Can't suspend if the callback function is not registered
			if (getMqcbCBD().getCallbackFunction() == null)
			{
				JmqiException je = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2448, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbSuspendMC()", je);
				}
				throw je;
			}

			// Now set to "suspended"
			if ((getStatus() & 0x40000) == 0)
			{
				// Set the consumer state as suspended
				System.Object tempObject;
				tempObject = statusSync;
				System.Threading.Monitor.Enter(tempObject);
				try
				{
					if (Trace.isOn)
					{
						Trace.data(this, "mqcbSuspendMC()", "Setting state suspended in mqcbSuspendMC()", null);
					}
					// The suspended bit is set under statusSync. setConsumersChanged and the
					// server notification follow after the lock is released.
					status |= 0x40000;
				}
				finally
				{
					System.Threading.Monitor.Exit(tempObject);
				}
				hconn.setConsumersChanged();

				// Tell the server
				sendConsumerState(hconn.getParentConnection().getRemoteFap().getTls(), false);
			}

			// Remove the queue from the dispatch list unless option 0x4 is set on the consumer
			if ((getMqcbCBD().getOptions() & 0x4) == 0)
			{
				// With option 0x4 set, a suspended consumer stays in the dispatch list.
				hconn.removeFromDispatchList(this);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbSuspendMC()");
			}

			return ;
		}
		

		/// <summary>
		/// De-register a message consumer for this queue.
		/// </summary>
		/// <param name="immediate">
		///      If set, deregister the consumer now; otherwise defer it
		/// </param>
		/// <exception>
		///      JmqiException
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  mqcbDeRegisterMC(bool immediate)
		{
			int immed = immediate?1:0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbDeRegisterMC(boolean)", new System.Object[]{java.lang.Boolean.valueOf(immed != 0)});
			}

			// Can't deregister if the callback is not registered
			if (getMqcbCBD().getCallbackFunction() == null)
			{
				JmqiException je = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_WARNING, 2448, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbDeRegisterMC(boolean)", je);
				}
				throw je;
			}

			// Deregister the queue from the internal tracking
			cbAlreadyRegistered = false;

			// De-register MC
			if (immed != 0)
			{
				// Only the immediate path removes the queue from the dispatch list. The deferred
				// path leaves it listed.
				hconn.removeFromDispatchList(this);

				// Notify the consumer of its deregistration if it asked for it
				if ((getMqcbCBD().getOptions() & 0x200) != 0)
				{
					callConsumer(4, 0, 0);
				}

				// Set the callback function null so that we know not to call it even if it's called again
				getMqcbCBD().setCallbackFunction(null);

				// The callback is already null at this point, so a further resume, suspend or
				// deregister on this consumer throws 2448.
				System.Object tempObject;
				tempObject = statusSync;
				System.Threading.Monitor.Enter(tempObject);
				try
				{
					// Get latest status so we don't erase any event flags which have been applied whilst we're deregistering.
					status = getStatus() & ~0x200000;
				}
				finally
				{
					System.Threading.Monitor.Exit(tempObject);
				}

				sendConsumerState(hconn.getParentConnection().getRemoteFap().getTls(), false);
			}
			else
			{
				// The deferred path keeps the callback function and only sets the flag. A later
				// mqcbRegisterMC clears the flag again.
				hconn.setConsumersChanged();

				// Mark the consumer for deferred deregistration
				System.Object tempObject;
				tempObject = statusSync;
				System.Threading.Monitor.Enter(tempObject);
				try
				{
					status = getStatus() | 0x200000;
				}
				finally
				{
					System.Threading.Monitor.Exit(tempObject);
				}
				sendConsumerState(hconn.getParentConnection().getRemoteFap().getTls(), false);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "mqcbDeRegisterMC(boolean)");
			}

			return ;
		}
		

		/// <summary>
		/// Reset the queue's cached state after the connection has been re-established.
		/// </summary>
		/// <param name="tls">
		///      Thread specific data
		/// </param>
		/// <exception>
		///      JmqiException
		/// </exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  resetForReconnect(RemoteTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "resetForReconnect(RemoteTls)", new System.Object[]{tls});
			}
			
			// The mutex is taken before the connection failure is cleared, but that clearing sits
			// outside the try, so releaseMutex in the finally does not cover it.
			requestMutex(tls);
			
			// Remove connection failure exception on reconnect
			connectionFailure = null;
			
			try
			{
				if (progressMsg != null)
				{
					progressMsg = null;
				}
				// The progress message and its index and offset are dropped together, so no partly
				// assembled state carries over to the new connection.
				progressMsgIndex = 0;
				progressMsgOffset = 0;
				System.Object tempObject;
				tempObject = statusSync;
				System.Threading.Monitor.Enter(tempObject);
				try
				{
					// All three bit changes happen under one statusSync hold, so other threads see
					// either the old set or the new one.
					status |= 0x10000;
					status |= 0x800;
					status &= ~0x100;
				}
				finally
				{
					System.Threading.Monitor.Exit(tempObject);
				}
				// The byte counters start again from zero for the new connection.
				receivedBytes = 0;
				processedBytes = 0;
				requestedBytes = 0;

				// The callback can be registered again during reconnect handling
				cbAlreadyRegistered = false;

				// Bit 0x10000000 is read here without statusSync.
				if ((status & 0x10000000) == 0x10000000)
				{
					// Remove the first transactional browse message from the cache
					RemoteProxyMessage msg = queueTop;
					// The walk starts at queueTop and follows getNewer. The break means only the
					// first matching message is removed; later matches stay cached.
					while (msg != null)
					{
						if (((msg.getType() & 1) == 1) && msg.isTransactional())
						{
							removeMessage(tls, /* browseLocked */ false, /* unlockMessage */ false, msg);
							break;
						}
						msg = msg.getNewer();
					}
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "resetForReconnect(RemoteTls)");
				}
				releaseMutex(tls);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "resetForReconnect(RemoteTls)");
			}
			return ;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setHconn(com.ibm.mq.jmqi.remote.api.RemoteHconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "setHconn(RemoteHconn)", "setter", hconn);
			}
			// The handle is replaced without statusSync or the mutex.
			this.hconn = hconn;
		}
	}
}
