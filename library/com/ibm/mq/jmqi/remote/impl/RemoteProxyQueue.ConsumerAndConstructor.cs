/*
 * Keeps a client-side buffer of messages for one queue as a doubly linked list with three
 * pointers: oldest, top and newest. The constructor sets up the locks and reads the buffer size
 * limits from configuration. addPhysicalMessage appends at the newest end, then wakes the
 * dispatcher or any waiting getters. checkPurge drops aged messages that lie before the top.
 * driveConsumer repeatedly takes the next message, releases the queue mutex while it runs the
 * registered consumer callback, then takes the mutex again, so it must be entered with the mutex
 * held. After each delivery it decides whether to stop or to ask the server for more messages.
 * addPhysicalMessage asserts that the caller holds proxyQueueLock.
 */
using System;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.remote.util;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
using com.ibm.mq.jmqi.handles;
namespace com.ibm.mq.jmqi.remote.impl
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;

	public partial class RemoteProxyQueue : RemoteIntHashtableEntry 
    {
        /// <summary>
        /// Builds a fresh message sized to msgLength in this queue's environment; tls is used only
        /// in the trace call.
        /// </summary>
        private RemoteProxyMessage allocMessage(RemoteTls tls, int msgLength)
        {
            if(Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "allocMessage(RemoteTls,int)", new object[] { tls, java.lang.Integer.valueOf(msgLength) });
            }
            RemoteProxyMessage message = new RemoteProxyMessage(this.env, msgLength);
            if(Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "allocMessage(RemoteTls,int)", message);
            }
            return message;
        }

        /// <summary>
        /// Removes messages from the oldest end while they were added at or before now minus
        /// purgeTime. It never passes queueTop, so the top message and anything newer stay.
        /// lastCheckPurge is updated even when nothing is removed.
        /// </summary>
        private void checkPurge(RemoteTls tls, long now)
        {
            if(Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkPurge(RemoteTls,long)", new object[] { tls, java.lang.Long.valueOf(now) });
            }
            RemoteProxyMessage msg = this.queueOldest;
            // For example, now 1000 and purgeTime 600 give 400: a message added at 400 is removed,
            // one added at 401 stops the walk.
            long earliestTime = now - purgeTime;
            this.lastCheckPurge = now;
            while(msg != null && msg != this.queueTop && msg.getAddedTime() <= earliestTime)
            {
                // The newer link is read before removeMessage runs, because the walk continues
                // from it after msg has been taken out of the list.
                RemoteProxyMessage temp = msg.getNewer();
                // The backlog counts both data and descriptor bytes, so both are subtracted for
                // each purged message.
                this.backlog -= msg.getMsgLength() + msg.getMsgDescByteSize();
                this.removeMessage(tls, false, false, msg);
                this.msgsPurged += 1L;
                msg = temp;
            }
            if(Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkPurge(RemoteTls,long)");
            }
        }

        /// <summary>
        /// Links msg in as the newest message and, when it fills an empty top, lets the connection
        /// check whether this queue can be dispatched.
        /// </summary>
        private void addPhysicalMessage(RemoteTls tls, RemoteProxyMessage msg)
        {
            if(Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addPhysicalMessage(RemoteTls,RemoteProxyMessage)", new object[] { tls, msg });
            }
            // The list pointers are changed only under proxyQueueLock; when assertions are
            // enabled, a caller without the lock gets an AssertionError.
            if(!AssertionsDisabled && !this.proxyQueueLock.isHeldByCurrentThread())
            {
                 throw new java.lang.AssertionError();
            }
            bool wasEmpty = false;
            // The new message has no newer neighbour, and its older link points at the previous
            // newest, which may be null on an empty list.
            msg.setNewer(null);
            msg.setOlder(this.queueNewest);
            if(this.queueNewest != null)
            {
                this.queueNewest.setNewer(msg);
            }
            this.queueNewest = msg;
            // A null queueTop means there was no message waiting at the top, so this one becomes
            // the top. The memory barrier keeps that store from being reordered after the steps
            // that follow.
            if(this.queueTop == null)
            {
                this.queueTop = msg;
                System.Threading.Thread.MemoryBarrier();
                wasEmpty = true;
            }
            // queueOldest is null only when the list held nothing, so the new message is then
            // oldest, top and newest at once.
            if(this.queueOldest == null)
            {
                this.queueOldest = msg;
            }
            if(Trace.isOn)
            {
                Trace.data(this, "addPhysicalMessage(RemoteTls,RemoteProxyMessage)", new java.lang.StringBuilder().append("wasEmpty = ").append(wasEmpty).append(" mqcbCBD = ").append(mqcbCBD).toString(), null);
            }
            // Only the change from empty to non-empty triggers a dispatch check, and only with a
            // registered callback function and status bit 262144 clear.
            if(wasEmpty && this.mqcbCBD != null && this.mqcbCBD.getCallbackFunction() != null && (this.status & 262144) == 0)
            {
                this.hconn.checkDispatchable(this);
            }
            // When status bit 2 is set and bit 4 is not, bit 4 is set under statusSync and all
            // threads waiting on getterEventMonitor are notified. Testing bit 4 first avoids
            // repeating the notify for each added message.
            if((this.status & 2) != 0 && (this.status & 4) == 0)
            {
                lock(this.getterEventMonitor)
                {
                    lock(this.statusSync)
                    {
                        this.status |= 4;
                    }
                    java.lang.Object.instancehelper_notifyAll(this.getterEventMonitor);
                }
            }
            if(Trace.isOn)
            {
                Trace.data(this, "addPhysicalMessage(RemoteTls,RemoteProxyMessage)", "Message added to queue.", null);
            }
            if(Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "addPhysicalMessage(RemoteTls,RemoteProxyMessage)");
            }
        }

        internal virtual RemoteHobj getHobj()
        {
            if(Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "getHobj()", "getter", hobj);
            }
            return this.hobj;
        }

        /// <summary>
        /// Delivers buffered messages to the consumer callback until none remain, a stop condition
        /// returns early, or readResult.x reaches 5. readResult is not reset here, so a caller
        /// passing 3 gets at most two deliveries.
        /// </summary>
        private void driveConsumer(Pint readResult)
        {
            if(Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveConsumer(Pint)", new object[] { readResult });
            }
            // The driveOutstanding flag is sampled once, from status bit 32, and reused for every
            // message in this call.
            int driveOutstanding = (this.getStatus() & 32) != 0 ? 1 : 0;
            RemoteTls tls = this.hconn.getParentConnection().getRemoteFap().getTls();
            do
            {
                // Only messages that fit the callback's maximum message length are taken; a null
                // result ends the loop without requesting more.
                RemoteProxyMessage msg = this.findNextMessage(tls, this.getMqcbCBD().getMaxMsgLength(), false);
                if(msg == null)
                {
                    break;
                }
                this.removeMessage(tls, true, driveOutstanding != 0, msg);
                // The mutex is released before the callback and re-requested in the finally block,
                // so it is held again on return whether or not the callback throws.
                this.releaseMutex(tls);
                try
                {
                    // Messages with type bit 1 go to the consumer with their data. Any other type
                    // only raises a call of type 5 carrying the message's completion and reason
                    // codes.
                    if((msg.getType() & 1) != 0)
                    {
                        this.callbackCBC.setVersion(1);
                        this.callbackCBC.setHobj(this.getHobj());
                        this.callbackCBC.setCallbackArea(this.mqcbCBD.getCallbackArea());
                        this.callbackCBC.setConnectionArea(this.hconn.getConnectionArea());
                        // The call type is 7 when driving outstanding work or when the reason is
                        // MQRC_TRUNCATED_MSG_FAILED. Otherwise it is 6.
                        if(driveOutstanding != 0)
                        {
                            this.callbackCBC.setCallType(7);
                        }
                        else
                        {
                            this.callbackCBC.setCallType(6);
                            if(msg.getReason() != com.ibm.mq.constants.CMQC.MQRC_NONE)
                            {
                                if(msg.getReason() == com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_FAILED)
                                {
                                    this.callbackCBC.setCallType(7);
                                }
                            }
                        }
                        this.callbackCBC.setCompCode(msg.getCompCode());
                        this.callbackCBC.setReason(msg.getReason());
                        this.callbackCBC.setDataLength(msg.getActualMsgLength());
                        this.callbackCBC.setBufferLength(msg.getMsgLength());
                        this.callbackCBC.setFlags(0);
                        // Flag 1 is added only when status bit 128 is set and the queue became
                        // empty after this removal.
                        if((this.getStatus() & 128) != 0 && this.isEmpty())
                        {
                            this.callbackCBC.setFlags(this.callbackCBC.getFlags() | 1);
                        }
                        // With status bit 268435456 set and no transaction open, the GMO options
                        // are masked to 2, 4096 and 4. Exactly 2 opens a transaction. Exactly 4096
                        // opens one only if mqcbMD persistence is 1. Combinations such as 2 plus 4
                        // match neither branch.
                        if((this.getStatus() & 268435456) != 0 && !this.hconn.inTransaction())
                        {
                            int option = this.getMqcbGmo().getOptions() & (2 | 4096 | 4);
                            if(option == 2)
                            {
                                this.hconn.setInTransaction();
                            }
                            else if(option == 4096)
                            {
                                if(this.mqcbMD.getPersistence() == 1)
                                {
                                    this.hconn.setInTransaction();
                                }
                            }
                        }
                        this.getMqcbGmo().setMsgToken(msg.getMsgToken());
                        this.getMqcbGmo().setVersion(4);
                        this.getMqcbGmo().setReturnedLength(msg.getMsgLength());
                        MQConsumer callback = this.getMqcbCBD().getCallbackFunction();
                        // The callback receives its own heap buffer holding a copy of the message
                        // bytes. flip sets position 0 and limit to the data length, so the
                        // consumer reads the whole message.
                        java.nio.ByteBuffer msgData = java.nio.ByteBuffer.allocate(msg.getMsgData().Length);
                        msgData = msgData.put(msg.getMsgData());
                        msgData.flip();
                        try
                        {
                            callback.consumer(this.hconn, msg.getMsgDesc(), this.getMqcbGmo(), msgData, this.callbackCBC);
                        }
                        catch(Exception t)
                        {
                            if(Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveConsumer(Pint)", t);
                            }
                            // Error and RuntimeException are traced and rethrown. Any other
                            // exception from the callback is traced only, and delivery continues.
                            if(t is java.lang.Error)
                            {
                                if(Trace.isOn)
                                {
                                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveConsumer(Pint)", t, 1);
                                }
                                throw;
                            }
                            if(t is java.lang.RuntimeException)
                            {
                                if(Trace.isOn)
                                {
                                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveConsumer(Pint)", t, 2);
                                }
                                throw;
                            }
                        }
                    }
                    else
                    {
                        this.callConsumer(5, msg.getCompCode(), msg.getReason());
                    }
                }
                finally
                {
                    if(Trace.isOn)
                    {
                        Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveConsumer(Pint)");
                    }
                    this.requestMutex(tls);
                }
                // One delivery is counted whether the message carried data or only a status call.
                readResult.x += 1;
                // When the connection reports changed consumers, outstanding work is driven. This
                // call then returns if status bit 524288 was set beforehand, which is read before
                // the drive runs.
                if(this.hconn.consumersChanged())
                {
                    int driveOutstanding2 = (this.getStatus() & 524288) != 0 ? 1 : 0;
                    this.hconn.driveOutstanding();
                    if(driveOutstanding2 != 0)
                    {
                        if(Trace.isOn)
                        {
                            Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveConsumer(Pint)", 1);
                        }
                        return;
                    }
                }
                // If the callback is no longer registered, transaction permission is checked and
                // the loop stops, leaving any remaining messages buffered.
                if(!this.isCbAlreadyRegistered())
                {
                    this.hconn.checkTxnAllowed(tls);
                    if(Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveConsumer(Pint)", 2);
                    }
                    return;
                }
                // A connection that is stopped, suspended or suspending ends delivery; buffered
                // messages stay for a later drive.
                if(!this.hconn.isStarted() || this.hconn.isSuspended() || this.hconn.isSuspending())
                {
                    if(Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveConsumer(Pint)", 3);
                    }
                    return;
                }
                // Selection criteria changed since they were last applied for the callback, so
                // they are applied again before requesting more messages.
                if(this.asyncSelectionIndex != this.selectionIndex)
                {
                    this.setAsyncSelection(tls);
                }
                if((this.getStatus() & 262144) != 0)
                {
                    this.hconn.checkTxnAllowed(tls);
                    if(Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveConsumer(Pint)", 4);
                    }
                    return;
                }
                if((this.getStatus() & 128) != 0)
                {
                    this.hconn.checkTxnAllowed(tls);
                }
                else
                {
                    int result;
                    // With status bit 1024, a request is made when any bit of mask 73728 is set.
                    // Otherwise, on an empty queue, bit 32768 decides. Failing that, the mutex is
                    // dropped for a yield so other threads can add messages. If the queue is still
                    // empty and bit 8 is clear, the connection's checkClientEmpty decides.
                    if((this.getStatus() & 1024) != 0)
                    {
                        result = ((this.getStatus() & 73728) != 0 ? 1 : 0);
                        if(this.isEmpty())
                        {
                            if(result == 0)
                            {
                                result = ((this.getStatus() & 32768) != 0 ? 1 : 0);
                            }
                            if(result == 0)
                            {
                                this.releaseMutex(tls);
                                java.lang.Thread.@yield();
                                this.requestMutex(tls);
                                if(this.isEmpty() && (this.getStatus() & 8) == 0)
                                {
                                    result = (this.hconn.checkClientEmpty() ? 1 : 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without bit 1024, a request is made unless status bit 8 is set.
                        result = ((this.getStatus() & 8) != 0 ? 0 : 1);
                    }
                    if(result != 0)
                    {
                        this.requestMessages(tls, false, 0, false, true);
                    }
                }
            }
            while(readResult.x < 5);
            if(Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "driveConsumer(Pint)", 5);
            }
        }

        /// <summary>
        /// Applies the callback's descriptor, GMO and maximum length as selection criteria. It then
        /// records selectionIndex, so driveConsumer skips this step until the index changes again.
        /// </summary>
        private void setAsyncSelection(RemoteTls tls)
        {
            if(Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "setAsyncSelection(RemoteTls)", "setter", tls);
            }
            this.checkSelectionCriteria(tls, this.mqcbMD, this.mqcbGmo, this.mqcbCBD.getMaxMsgLength());
            this.asyncSelectionIndex = this.selectionIndex;
        }

        /// <summary>
        /// Sends the server a type 5 notification for this object handle, carrying a consumer type
        /// and the restart flag. Nothing is sent while status bit 0x20000000 is set.
        /// </summary>
        private void sendConsumerState(RemoteTls tls, bool restart)
        {
            int restart2 = restart ? 1 : 0;
            if(Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "sendConsumerState(RemoteTls,boolean)", new object[] { tls, java.lang.Boolean.valueOf(restart2 != 0) });
            }
            if((this.status & 0x20000000) != 0)
            {
                if(Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "sendConsumerState(RemoteTls,boolean)", 1);
                }
                return;
            }
            int consType;
            // Type 0 is sent when no callback is registered or status bit 2097152 is set.
            // Otherwise type 17 is sent when bit 262144 is set, and type 16 in all other cases.
            if(!this.cbAlreadyRegistered || (this.status & 2097152) != 0)
            {
                consType = 0;
            }
            else if((this.status & 262144) != 0)
            {
                consType = 17;
            }
            else
            {
                consType = 16;
            }
            this.hconn.sendNotification(tls, this.getHobj().getIntegerHandle(), 5, consType, (restart2 != 0));
            if(Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "sendConsumerState(RemoteTls,boolean)", 2);
            }
        }

        /// <summary>
        /// Accepts descriptor versions 1 and 2 only. Any other version raises a JmqiException with
        /// MQCC_FAILED and reason 2257.
        /// </summary>
        private void validateMQMD(MQMD md)
        {
            if(Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "validateMQMD(MQMD)", new object[] { md });
            }
            if(md.getVersion() < 1 || md.getVersion() > 2)
            {
                JmqiException e = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2257, null);
                if(Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "validateMQMD(MQMD)", e);
                }
                throw e;
            }
            if(Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "validateMQMD(MQMD)");
            }
        }

        /// <summary>
        /// Accepts GMO versions 1 through 4 only. Any other version raises a JmqiException with
        /// MQCC_FAILED and reason 2256.
        /// </summary>
        private void validateMQGMO(MQGMO gmo)
        {
            if(Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "validateMQGMO(MQGMO)", new object[] { gmo });
            }
            if(gmo.getVersion() < 1 || gmo.getVersion() > 4)
            {
                JmqiException e = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2256, null);
                if(Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "validateMQGMO(MQGMO)", e);
                }
                throw e;
            }
            if(Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "validateMQGMO(MQGMO)");
            }
        }

        /// <summary>
        /// Creates an empty proxy queue for hconn with status 2048 and no buffered messages. Its
        /// buffer limits come from the environment's configuration.
        /// </summary>
        public RemoteProxyQueue(JmqiEnvironment env, RemoteHconn hconn) : base(env)
        {
            this.statusSync = new StatusSync(this);
            this.proxyQueueLock = new java.util.concurrent.locks.ReentrantLock();
            this.getterEventMonitor = new GetterEventMonitor(this);
            // The current message, correlation and group ID buffers are 24 bytes each and the
            // message token is 16 bytes, all zero-filled at creation.
            this.currentMsgId = new byte[24];
            this.currentCorrelId = new byte[24];
            this.currentGroupId = new byte[24];
            this.currentMsgToken = new byte[16];
            this.cbAlreadyRegistered = false;
            this.connectionFailure = null;
            this.appBufferLength = 0;
            this.appBufferUsed = 0;
            this.appBuffer = null;
            this.appDataLength = null;
            this.appMD = null;
            this.appCompCode = null;
            this.appReason = null;
            this.appGmo = null;
            this.messagePropertiesAsMPH = false;
            if(Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "<init>(JmqiEnvironment,RemoteHconn)", new object[] { env, hconn });
            }
            this.hconn = hconn;
            // sysenv is assigned only for a JmqiSystemEnvironment; otherwise it keeps the field's
            // default.
            if(env is JmqiSystemEnvironment)
            {
                this.sysenv = (JmqiSystemEnvironment)env;
            }
            this.mqmdVersion = 1;
            this.status = 2048;
            Configuration appConfig = env.getConfiguration();
            // The configured maximum size is multiplied by 1024 to get the highwater mark. With
            // 100, highwaterMark is 102400.
            this.highwaterMark = appConfig.getIntValue(Configuration.MESSAGEBUFFER_MAXIMUMSIZE);
            this.highwaterMark *= 1024;
            this.lowwaterMark = appConfig.getIntValue(Configuration.MESSAGEBUFFER_UPDATEPERCENTAGE);
            // The update percentage is scaled against the highwater mark, multiplying before the
            // integer division. With 80 and 102400 this gives 8192000 / 100 = 81920.
            this.lowwaterMark = this.lowwaterMark * this.highwaterMark / 100;
            this.backlog = 0;
            this.purgeTime = appConfig.getIntValue(Configuration.MESSAGEBUFFER_PURGETIME);
            // The purge clock starts at construction, so the first purge interval is measured from
            // this point.
            this.lastCheckPurge = this.getTimeInSeconds();
            this.msgsPurged = 0;
            this.queueStatus = 0;
            if(Trace.isOn)
            {
                Trace.data(env, "<init>(JmqiEnvironment,RemoteHconn)", "Highwater mark", java.lang.Integer.valueOf(this.highwaterMark));
                Trace.data(env, "<init>(JmqiEnvironment,RemoteHconn)", java.lang.Integer.valueOf(this.lowwaterMark));
                Trace.data(env, "<init>(JmqiEnvironment,RemoteHconn)", java.lang.Integer.valueOf(this.purgeTime));
            }
            if(Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "<init>(JmqiEnvironment,RemoteHconn)");
            }
        }

    }
}
