/*
 * Queues failure events as messages on this proxy queue and decides when queued messages should be
 * delivered to a registered consumer callback. raiseEvent and checkTxnMessage both take the queue
 * mutex through the caller's RemoteTls before touching the queue, and release it in a finally
 * block. raiseEvent keeps a bit set of reasons already raised, so a reason is enqueued at most
 * once. The static constructor runs the base entry type's static setup before this type's own
 * static state is set.
 */
using System;

namespace com.ibm.mq.jmqi.remote.impl
{
	public partial class RemoteProxyQueue : global::com.ibm.mq.jmqi.remote.util.RemoteIntHashtableEntry
	{
		/// <summary>
		/// Turns a reason code into a failed-completion message on this queue. It does nothing
		/// unless a callback is registered.
		/// </summary>
		internal virtual void raiseEvent(int reason)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "raiseEvent(int)", new object[]
				{
					global::java.lang.Integer.valueOf(reason)
				});
			}
			if (!this.isCbAlreadyRegistered())
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "raiseEvent(int)", 1);
				}
				return;
			}
			// The test passes if any bit is shared, not only an exact match. With eventsRaised 1,
			// a reason of 3 returns here; the same reason raised twice also returns here on the
			// second call.
			if ((this.eventsRaised & reason) != 0)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "raiseEvent(int)", 2);
				}
				return;
			}
			RemoteTls tls = this.hconn.getRemoteFap().getTls();
			this.requestMutex(tls);
			try
			{
				// The bit is set before the message is allocated. If allocation or enqueue then
				// throws, the reason stays marked and is not raised again.
				this.eventsRaised |= reason;
				// Builds a 24-byte message with type 0, MQCC_FAILED and the reason, then adds it
				// as a physical message while the mutex is still held.
				RemoteProxyMessage remoteProxyMessage = this.allocMessage(tls, 24);
				remoteProxyMessage.setType(0);
				remoteProxyMessage.setCompCode(com.ibm.mq.constants.CMQC.MQCC_FAILED);
				remoteProxyMessage.setReason(reason);
				this.addPhysicalMessage(tls, remoteProxyMessage);
			}
			catch (global::com.ibm.mq.jmqi.JmqiException e)
			{
				// A JmqiException is only traced and then swallowed, so callers never see the
				// failure. The finally block still releases the mutex.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "raiseEvent(int)", e);
				}
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "raiseEvent(int)");
				}
				this.releaseMutex(tls);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "raiseEvent(int)", 3);
			}
		}

		/// <summary>
		/// Drives the consumer only when a callback function is set and the status bits allow it:
		/// 262144 clear and 268435456 set. The queue must also be non-empty.
		/// </summary>
		internal virtual void checkTxnMessage(RemoteTls tls)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkTxnMessage(RemoteTls)", new object[]
				{
					tls
				});
			}
			if (this.mqcbCBD != null && this.mqcbCBD.getCallbackFunction() != null && (this.status & 262144) == 0 && (this.status & 268435456) != 0 && !this.isEmpty())
			{
				int options = this.getMqcbGmo().getOptions();
				bool drive;
				// drive ends up false only when bits 2 and 4 are clear, bit 4096 is set, and the
				// head message's persistence is not 1. For example, options 4096 with persistence
				// 0 gives false, while options 4098 gives true.
				if ((options & 2) != 0)
				{
					drive = true;
				}
				else if ((options & 4) != 0)
				{
					drive = true;
				}
				else if ((options & 4096) != 0)
				{
					drive = this.queueTop.getMsgDesc().getPersistence() == 1;
				}
				else
				{
					drive = true;
				}
				if (drive)
				{
					// The mutex is taken only around driveConsumer, after the checks above have
					// run without it.
					this.requestMutex(tls);
					try
					{
						this.driveConsumer(this.env.newPint(0));
					}
					finally
					{
						this.releaseMutex(tls);
					}
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkTxnMessage(RemoteTls)");
			}
		}

		/// <summary>
		/// Set once by the static constructor from the class's desired assertion status.
		/// </summary>
		internal static bool AssertionsDisabled;

		/// <summary>Called to make this class's static initializer run first.</summary>
		public static void EnsureLoaded()
		{
		}

		static RemoteProxyQueue()
		{
			// Forces the base entry class to initialise first, before this class's statics are
			// assigned.
			global::com.ibm.mq.jmqi.remote.util.RemoteIntHashtableEntry.EnsureEntryLoaded();
			RemoteProxyQueue.AssertionsDisabled = !global::ikvm.@internal.ClassLiteral<RemoteProxyQueue>.Value.desiredAssertionStatus();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "static", "SCCS id", RemoteProxyQueue.sccsid);
			}
		}

		/// <summary>
		/// Holds only a back-reference to its owning queue; the constructor stores it and traces.
		/// </summary>
		internal sealed class GetterEventMonitor : global::java.lang.Object
		{
			internal RemoteProxyQueue Queue;

			internal GetterEventMonitor(RemoteProxyQueue queue)
			{
				this.Queue = queue;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.GetterEventMonitor", "<init>()");
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.GetterEventMonitor", "<init>()");
				}
			}
		}

		/// <summary>
		/// Like GetterEventMonitor, stores the owning queue and traces its construction.
		/// </summary>
		internal sealed class StatusSync : global::java.lang.Object
		{
			internal RemoteProxyQueue Queue;

			internal StatusSync(RemoteProxyQueue queue)
			{
				this.Queue = queue;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.StatusSync", "<init>()");
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.StatusSync", "<init>()");
				}
			}
		}
	}
}
