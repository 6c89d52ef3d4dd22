/*
 * Wraps one connection to a queue manager and the calls made over it: opening queues, single-shot
 * puts, commit and backout, inquiries on the queue manager object, and deferred-message operations
 * on the session. The public constructors first resolve a transport from the properties. They then
 * get a base instance from a managed connection, which the internal constructor builds by opening
 * the queue manager for inquire, and copy that base's state into themselves through initialize, so
 * the base and its copy refer to each other and share one queue list. Operations that call the
 * session read the shared completionCode and reason holders and turn a non-OK pair into an
 * MQException, passing most of these to errorOccurred so a registered listener hears about broken
 * connections. cleanup and disconnect tear down in order: open queues are closed, then the queue
 * manager object, then flags are cleared and a connection-closed event is fired naming the base
 * instance.
 */
namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using MQConstants = com.ibm.mq.constants.MQConstants;
	
	public class MQQueueManager : MQManagedObject
	{
		/// <summary>
		/// Identification string; the static constructor writes it to trace when tracing is on.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQQueueManager.java";
		internal const string copyright_notice = "Licensed Materials - Property of Example Corp 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";
		/// <summary>
		/// Buffer length passed together with the MQCA_COMMAND_INPUT_Q_NAME selector when
		/// getCommandInputQueueName reads that attribute through getString.
		/// </summary>
		private const int MQ_Q_NAME_LENGTH = 48;
		private const int MQCA_COMMAND_INPUT_Q_NAME = 2003;
		/// <summary>
		/// Selector passed to getInt by getSyncpointAvailability.
		/// </summary>
		private const int MQIA_SYNCPOINT = 30;
		/// <summary>
		/// Object type put on the descriptor when the internal constructor opens the queue manager
		/// itself rather than a queue.
		/// </summary>
		private const int MQOT_Q_MGR = 5;
		/// <summary>
		/// Set at the end of the static constructor. Every instance constructor calls newPint on it
		/// first thing, which works because the runtime finishes the static constructor before any
		/// instance is built.
		/// </summary>
		private static com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv;
		
		/// <summary>
		/// Queues opened through accessQueue or added by registerQueue; cleanup closes those still
		/// open. initialize makes a copy share this same Vector object with its base, so both
		/// objects see one list.
		/// </summary>
		private java.util.Vector queues;
		
		/// <summary>
		/// Receives connection-broken notices from errorOccurred; set through setEventListener and
		/// set back to null by cleanup.
		/// </summary>
		private MQQueueManagerEventListener qmEventListener;
		
		/// <summary>
		/// Output holders reused by the session calls on this instance. Apart from the constructor,
		/// the methods here that pass them to the session are marked Synchronized, which locks on
		/// this, so two such calls on one object do not overwrite each other's codes.
		/// </summary>
		private com.ibm.mq.jmqi.handles.Pint completionCode;
		
		private com.ibm.mq.jmqi.handles.Pint reason;
		
		/// <summary>
		/// Managed connection this instance was built from or copied from; disconnect fires the
		/// connection-closed event through it.
		/// </summary>
		private MQManagedConnectionJ11 mqManCon;
		
		/// <summary>
		/// Set on a base instance when a public constructor copies it. Once set, cleanup on the
		/// base is delegated to it and setExceptionForDisconnect writes to it as well.
		/// </summary>
		private MQQueueManager copy;
		
		/// <summary>
		/// The base instance this one was copied from, or null for a base; disconnect names it in
		/// the connection-closed event when it is set.
		/// </summary>
		private MQQueueManager original;
		
		/// <summary>
		/// Exception that disconnect throws after cleanup and after the closed event, when
		/// setExceptionForDisconnect has stored one. It is volatile because that setter writes it
		/// without taking this object's lock.
		/// </summary>
		private volatile com.ibm.mq.MQException exceptionForDisconnect;
		
		/// <summary>
		/// Gate for errorOccurred. It is false during construction, set true only at the end of the
		/// public constructors and set false again at the start of disconnect. A base built by the
		/// internal constructor never sets it, so its errorOccurred never reaches a listener.
		/// </summary>
		private bool allowErrorEvents;
		
		/// <summary>
		/// True only when the managed connection's SPI property equals SPI_ENABLE; initialize
		/// copies it into a copy.
		/// </summary>
		private bool forSPI;
		
		/// <summary>
		/// Set false by every constructor and only written to trace by accessQueue in this class.
		/// </summary>
		private bool inheritTx;
		
		/// <summary>
		/// Like inheritTx, only assigned false and traced here.
		/// </summary>
		private bool asyncCmt;
		
		/// <summary>
		/// Taken from the session once resolveV2Support succeeds in the internal constructor, and
		/// copied from the base by initialize.
		/// </summary>
		private bool supportsQAT2;
		
		/// <summary>
		/// Value reported by isConnected. It is set together with connected in the constructors and
		/// initialize, and cleared by cleanup; the operations in this class test connected, not
		/// this field.
		/// </summary>
		protected internal volatile bool connectStatus;
		
		/// <summary>
		/// Cached command level; -1 means it has not been read yet, and getCommandLevel fills it on
		/// first use.
		/// </summary>
		private int commandLevel;
		
		[LineNumberTable(new byte[] {92, 103, 191, 3})]
		public virtual bool isConnected()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "isConnected()", "getter", java.lang.Boolean.valueOf(connectStatus));
			}
			return connectStatus;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 196, 103, 176, 171, 109, 103, 159, 7, 139, 105, 137, 103, 110, 117, 197, 145, 110, 109, 106, 103, 159, 2, 134, 238, 56, 255, 1, 83, 226, 56, 98, 103, 179, 103, 204, 107, 103, 204, 167, 250, 74, 226, 56, 98, 103, 179, 103, 236, 69, 105, 110, 167, 103, 144 })]
		internal virtual void  cleanup()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "cleanup()");
			}
			if (copy != null)
			{
				lock (copy)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Delegating cleanup to ").append(copy).toString(), null);
					}
					// The copy's cleanup takes the non-delegating path, because a copy's own copy
					// field stays null.
					copy.cleanup();
					connectStatus = false;
					connected = false;
					openStatus = false;
					resourceOpen = false;
					// Each MemoryBarrier in this class follows writes to flags read across
					// threads, ordering those writes before whatever comes after.
					System.Threading.Thread.MemoryBarrier();
				}
			}
			else
			{
				// Declared outside the try so the catch and the trace calls can still see them;
				// the index is not used after the loop.
				java.util.Vector elements = null;
				int i = 0;
				MQQueue queue = null;
				try
				{
					// The loop walks a clone, so if queue.close() changes the registered list the
					// index is not thrown off. An exception from any queue ends the loop, and the
					// queues after it are neither closed nor marked disconnected here, although
					// the list is still emptied below.
					elements = (java.util.Vector) queues.clone();
					for (i = 0; i < elements.size(); i++)
					{
						queue = (MQQueue) elements.elementAt(i);
						// Only queues still open are closed, but every queue visited, open or not,
						// gets connected set to false.
						if (queue.resourceOpen)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Closing queue ").append(queue).toString(), null);
							}
							queue.close();
						}
						queue.connected = false;
						System.Threading.Thread.MemoryBarrier();
					}
				}
				catch (System.Exception exceptionEx)
				{
					// When the mapping yields null the original exception is rethrown unchanged;
					// any other exception is only traced, and cleanup carries on.
					java.lang.Exception e = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exceptionEx, ByteCodeHelper.MapFlags.None);
					if (e == null)
					{
						throw ;
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "cleanup()", e, 1);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Queue cleanup() exception", null);
					}
				}
				// Emptied whether or not a close failed, so a second cleanup has no queues left to
				// visit.
				queues.removeAllElements();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "All queues closed.", null);
				}
				qmEventListener = null;
				try
				{
					// close() is inherited; an MQException from it is traced and ignored so that
					// the flags below are still cleared.
					this.close();
				}
				catch (com.ibm.mq.MQException e2)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "cleanup()", e2, 2);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Exception during close, proceeding anyway.", null);
					}
				}
				connectStatus = false;
				connected = false;
				System.Threading.Thread.MemoryBarrier();
				// Drops the reference that the constructor and initialize pointed at this object.
				connectionReference = null;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "cleanup()");
			}
		}
		
		[LineNumberTable(new byte[] { 160, 178, 232, 159, 59, 112, 112, 231, 71, 231, 69, 231, 69, 201, 231, 69, 135, 103, 103, 199, 142, 231, 160, 160, 103, 218, 108, 140, 140, 135, 103, 115, 147, 120, 112, 103, 137, 142, 135, 123, 135, 109, 103, 140, 102, 135, 159, 14, 122, 127, 3, 103, 178, 167, 142, 199, 127, 14, 122, 127, 3, 107, 104, 103, 178, 199, 179, 103, 178 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		internal MQQueueManager(MQManagedConnectionJ11 mqManCon)
		{
			completionCode = jmqiEnv.newPint();
			reason = jmqiEnv.newPint();
			this.mqManCon = null;
			copy = null;
			original = null;
			exceptionForDisconnect = null;
			allowErrorEvents = false;
			forSPI = false;
			inheritTx = false;
			asyncCmt = false;
			supportsQAT2 = false;
			connectStatus = false;
			System.Threading.Thread.MemoryBarrier();
			commandLevel = - 1;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "<init>(MQManagedConnectionJ11)", new System.Object[]{mqManCon});
			}
			this.pszName = mqManCon.getQmgrName();
			name = pszName;
			queues = new java.util.Vector(5);
			qmEventListener = null;
			this.mqManCon = mqManCon;
			// Session and connection handle come from the managed connection; initialize later
			// hands these same objects to a copy.
			osession = mqManCon.getMQSESSION();
			System.Threading.Thread.MemoryBarrier();
			hconn = mqManCon.getHconn();
			System.Threading.Thread.MemoryBarrier();
			connected = this.mqManCon.isConnected();
			System.Threading.Thread.MemoryBarrier();
			// connectStatus mirrors connected from here on, so isConnected agrees with the flag
			// the operations test.
			connectStatus = connected;
			// A base refers to itself as parent and as connection reference; initialize points a
			// copy's references at the copy instead.
			connectionReference = this;
			parentQmgr = this;
			resourceOpen = false;
			System.Threading.Thread.MemoryBarrier();
			openStatus = false;
			// The literal is the receiver of the comparison, so a missing SPI property, returned
			// as null, gives false rather than an exception.
			forSPI = java.lang.String.instancehelper_equals("SPI_ENABLE", mqManCon.getStringProperty("SPI"));
			inheritTx = false;
			if (connected)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Opening Qmgr for inquire", null);
				}
				MQOD mqod = new MQOD();
				mqod.ObjectType = MQOT_Q_MGR;
				// The new handle is written into phobj, the inherited field that initialize later
				// gives to the copy. FAIL_IF_QUIESCING makes the open fail when the queue manager
				// is quiescing.
				osession.MQOPEN(hconn, mqod, com.ibm.mq.MQC.MQOO_INQUIRE | com.ibm.mq.MQC.MQOO_FAIL_IF_QUIESCING, phobj, completionCode, 
					reason);
				// A warning counts as well as a failure: any non-OK completion code or any
				// non-zero reason throws. The same test follows every session call in this class.
				if (completionCode.x != MQConstants.MQCC_OK || reason.x != MQConstants.MQRC_NONE)
				{
					com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "<init>(MQManagedConnectionJ11)", mqex, 1);
					}
					throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
				}
				// Marked open only after the open succeeds, so a throw above leaves resourceOpen
				// false.
				resourceOpen = true;
				System.Threading.Thread.MemoryBarrier();
				openStatus = true;
				osession.resolveV2Support(hconn, phobj.getHobj(), completionCode, reason);
				if (completionCode.x != MQConstants.MQCC_OK || reason.x != MQConstants.MQRC_NONE)
				{
					com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
					com.ibm.mq.jmqi.JmqiException jmqie = com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getJmqiEnv().getLastException();
					// The session environment's last exception becomes the cause, so the
					// lower-level detail travels with the thrown MQException.
					java.lang.Throwable.instancehelper_initCause(mqex, jmqie);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "<init>(MQManagedConnectionJ11)", mqex, 2);
					}
					throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
				}
				// The session's flag is read only after resolveV2Support succeeded, since a
				// failure above throws first.
				setSupportsQAT2(osession.supportsQAT2);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "<init>(MQManagedConnectionJ11)");
			}
		}
		
		[LineNumberTable(new byte[] { 161, 193, 103, 189 })]
		internal virtual MQSESSION getSession()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "getSession()", "getter", osession);
			}
			return osession;
		}
		
		[LineNumberTable(new byte[] { 163, 52, 103, 218, 241, 69, 103, 112, 200, 103, 178 })]
		internal virtual void  errorOccurred(com.ibm.mq.MQException mqex)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "errorOccurred(MQException)", new System.Object[]{mqex});
			}
			if (allowErrorEvents)
			{
				if (mqex.completionCode == MQConstants.MQCC_FAILED)
				{
					// Read once into a local so that setEventListener(null) or cleanup running
					// between the null test and the call cannot leave the call made on null.
					MQQueueManagerEventListener qmel = qmEventListener;
					if (qmel != null)
					{
						if (com.ibm.msg.client.wmq.common.@internal.Reason.isConnectionBroken(mqex.reasonCode))
						{
							qmel.onConnectionBrokenException(this, mqex);
						}
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "errorOccurred(MQException)");
			}
		}
		
		[LineNumberTable(new byte[] { 163, 21, 103, 186, 108, 103, 178 })]
		protected internal void  registerQueue(MQQueue q)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "registerQueue(MQQueue)", new System.Object[]{q});
			}
			queues.addElement(q);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "registerQueue(MQQueue)");
			}
		}
		
		[LineNumberTable(new byte[] { 163, 35, 103, 186, 109, 103, 178 })]
		protected internal void  unregisterQueue(MQQueue q)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "unregisterQueue(MQQueue)", new System.Object[]{q});
			}
			queues.removeElement(q);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "unregisterQueue(MQQueue)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 162, 177, 103, 191, 4, 108, 103, 177 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual MQQueue  accessQueue(System.String queueName, int openOptions)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "accessQueue(String,int)", new System.Object[]{queueName, java.lang.Integer.valueOf(openOptions)});
			}
			MQQueue returnQueue = this.accessQueue(queueName, openOptions, null, null, null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "accessQueue(String,int)", returnQueue);
			}
			return returnQueue;
		}
		
		[LineNumberTable(new byte[] { 164, 110, 103, 109, 103, 113, 126, 130, 254, 69, 169, 103, 145 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		private MQQueueManager  procure(System.String name, java.util.Map mqProperties)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				if (mqProperties != null && mqProperties.containsKey("password"))
				{
					java.util.HashMap sanitized = new java.util.HashMap(mqProperties);
					sanitized.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "procure(String,Map)", new System.Object[]{name, sanitized});
				}
				else
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "procure(String,Map)", new System.Object[]{name, mqProperties});
				}
			}
			MQQueueManager returnQmgr = obtainBaseMQQueueManager(name, mqProperties);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "procure(String,Hashtable)", returnQmgr);
			}
			return returnQmgr;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 10, 103, 218, 104, 108, 140, 140, 108, 117, 117, 140, 117, 117, 149, 140, 108, 140, 110, 103, 103, 103, 143, 103, 176 })]
		private void  initialize(MQQueueManager qmgr)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "initialize(MQQueueManager)", new System.Object[]{qmgr});
			}
			lock (qmgr)
			{
				pszName = qmgr.pszName;
				name = qmgr.name;
				// The Vector itself is shared, not duplicated, so adding or removing through
				// either object changes the list for both.
				queues = qmgr.queues;
				mqManCon = qmgr.mqManCon;
				osession = qmgr.osession;
				System.Threading.Thread.MemoryBarrier();
				hconn = qmgr.hconn;
				System.Threading.Thread.MemoryBarrier();
				// The inquire handle opened by the base's constructor is shared, so closing it
				// through one object affects both.
				phobj = qmgr.phobj;
				connected = qmgr.connected;
				System.Threading.Thread.MemoryBarrier();
				connectStatus = qmgr.connectStatus;
				System.Threading.Thread.MemoryBarrier();
				resourceOpen = qmgr.resourceOpen;
				System.Threading.Thread.MemoryBarrier();
				openStatus = qmgr.openStatus;
				forSPI = qmgr.forSPI;
				setSupportsQAT2(qmgr.getSupportsQAT2());
				// Unlike the shared handles above, the parent and connection references name the
				// copy, not the base.
				parentQmgr = this;
				System.Threading.Thread.MemoryBarrier();
				connectionReference = this;
				original = qmgr;
				qmgr.copy = this;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "initialize(MQQueueManager)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 158, 137, 130, 103, 187, 135 })]
		public virtual void  setSupportsQAT2(bool b)
		{
			bool b2 = b;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "setSupportsQAT2(boolean)", "setter", java.lang.Boolean.valueOf(b2));
			}
			supportsQAT2 = b2;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 148, 103, 191, 1 })]
		public virtual bool  getSupportsQAT2()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "getSupportsQAT2()", "getter", java.lang.Boolean.valueOf(supportsQAT2));
			}
			return supportsQAT2;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 162, 68, 103, 255, 18, 69, 106, 114, 103, 178, 167, 103, 127, 7, 191, 7, 134, 108, 167, 108, 167, 110, 168, 110, 232, 70, 102, 117, 245, 69, 106, 223, 86, 159, 10, 122, 110, 127, 3, 103, 103, 178, 167, 105, 142, 172, 108, 167, 135, 110, 103, 100, 136, 139, 103, 159, 7, 103, 177 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual MQQueue  accessQueue(System.String queueName, int openOptions, System.String queueManagerName, System.String dynamicQueueName, System.String alternateUserId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "accessQueue(String,int,String,String,String)", new System.Object[]{queueName, java.lang.Integer.valueOf(openOptions), queueManagerName, dynamicQueueName, alternateUserId});
			}
			// Checked before any work, so a disconnected manager throws CONNECTION_BROKEN without
			// calling the session.
			if (!connected)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_CONNECTION_BROKEN, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "accessQueue(String,int,String,String,String)", mqex, 1);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("inheritTx = ").append(inheritTx).toString(), null);
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("asyncCmt = ").append(asyncCmt).toString(), null);
			}
			MQOD mqod = new MQOD();
			// An empty string is treated like null. For example, queueManagerName "" leaves
			// ObjectQMgrName at the descriptor's default, just as null does.
			if (queueName != null && java.lang.String.instancehelper_length(queueName) > 0)
			{
				mqod.ObjectName = queueName;
			}
			if (queueManagerName != null && java.lang.String.instancehelper_length(queueManagerName) > 0)
			{
				mqod.ObjectQMgrName = queueManagerName;
			}
			if (dynamicQueueName != null && java.lang.String.instancehelper_length(dynamicQueueName) > 0)
			{
				mqod.DynamicQName = dynamicQueueName;
			}
			if (alternateUserId != null && java.lang.String.instancehelper_length(alternateUserId) > 0)
			{
				mqod.AlternateUserId = alternateUserId;
			}
			MQQueue returnQueue = new MQQueue();
			// The queue shares this connection's handle and its connected state at the moment of
			// the open.
			returnQueue.hconn = hconn;
			System.Threading.Thread.MemoryBarrier();
			returnQueue.connected = connected;
			System.Threading.Thread.MemoryBarrier();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("queue = ").append(mqod.ObjectName).append("\nqueue manager = ").append(mqod.ObjectQMgrName).append("\ndynamic queue name = ").append(mqod.DynamicQName).append("\nalternate user id = ").append(mqod.AlternateUserId).append("\noptions = ").append(openOptions).toString(), null);
			}
			// The same completionCode and reason holders are used as in every other call, which is
			// why this method is synchronized.
			osession.MQOPEN(returnQueue.hconn, mqod, openOptions, returnQueue.phobj, completionCode, reason);
			if (completionCode.x != MQConstants.MQCC_OK || reason.x != MQConstants.MQRC_NONE)
			{
				returnQueue.resourceOpen = false;
				System.Threading.Thread.MemoryBarrier();
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
				errorOccurred(mqex);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "accessQueue(String,int,String,String,String)", mqex, 2);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			returnQueue.resourceOpen = true;
			returnQueue.mgr = this;
			System.Threading.Thread.MemoryBarrier();
			// Registering in the shared list is what lets cleanup close this queue later.
			queues.addElement(returnQueue);
			// The name is read back from the descriptor after MQOPEN rather than taken from
			// queueName.
			returnQueue.name = mqod.ObjectName;
			returnQueue.openOptions = openOptions;
			returnQueue.openStatus = true;
			returnQueue.parentQmgr = this;
			System.Threading.Thread.MemoryBarrier();
			returnQueue.connectionReference = this;
			// Unlike the descriptor, which skips empty strings, an empty alternate user id is
			// stored on the queue; only null is skipped.
			if (alternateUserId != null)
			{
				returnQueue.alternateUserId = alternateUserId;
			}
			returnQueue.mqca_description = MQCA_Q_DESC;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("Opened queue name = ").append(returnQueue.name).toString(), null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "accessQueue(String,int,String,String,String)", returnQueue);
			}
			return returnQueue;
		}
		
		[LineNumberTable(new byte[] { 163, 215, 103, 109, 103, 113, 122, 130, 250, 69, 172, 141, 140, 117, 102, 162, 230, 70, 141, 140, 117, 109, 103, 145, 231, 69, 103, 145 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		private System.String determineTransport(java.util.Map mqProperties)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				if (mqProperties != null && mqProperties.containsKey("password"))
				{
					java.util.HashMap sanitized = new java.util.HashMap(mqProperties);
					sanitized.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "determineTransport(Map)", new System.Object[]{sanitized});
				}
				else
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "determineTransport(Map)", new System.Object[]{mqProperties});
				}
			}
			System.String transport = MQEnvironment.getStringProperty("transport", mqProperties);
			if (java.lang.String.instancehelper_equals(transport, "MQSeries"))
			{
				System.String hostname = MQEnvironment.getStringProperty("hostname", mqProperties);
				if (hostname == null || java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(hostname), ""))
				{
					transport = "MQSeries Bindings";
				}
				else
				{
					transport = "MQSeries Client";
				}
			}
			// Any transport other than client, including bindings chosen above, fails with
			// SSL_NOT_ALLOWED when a non-blank SSL Cipher Suite is set; a missing or blank suite
			// passes.
			if (!java.lang.String.instancehelper_equals(transport, "MQSeries Client"))
			{
				System.String ssl = MQEnvironment.getStringProperty("SSL Cipher Suite", mqProperties);
				if (ssl != null && !java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(ssl), ""))
				{
					com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_SSL_NOT_ALLOWED, null);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "determineTransport(Hashtable)", mqex);
					}
					throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "determineTransport(Hashtable)", transport);
			}
			return transport;
		}
		
		[LineNumberTable(new byte[] { 164, 68, 103, 218, 146, 113, 103, 178, 162, 103, 104, 103, 103, 178, 162, 109, 103, 178 })]
		private com.ibm.mq.MQException  processException(MQResourceException mqre)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "processException(MQResourceException)", new System.Object[]{mqre});
			}
			if (java.lang.String.instancehelper_equals(java.lang.Throwable.instancehelper_getMessage(mqre), "allocateConnection"))
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_MAX_CONNS_LIMIT_REACHED, "no more connections available");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "processException(MQResourceException)", mqex, 1);
				}
				return mqex;
			}
			java.lang.Exception linkEx = mqre.getLinkedException();
			// A linked exception of another type, or no linked exception, falls to the else
			// branch.
			if (linkEx is com.ibm.mq.MQException)
			{
				com.ibm.mq.MQException mqex = (com.ibm.mq.MQException) linkEx;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "processException(MQResourceException)", mqex, 2);
				}
				return mqex;
			}
			else
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_UNEXPECTED_ERROR, this);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "processException(MQResourceException)", mqex, 3);
				}
				return mqex;
			}
		}
		
		[LineNumberTable(new byte[] { 164, 19, 103, 109, 103, 113, 126, 130, 254, 69, 168, 105, 233, 69, 105, 111, 103, 146, 157, 98, 103, 146, 106, 103, 146 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		private MQQueueManager  obtainBaseMQQueueManager(System.String name, java.util.Map mqProperties)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				if (mqProperties != null && mqProperties.containsKey("password"))
				{
					java.util.HashMap sanitized = new java.util.HashMap(mqProperties);
					sanitized.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "obtainBaseMQQueueManager(String,Map)", new System.Object[]{name, sanitized});
				}
				else
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "obtainBaseMQQueueManager(String,Map)", new System.Object[]{name, mqProperties});
				}
			}
			// Transport is resolved first, so an SSL rejection happens before any factory or
			// connection is created.
			System.String transport = determineTransport(mqProperties);
			com.ibm.msg.client.wmq.v6.@base.@internal.MQManagedConnectionFactory mcf = com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getMQManagedConnectionFactory(transport, name, mqProperties);
			com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionRequestInfo cri = com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getConnectionRequestInfo(transport, mqProperties, false);
			try
			{
				MQManagedConnectionJ11 mangedConnection = mcf.createManagedConnection(cri);
				MQQueueManager returnQmgr = (MQQueueManager) mangedConnection.getConnection(cri);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "obtainBaseMQQueueManager(String,Hashtable)", returnQmgr);
				}
				return returnQmgr;
			}
			catch (MQResourceException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "obtainBaseMQQueueManager(String,Hashtable)", ex);
				}
				com.ibm.mq.MQException mqex = processException(ex);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "obtainBaseMQQueueManager(String,Hashtable)", mqex);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 109, 110, 103, 182 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual System.String  getCommandInputQueueName()
		{
			System.String retValue = getString(MQCA_COMMAND_INPUT_Q_NAME, MQ_Q_NAME_LENGTH);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "getCommandInputQueueName()", "getter", retValue);
			}
			return retValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 125, 105, 142, 103, 191, 1 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual int  getCommandLevel()
		{
			if (commandLevel == - 1)
			{
				commandLevel = getInt(MQConstants.MQIA_COMMAND_LEVEL);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "getCommandLevel()", "getter", java.lang.Integer.valueOf(commandLevel));
			}
			return commandLevel;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 81, 105, 103, 187 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual int  getSyncpointAvailability()
		{
			int retValue = getInt(MQIA_SYNCPOINT);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "getSyncpointAvailability()", "getter", java.lang.Integer.valueOf(retValue));
			}
			return retValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 123, 232, 159, 114, 112, 112, 231, 71, 231, 69, 231, 69, 201, 231, 69, 135, 103, 103, 199, 142, 231, 160, 105, 103, 218, 110, 135, 103, 178 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public MQQueueManager(System.String queueManagerName)
		{
			completionCode = jmqiEnv.newPint();
			reason = jmqiEnv.newPint();
			mqManCon = null;
			copy = null;
			original = null;
			exceptionForDisconnect = null;
			allowErrorEvents = false;
			forSPI = false;
			inheritTx = false;
			asyncCmt = false;
			supportsQAT2 = false;
			connectStatus = false;
			System.Threading.Thread.MemoryBarrier();
			commandLevel = - 1;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "<init>(String)", new System.Object[]{queueManagerName});
			}
			initialize(procure(queueManagerName, null));
			allowErrorEvents = true;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "<init>(String)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 147, 232, 159, 90, 112, 112, 231, 71, 231, 69, 231, 69, 201, 231, 69, 135, 103, 103, 199, 142, 231, 160, 131, 103, 109, 103, 113, 126, 130, 222, 110, 135, 103, 146 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public MQQueueManager(System.String queueManagerName, java.util.Map mqProperties)
		{
			completionCode = jmqiEnv.newPint();
			reason = jmqiEnv.newPint();
			mqManCon = null;
			copy = null;
			original = null;
			exceptionForDisconnect = null;
			allowErrorEvents = false;
			forSPI = false;
			inheritTx = false;
			asyncCmt = false;
			supportsQAT2 = false;
			connectStatus = false;
			System.Threading.Thread.MemoryBarrier();
			commandLevel = - 1;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				if (mqProperties != null && mqProperties.containsKey("password"))
				{
					java.util.HashMap sanitized = new java.util.HashMap(mqProperties);
					sanitized.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "<init>(String,Map)", new System.Object[]{queueManagerName, sanitized});
				}
				else
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "<init>(String,Map)", new System.Object[]{queueManagerName, mqProperties});
				}
			}
			initialize(procure(queueManagerName, mqProperties));
			allowErrorEvents = true;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "<init>(String,Hashtable)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 57, 103, 176, 103, 104, 106, 103, 177, 200, 102, 182, 104, 104, 113, 130, 140, 138, 103, 184, 142, 143, 103, 177 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual void  disconnect()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "disconnect()");
			}
			// Cleared before the lock is taken, so errorOccurred, which reads it without the lock,
			// stops forwarding even while another thread holds this object.
			allowErrorEvents = false;
			lock (this)
			{
				if (!connected)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "disconnect()", 1);
					}
					return;
				}
				// On a base, cleanup delegates to the copy and then clears the base's own flags,
				// so either object's connected is false afterwards.
				cleanup();
			}
		    
			lock (this)
			{
				// The event always names the base instance, whether disconnect was called on the
				// base or on its copy.
				if (original != null)
				{
					mqManCon.fireConnectionClosedEvent(original);
				}
				else
				{
					mqManCon.fireConnectionClosedEvent(this);
				}
				if (exceptionForDisconnect != null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "disconnect()", exceptionForDisconnect);
					}
					throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(exceptionForDisconnect, 0);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "disconnect()", 2);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 161, 114, 103, 176, 106, 114, 103, 178, 167, 159, 2, 122, 127, 3, 135, 103, 178, 167, 103, 146 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual void  commit()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "commit()");
			}
			if (!connected)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_CONNECTION_BROKEN, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "commit()", mqex, 1);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			osession.MQCMIT(hconn, completionCode, reason);
			if (completionCode.x != MQConstants.MQCC_OK || reason.x != MQConstants.MQRC_NONE)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
				errorOccurred(mqex);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "commit()", mqex, 2);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "commit()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 161, 158, 103, 176, 106, 114, 103, 178, 167, 159, 2, 122, 127, 3, 103, 103, 178, 167, 103, 146 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual void  backout()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "backout()");
			}
			if (!connected)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_CONNECTION_BROKEN, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "backout()", mqex, 1);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			osession.MQBACK(hconn, completionCode, reason);
			if (completionCode.x != MQConstants.MQCC_OK || reason.x != MQConstants.MQRC_NONE)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
				errorOccurred(mqex);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "backout()", mqex, 2);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "backout()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 161, 214, 103, 223, 8, 106, 109, 103, 178, 167, 102, 108, 167, 108, 167, 98, 99, 103, 127, 13, 130, 191, 13, 122, 127, 3, 103, 103, 178, 135, 103, 178 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual void  putMsg2(System.String qName, System.String qmName, MQMsg2 msg2, MQPutMessageOptions pmo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions)", new System.Object[]{qName, qmName, msg2, pmo});
			}
			if (!connected)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_CONNECTION_BROKEN, this);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions)", mqex, 1);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			MQOD mqod = new MQOD();
			if (qName != null && java.lang.String.instancehelper_length(qName) > 0)
			{
				mqod.ObjectName = qName;
			}
			if (qmName != null && java.lang.String.instancehelper_length(qmName) > 0)
			{
				mqod.ObjectQMgrName = qmName;
			}
			if (msg2 != null)
			{
				java.nio.ByteBuffer buffer = msg2.getInternalBuffer();
				// The length passed comes from getMessageDataLength, not from the buffer.
				osession.MQPUT1(hconn, mqod, msg2, pmo, msg2.getMessageDataLength(), buffer, completionCode, reason);
			}
			else
			{
				osession.MQPUT1(hconn, mqod, (MQMsg2) null, pmo, 0, null, completionCode, reason);
			}
			if (completionCode.x != MQConstants.MQCC_OK || reason.x != MQConstants.MQRC_NONE)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
				errorOccurred(mqex);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions)", mqex, 2);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "putMsg2(String,String,MQMsg2,MQPutMessageOptions)");
			}
		}
		
		[LineNumberTable(new byte[] { 163, 79, 103, 182, 110, 104, 179 })]
		internal virtual void  setExceptionForDisconnect(com.ibm.mq.MQException ex)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "setExceptionForDisconnect(MQException)", "setter", ex);
			}
			exceptionForDisconnect = ex;
			System.Threading.Thread.MemoryBarrier();
			if (copy != null)
			{
				copy.exceptionForDisconnect = ex;
				System.Threading.Thread.MemoryBarrier();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 163, 98, 103, 208, 159, 2, 122, 159, 3, 103, 177, 167, 103, 146 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		internal virtual void  honourRRS()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "honourRRS()");
			}
			osession.honourRRS(hconn, completionCode, reason);
			if (completionCode.x != MQConstants.MQCC_OK || reason.x != MQConstants.MQRC_NONE)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "honourRRS()", mqex);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "honourRRS()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 128, 103, 176, 110, 103, 182 })]
		public virtual int  _getConnectionCCSID()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "_getConnectionCCSID()");
			}
			int ccsid = osession.getConnectionCCSID();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "_getConnectionCCSID()", java.lang.Integer.valueOf(ccsid));
			}
			return ccsid;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 180, 103, 187 })]
		public virtual MQQueueManagerEventListener  getEventListener()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "getEventListener()", "getter", qmEventListener);
			}
			return qmEventListener;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 193, 103, 182, 103 })]
		public virtual void  setEventListener(MQQueueManagerEventListener el)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "setEventListener(MQQueueManagerEventListener)", "setter", el);
			}
			qmEventListener = el;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 164, 146, 103, 240, 69, 106, 103, 140, 114, 103, 178, 167, 103, 154, 122, 159, 3, 135, 103, 178, 233, 69, 103, 176, 103, 159, 38, 227, 57, 103, 176, 103, 127, 38, 130, 103, 144 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual void  asyncCommit()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "asyncCommit()");
			}
			try
			{
				if (!connected)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "not connected", null);
					}
					com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_CONNECTION_BROKEN, this, "MQJI002");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "asyncCommit()", mqex, 1);
					}
					throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
				}
				MQSESSION session = getSession();
				session.spiAsyncCmit(hconn, completionCode, reason);
				if (completionCode.x != MQConstants.MQCC_OK || reason.x != MQConstants.MQRC_NONE)
				{
					com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
					errorOccurred(mqex);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "asyncCommit()", mqex, 2);
					}
					throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
				}
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "asyncCommit()");
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("asyncCommit completed with completionCode: ").append(completionCode.x).append(" reason: ").append(reason.x).toString(), null);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "asyncCommit()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 164, 203, 103, 218, 106, 103, 140, 114, 103, 178, 199, 105, 103, 204, 109, 103, 178, 167, 103, 155, 122, 127, 3, 135, 103, 178, 167, 103, 191, 38, 103, 178 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual void  spiActivateDeferred(byte[] msgId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiActivateDeferred(byte [ ])", new System.Object[]{msgId});
			}
			if (!connected)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "not connected", null);
				}
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_CONNECTION_BROKEN, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiActivateDeferred(byte [ ])", mqex, 1);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			else if (msgId == null || msgId.Length != com.ibm.mq.MQC.MQ_MSG_ID_LENGTH)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "msgId is null or msgId.length != MQC.MQ_MSG_ID_LENGTH", null);
				}
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_MSG_ID_ERROR, this);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiActivateDeferred(byte [ ])", mqex, 2);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			else
			{
				MQSESSION session = getSession();
				session.spiDefActivate(hconn, msgId, completionCode, reason);
				if (completionCode.x != MQConstants.MQCC_OK || reason.x != MQConstants.MQRC_NONE)
				{
					com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
					errorOccurred(mqex);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiActivateDeferred(byte [ ])", mqex, 3);
					}
					throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("spiActivateDeferred completed with completionCode: ").append(completionCode.x).append(" reason: ").append(reason.x).toString(), null);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiActivateDeferred(byte [ ])");
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 165, 12, 103, 218, 106, 114, 103, 178, 199, 105, 109, 103, 178, 167, 103, 155, 122, 127, 3, 103, 103, 178, 167, 103, 159, 38, 103, 178 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual void  spiCancelDeferred(byte[] msgId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiCancelDeferred(byte [ ])", new System.Object[]{msgId});
			}
			if (!connected)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_CONNECTION_BROKEN, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiCancelDeferred(byte [ ])", mqex, 1);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			else if (msgId == null || msgId.Length != com.ibm.mq.MQC.MQ_MSG_ID_LENGTH)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_MSG_ID_ERROR, this);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiCancelDeferred(byte [ ])", mqex, 2);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			else
			{
				MQSESSION session = getSession();
				session.spiDefCancel(hconn, msgId, completionCode, reason);
				if (completionCode.x != MQConstants.MQCC_OK || reason.x != MQConstants.MQRC_NONE)
				{
					com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(completionCode.x, reason.x, this);
					errorOccurred(mqex);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiCancelDeferred(byte [ ])", mqex, 3);
					}
					throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("spiCancelDeferred completed with completionCode: ").append(completionCode.x).append(" reason: ").append(reason.x).toString(), null);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiCancelDeferred(byte [ ])");
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 165, 68, 103, 208, 106, 114, 103, 177, 167, 103, 135, 103, 182 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual bool  spiSupportsDeferred()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiSupportsDeferred()");
			}
			if (!connected)
			{
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_CONNECTION_BROKEN, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiSupportsDeferred()", mqex);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			MQSESSION session = getSession();
			bool supported = session.spiSupportsDeferred();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiSupportsDeferred()", java.lang.Boolean.valueOf(supported));
			}
			return supported;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[] { 165, 103, 103, 208, 106, 103, 140, 114, 103, 177, 167, 103, 135, 103, 182 })]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual bool spiSupportsInherited()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiSupportsInherited()");
			}
			if (!connected)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "not connected", null);
				}
				com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(MQConstants.MQCC_FAILED, MQConstants.MQRC_CONNECTION_BROKEN, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiSupportsInherited()", mqex);
				}
				throw ByteCodeHelper.MapException<com.ibm.mq.MQException>(mqex, 0);
			}
			MQSESSION session = getSession();
			bool supported = session.spiSupportsInherited();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "spiSupportsInherited()", java.lang.Boolean.valueOf(supported));
			}
			return supported;
		}
		
		[LineNumberTable(new byte[] { 165, 140, 103, 191, 3, 102, 102, 255, 160, 202, 72, 100, 100, 99, 100, 164, 105, 108, 101, 226, 61, 232, 72, 103, 176 })]
		internal static System.String translate(System.String cipherSuite, int mode)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "translate(String,int)", new System.Object[]{cipherSuite, java.lang.Integer.valueOf(mode)});
			}
			System.String result = "";
			if (cipherSuite != null)
			{
				System.String[][] suites = new System.String[][]{new System.String[]{"SSL_RSA_WITH_DES_CBC_SHA", "SSL_RSA_EXPORT1024_WITH_DES_CBC_SHA", "SSL_RSA_WITH_NULL_MD5", "SSL_RSA_WITH_NULL_SHA", "SSL_RSA_EXPORT_WITH_RC2_CBC_40_MD5", "SSL_RSA_EXPORT1024_WITH_RC4_56_SHA", "SSL_RSA_WITH_RC4_128_MD5", "SSL_RSA_EXPORT_WITH_RC4_40_MD5", "SSL_RSA_WITH_RC4_128_SHA", "SSL_RSA_WITH_3DES_EDE_CBC_SHA", "SSL_RSA_WITH_AES_128_CBC_SHA", "SSL_RSA_WITH_AES_256_CBC_SHA", "SSL_RSA_WITH_DES_CBC_SHA", "SSL_RSA_WITH_3DES_EDE_CBC_SHA", "SSL_RSA_FIPS_WITH_DES_CBC_SHA", "SSL_RSA_FIPS_WITH_3DES_EDE_CBC_SHA" }, new System.String[]{"DES_SHA_EXPORT", "DES_SHA_EXPORT1024", "NULL_MD5", "NULL_SHA", "RC2_MD5_EXPORT", "RC4_56_SHA_EXPORT1024", "RC4_MD5_US", "RC4_MD5_EXPORT", "RC4_SHA_US", "TRIPLE_DES_SHA_US", "TLS_RSA_WITH_AES_128_CBC_SHA", "TLS_RSA_WITH_AES_256_CBC_SHA", "TLS_RSA_WITH_DES_CBC_SHA", "TLS_RSA_WITH_3DES_EDE_CBC_SHA", "FIPS_WITH_DES_CBC_SHA", "FIPS_WITH_3DES_EDE_CBC_SHA" }};
				System.String[] mappingFrom = suites[1];
				System.String[] mappingTo = suites[0];
				// Only the FIPS_NO value swaps the direction; every other mode value keeps the
				// default of searching the second list.
				if (mode == com.ibm.mq.constants.MQConstants.MQSSL_FIPS_NO)
				{
					mappingFrom = suites[0];
					mappingTo = suites[1];
				}
				// The loop stops at the first match, so a name listed twice maps through its first
				// position. SSL_RSA_WITH_DES_CBC_SHA sits at index 0 and index 12 of the first
				// list, and in FIPS_NO mode it therefore yields DES_SHA_EXPORT.
				for (int i = 0; i < mappingFrom.Length; i++)
				{
					if (java.lang.String.instancehelper_equals(cipherSuite, mappingFrom[i]))
					{
						result = mappingTo[i];
						break;
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "translate(String,int)", result);
			}
			return result;
		}
		
		[LineNumberTable(new byte[] { 159, 132, 133, 103, 249, 74, 103, 175, 203, 137, 109, 103, 239, 91 })]
		static MQQueueManager()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "static", "SCCS id", sccsid);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "static()");
			}
			// Excludes reason 0 from MQException logging. The throwaway instance on the next line
			// makes sure MQException's static initialization has already run before log is set to
			// null.
			com.ibm.mq.MQException.logExclude(java.lang.Integer.valueOf(0));
			new com.ibm.mq.MQException(MQConstants.MQCC_OK, MQConstants.MQRC_NONE, null);
			com.ibm.mq.MQException.log = null;
			System.Threading.Thread.MemoryBarrier();
    		
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQQueueManager", "static()");
			}
			// Assigned last; no instance constructor can start before the static constructor
			// finishes, so jmqiEnv is set for every newPint call.
			jmqiEnv = com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getJmqiEnv();
		}
	}
}
