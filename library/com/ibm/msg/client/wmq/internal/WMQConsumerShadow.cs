using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.common.@internal.messages;
using JMSException = javax.jms.JMSException;

namespace com.ibm.msg.client.wmq.@internal
{
	/// <summary>
	/// The part of a consumer that talks to the queue manager, on its owner's (session or
	/// connection) handle: initialize opens the queue, or subscribes to the topic (durably when a
	/// subscription name is given); getMsg gets one message (its buffer grown to fit) and turns it
	/// into a provider message; close releases the handles. The synchronous and asynchronous
	/// shadows add how messages are waited for; a consumer switches between them, handing over
	/// the open handles through initialize(previous).
	/// </summary>
	public abstract class WMQConsumerShadow : java.lang.Object
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQConsumerShadow.java";
		private const string CLASSNAME = "com.ibm.msg.client.wmq.internal.WMQConsumerShadow";

		// MQOO_*, MQGMO_*, MQSO_* values the options are built from.
		private const int MQOO_INPUT_AS_Q_DEF = 1;
		private const int MQOO_SAVE_ALL_CONTEXT = 128;
		private const int MQOO_FAIL_IF_QUIESCING = 8192;
		private const int MQGMO_WAIT = 1;
		private const int MQGMO_SYNCPOINT = 2;
		private const int MQGMO_NO_SYNCPOINT = 4;
		private const int MQGMO_FAIL_IF_QUIESCING = 8192;
		private const int MQGMO_CONVERT = 16384;
		private const int MQSO_CREATE = 2; // Value assigned here
		private const int MQSO_RESUME = 4; // Value assigned here
		private const int MQSO_DURABLE = 8; // Value assigned here
		private const int MQSO_MANAGED = 32; // Value assigned here
		private const int MQSO_FAIL_IF_QUIESCING = 8192; // Value assigned here
		/// <summary>The largest message a get makes room for (100 MiB).</summary>
		private const int MAX_MSG_LENGTH = 104857600;

		protected internal JmsPropertyContext jmsProps;
		protected internal WMQConsumerOwner helper;
		protected internal WMQDestination destination;
		protected internal string selector;
		protected internal bool nolocal;
		protected internal string subscriptionName;
		protected internal JmqiEnvironment env;
		protected internal JmqiMQ mq;
		protected internal Hconn hconn;
		protected internal Phobj phobj;
		protected internal Hobj hobj;
		protected internal Phobj phsub;
		protected internal MQMD mqmd;
		protected internal MQGMO mqgmo;
		protected internal WMQReceiveMarshal receiveMarshal;
		protected internal bool transacted;
		protected internal int ackMode;
		protected internal WMQPoison poison;
		protected internal WMQHobjCache hObjCache;
		protected internal bool hObjCached;
		protected internal LpiSD spisd;
		protected internal int gmoConvertOption;
		protected internal bool isBrowser;

		private volatile bool running;
		private bool closed;
		private string subscriptionQueue;

		static WMQConsumerShadow()
		{
			if (Trace.isOn)
			{
				Trace.data(CLASSNAME, "static", "SCCS id", sccsid);
			}
		}

		/// <summary>Runs the class set-up before a subclass's own.</summary>
		[SpecialName]
		public static void acj()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		internal WMQConsumerShadow(JmsPropertyContext jmsProps, WMQConsumerOwner owner, WMQDestination destination, string selector, bool nolocal, string subscriptionName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "<init>(JmsPropertyContext,WMQConsumerOwner,WMQDestination,String,boolean,String)", new object[] { jmsProps, owner, destination, selector, java.lang.Boolean.valueOf(nolocal), subscriptionName });
			}
			this.jmsProps = jmsProps;
			this.helper = owner;
			this.destination = destination;
			this.selector = selector;
			this.nolocal = nolocal;
			this.subscriptionName = subscriptionName;
			env = owner.getJmqiEnvironment();
			mq = owner.getJmqiMQ();
			hconn = owner.getHconn();
			transacted = owner.getTransacted();
			ackMode = owner.getAckMode();
			hObjCache = owner.getHobjCache();
			gmoConvertOption = (destination.getIntProperty("receiveConversion") == 2) ? MQGMO_CONVERT : 0;
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "<init>(JmsPropertyContext,WMQConsumerOwner,WMQDestination,String,boolean,String)");
			}
		}

		// ------------------------------------------------------------------------
		// Opening and closing
		// ------------------------------------------------------------------------

		/// <summary>Opens the queue (input, context saved) or subscribes to the topic.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void initialize()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "initialize()");
			}
			Pint compCode = env.newPint();
			Pint reason = env.newPint();
			phobj = env.newPhobj();
			if (destination.isTopic())
			{
				phsub = env.newPhobj();
				MQSD sd = env.newMQSD();
				sd.setOptions(computeSubscriptionOptions());
				sd.getObjectString().setVsString(destination.getName());
				if (subscriptionName != null)
				{
					sd.getSubName().setVsString(subscriptionName);
				}
				if (selector != null)
				{
					sd.getSelectionString().setVsString(selector);
				}
				mq.MQSUB(hconn, sd, phobj, phsub, compCode, reason);
				WMQMessageConsumer.checkJmqiCallSuccess("JMSWMQ0026", destination.getName(), "XMSC_DESTINATION_NAME", compCode, reason, env, "XN004001", helper.getConnection(), hconn);
			}
			else
			{
				MQOD od = env.newMQOD();
				od.setObjectName(destination.getName());
				od.setObjectQMgrName(destination.getStringProperty("XMSC_WMQ_QUEUE_MANAGER"));
				if (selector != null)
				{
					od.setVersion(4);
					od.getSelectionString().setVsString(selector);
				}
				int openOptions = computeQueueOpenOptions();
				SpiOpenOptions spiOpenOptions = computeSpiOpenOptions(openOptions);
				((JmqiSP)mq).spiOpen(hconn, od, spiOpenOptions, phobj, compCode, reason);
				string messageId = (reason.x == 2045) ? "JMSWMQ1017" : "JMSWMQ2008";
				WMQMessageConsumer.checkJmqiCallSuccess(messageId, destination.getName(), "XMSC_DESTINATION_NAME", compCode, reason, env, "XN004002", helper.getConnection(), hconn);
			}
			hobj = phobj.getHobj();
			mqmd = env.newMQMD();
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "initialize()");
			}
		}

		/// <summary>Takes over the handles that the shadow used before opened, and its running state.</summary>
		internal virtual void initialize(WMQConsumerShadow previous)
		{
			phobj = previous.phobj;
			hobj = previous.hobj;
			phsub = previous.phsub;
			spisd = previous.spisd;
			subscriptionQueue = previous.subscriptionQueue;
			poison = previous.poison;
			mqmd = env.newMQMD();
			running = previous.running;
		}

		internal virtual void close()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "close()");
			}
			lock (this)
			{
				if (closed)
				{
					return;
				}
				closed = true;
			}
			running = false;
			closeInternal(true);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "close()");
			}
		}

		/// <summary>Closes while the caller holds the consumer's delivery lock, so no message is being delivered meanwhile.</summary>
		internal virtual void close(java.util.concurrent.locks.ReentrantLock deliveryLock)
		{
			lock (this)
			{
				if (closed)
				{
					return;
				}
				closed = true;
			}
			running = false;
			closeInternal(deliveryLock, true);
		}

		/// <summary>A shadow that waits for the queue manager while closing releases the caller's lock meanwhile; this one does not wait.</summary>
		internal virtual void closeInternal(java.util.concurrent.locks.ReentrantLock deliveryLock, bool closeHandles)
		{
			closeInternal(closeHandles);
		}

		internal abstract void closeInternal(bool closeHandles);

		// ------------------------------------------------------------------------
		// Options
		// ------------------------------------------------------------------------

		/// <summary>Shared input, all context saved for forwarding, and fail-if-quiescing when the destination asks for it.</summary>
		internal virtual int computeQueueOpenOptions()
		{
			int options = MQOO_INPUT_AS_Q_DEF | MQOO_SAVE_ALL_CONTEXT;
			if (destination.getIntProperty("failIfQuiesce") == 1)
			{
				options |= MQOO_FAIL_IF_QUIESCING;
			}
			return options;
		}

		internal virtual SpiOpenOptions computeSpiOpenOptions(int openOptions)
		{
			SpiOpenOptions spiOpenOptions = ((JmqiSystemEnvironment)env).newSpiOpenOptions();
			spiOpenOptions.setOptions(openOptions);
			return spiOpenOptions;
		}

		/// <summary>A managed subscription, created (or resumed, when durable and named) on the topic.</summary>
		internal virtual int computeSubscriptionOptions()
		{
			int options = MQSO_CREATE | MQSO_MANAGED;
			if (subscriptionName != null)
			{
				options |= MQSO_RESUME | MQSO_DURABLE;
			}
			if (destination.getIntProperty("failIfQuiesce") == 1)
			{
				options |= MQSO_FAIL_IF_QUIESCING;
			}
			return options;
		}

		/// <summary>A get that waits the interval given (-1 for ever, 0 not at all), under syncpoint for a transacted or client-acknowledge owner.</summary>
		internal virtual MQGMO computeGMO(int waitInterval)
		{
			MQGMO gmo = env.newMQGMO();
			if (gmo.getVersion() < 3)
			{
				gmo.setVersion(3);
			}
			int options = gmoConvertOption;
			if (waitInterval != 0)
			{
				options |= MQGMO_WAIT;
				gmo.setWaitInterval(waitInterval);
			}
			options |= (transacted || ackMode == 2) ? MQGMO_SYNCPOINT : MQGMO_NO_SYNCPOINT;
			if (destination.getIntProperty("failIfQuiesce") == 1)
			{
				options |= MQGMO_FAIL_IF_QUIESCING;
			}
			gmo.setOptions(options);
			mqgmo = gmo;
			return gmo;
		}

		// ------------------------------------------------------------------------
		// Getting messages
		// ------------------------------------------------------------------------

		internal virtual ProviderMessage getMsg(MQGMO gmo, int expectedLength, bool checkPoison)
		{
			return getMsg(gmo, expectedLength, checkPoison, env.newPint(), env.newPint());
		}

		/// <summary>
		/// Gets one message (expectedLength, when known, sizes the first buffer) and builds the
		/// provider message from it. A failed get is thrown as JMSWMQ2002 with the completion and
		/// reason codes left in compCode and reason (2033: nothing to get). With checkPoison, a
		/// message backed out more often than the destination's threshold goes to the backout or
		/// dead-letter queue and null is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual ProviderMessage getMsg(MQGMO gmo, int expectedLength, bool checkPoison, Pint compCode, Pint reason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASSNAME, "getMsg(MQGMO,int,boolean,Pint,Pint)", new object[] { gmo, java.lang.Integer.valueOf(expectedLength), java.lang.Boolean.valueOf(checkPoison) });
			}
			mqmd = env.newMQMD();
			PbyteBuffer pBuffer = env.newPbyteBuffer();
			Pint msgLength = env.newPint();
			Pint dataLength = env.newPint();
			java.nio.ByteBuffer buffer = ((JmqiSP)mq).jmqiGet(hconn, hobj, mqmd, gmo, (expectedLength > 0) ? expectedLength : 4096, MAX_MSG_LENGTH, pBuffer, msgLength, dataLength, compCode, reason);
			if (compCode.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("XMSC_DESTINATION_NAME", destination.getName());
				JMSException ex = Reason.createException("JMSWMQ2002", inserts, reason.x, compCode.x, env);
				if (Reason.isConnectionBroken(reason.x))
				{
					((WMQConnection)helper.getConnection()).driveExceptionListener(ex, true);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, CLASSNAME, "getMsg(MQGMO,int,boolean,Pint,Pint)", ex);
				}
				throw ex;
			}
			if (checkPoison && mqmd.getBackoutCount() > 0)
			{
				initialisePoison();
				if (poison.shouldMessageBeRequeued(mqmd.getBackoutCount()))
				{
					poison.handlePoisonMessage(mqmd, new java.nio.ByteBuffer[] { buffer });
					if (Trace.isOn)
					{
						Trace.exit(this, CLASSNAME, "getMsg(MQGMO,int,boolean,Pint,Pint)", null, 1);
					}
					return null;
				}
			}
			initializeReceiveMarshal();
			receiveMarshal.importMQMDMesageBuffer(helper, destination, mqmd, buffer, 0, dataLength.x);
			ProviderMessage message = receiveMarshal.exportProviderMessage(false);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASSNAME, "getMsg(MQGMO,int,boolean,Pint,Pint)", message, 2);
			}
			return message;
		}

		/// <summary>A fresh descriptor for the next get, so no field of the last message is used to match it.</summary>
		protected internal virtual void resetMQMD()
		{
			mqmd = env.newMQMD();
		}

		/// <summary>True when the queue manager of the owner's handle runs on z/OS (MQPL_ZOS).</summary>
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		protected internal virtual bool qmIsZOS()
		{
			return hconn.getPlatform() == 1;
		}

		internal virtual ProviderMessage receive(long timeout)
		{
			return receiveInternal(timeout);
		}

		internal abstract ProviderMessage receiveInternal(long timeout);

		internal abstract void setMessageListener(ProviderMessageListener listener);

		protected internal virtual void initialisePoison()
		{
			if (poison == null)
			{
				poison = new WMQPoison(helper, destination, hobj, getSubscriptionQueue());
			}
		}

		protected internal virtual void initializeReceiveMarshal()
		{
			if (receiveMarshal == null)
			{
				receiveMarshal = new WMQReceiveMarshal();
			}
		}

		/// <summary>The queue that a subscription's messages arrive on, when the queue manager named it.</summary>
		internal virtual string getSubscriptionQueue()
		{
			return subscriptionQueue;
		}

		internal virtual void setRunning(bool running)
		{
			this.running = running;
		}

		internal virtual bool isRunning()
		{
			return running;
		}
	}
}
