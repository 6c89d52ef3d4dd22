/*
 * Serves a synchronous get from a client-side proxy queue that holds messages already delivered
 * from the server. proxyMQGET checks the caller's options and buffer and takes the proxy mutex. It
 * then loops: it searches the buffered messages with findNextMessage and copies a match out with
 * copyOutMessage. When nothing matches, it may ask the server for more with requestMessages and
 * then block on getterEventMonitor until status bit 4 is set or the wait expires. In this method
 * the shared status word is changed only under statusSync, and the mutex is released before
 * waiting and retaken afterwards. Most outcomes are reported through pCompCode and pReason; a
 * connection failure recorded during a wait is thrown instead.
 */
namespace com.ibm.mq.jmqi.remote.impl
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
    using System.Runtime.CompilerServices;

    using global::com.ibm.mq.headers;
    using global::com.ibm.mq.jmqi;
    using global::com.ibm.mq.jmqi.handles;
    using global::com.ibm.mq.jmqi.remote.util;
    using global::com.ibm.mq.jmqi.system;
    using global::com.ibm.msg.client.commonservices.trace;
    using global::IKVM.Attributes;
    using global::java.lang;
    using global::java.util;

    public partial class RemoteProxyQueue : RemoteIntHashtableEntry
    {
        /// <summary>
        /// Gets one message for the caller into msgDesc, buffer and pDataLength, waiting if the get
        /// options ask for it. pCompCode and pReason start as OK and none and are overwritten on
        /// each failure path; checkGetMsgOptions and other callees may also throw JmqiException.
        /// </summary>
        [LineNumberTable(new byte[] { 
            167, 227, 103, 255, 39, 69, 98, 98, 98, 98, 
            98, 100, 136, 104, 168, 100, 103, 110, 104, 140, 
            103, 249, 161, 212, 103, 176, 114, 99, 135, 234, 
            56, 103, 176, 114, 99, 135, 225, 158, 43, 207, 
            231, 161, 201, 103, 176, 114, 99, 135, 227, 158, 
            56, 110, 100, 100, 226, 70, 103, 103, 104, 104, 
            104, 104, 104, 231, 70, 106, 101, 104, 108, 103, 
            249, 161, 165, 103, 176, 114, 99, 135, 234, 56, 
            103, 176, 114, 99, 135, 225, 158, 89, 106, 228, 
            161, 158, 103, 176, 114, 99, 135, 227, 158, 92, 
            231, 161, 156, 103, 176, 114, 99, 135, 227, 158, 
            95, 101, 104, 108, 103, 247, 161, 149, 103, 176, 
            114, 99, 135, 229, 56, 103, 176, 114, 99, 135, 
            225, 158, 105, 112, 104, 108, 115, 103, 247, 161, 
            138, 103, 176, 114, 99, 135, 229, 56, 103, 176, 
            114, 99, 135, 225, 158, 117, 135, 226, 69, 110, 
            114, 251, 161, 122, 103, 176, 114, 99, 135, 252, 
            56, 103, 176, 114, 99, 135, 225, 158, 129, 170, 
            106, 104, 140, 103, 247, 161, 111, 103, 176, 114, 
            99, 135, 229, 56, 103, 176, 114, 99, 135, 225, 
            158, 144, 110, 110, 104, 108, 103, 249, 161, 99, 
            103, 176, 114, 99, 135, 234, 56, 103, 176, 114, 
            99, 135, 225, 158, 155, 109, 104, 108, 103, 247, 
            161, 89, 103, 176, 114, 99, 135, 229, 56, 103, 
            176, 114, 99, 135, 225, 158, 167, 123, 159, 9, 
            107, 130, 105, 107, 226, 73, 172, 124, 104, 104, 
            108, 103, 249, 161, 56, 103, 176, 114, 99, 135, 
            234, 56, 103, 176, 114, 99, 135, 225, 158, 199, 
            153, 103, 246, 161, 46, 103, 176, 114, 99, 135, 
            227, 56, 103, 176, 114, 99, 135, 225, 158, 209, 
            107, 238, 70, 111, 235, 161, 31, 103, 176, 114, 
            99, 135, 227, 158, 222, 234, 69, 172, 100, 181, 
            103, 248, 161, 13, 103, 176, 114, 99, 135, 229, 
            56, 103, 176, 114, 99, 135, 225, 158, 243, 110, 
            104, 104, 108, 130, 140, 103, 248, 160, 252, 103, 
            176, 114, 99, 135, 229, 56, 103, 176, 114, 99, 
            135, 225, 159, 3, 110, 226, 69, 198, 135, 110, 
            130, 110, 130, 110, 130, 110, 130, 106, 194, 99, 
            112, 98, 231, 72, 118, 109, 109, 103, 103, 248, 
            160, 200, 103, 176, 114, 99, 135, 229, 56, 103, 
            176, 114, 99, 135, 225, 159, 56, 110, 110, 104, 
            108, 103, 250, 160, 187, 103, 176, 114, 99, 135, 
            234, 56, 103, 176, 114, 99, 135, 225, 159, 66, 
            109, 104, 108, 103, 248, 160, 178, 103, 176, 114, 
            99, 135, 229, 56, 103, 176, 114, 99, 135, 225, 
            159, 78, 99, 104, 108, 103, 248, 160, 166, 103, 
            176, 114, 99, 135, 229, 56, 103, 176, 114, 99, 
            135, 225, 159, 91, 118, 103, 248, 160, 155, 103, 
            176, 114, 99, 135, 229, 56, 103, 176, 114, 99, 
            135, 225, 159, 101, 100, 110, 111, 110, 253, 160, 
            143, 103, 176, 114, 99, 135, 255, 2, 56, 103, 
            176, 114, 99, 135, 225, 159, 107, 103, 226, 69, 
            135, 110, 106, 101, 110, 162, 171, 255, 6, 160, 
            123, 103, 176, 114, 99, 135, 255, 21, 56, 103, 
            176, 114, 99, 135, 229, 159, 146, 233, 45, 98, 
            103, 242, 69, 103, 114, 147, 104, 108, 103, 246, 
            160, 107, 103, 176, 114, 99, 135, 227, 56, 103, 
            176, 114, 99, 135, 225, 159, 148, 136, 127, 0, 
            135, 103, 210, 200, 103, 162, 202, 110, 111, 253, 
            160, 76, 103, 176, 114, 99, 135, 254, 56, 103, 
            176, 114, 99, 135, 225, 159, 173, 165, 194, 228, 
            160, 68, 103, 176, 114, 99, 135, 227, 159, 186, 
            230, 126, 103, 176, 114, 99, 135, 227, 159, 191, 
            110, 110, 104, 108, 103, 250, 116, 103, 176, 114, 
            99, 135, 234, 56, 103, 176, 114, 99, 135, 225, 
            9, 109, 104, 108, 103, 248, 107, 103, 176, 114, 
            99, 135, 229, 56, 103, 176, 114, 99, 135, 225, 
            22, 99, 232, 69, 106, 104, 108, 194, 110, 194, 
            110, 111, 111, 253, 77, 103, 176, 114, 99, 135, 
            255, 2, 56, 103, 176, 114, 99, 135, 225, 49, 
            110, 98, 228, 69, 103, 176, 114, 99, 135, 230, 
            56, 103, 176, 114, 99, 103, 162, 103, 178
        })]
        [ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void proxyMQGET(RemoteTls tls, MQMD msgDesc, MQGMO getMsgOpts, int bufferLength, byte[] buffer, Pint pDataLength, SpiGetOptions getData, Pint pCompCode, Pint pReason)
        {
            // These strings identify this method in every trace entry, exit, catch and FFST record
            // below.
            const string className = "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue";
            const string methodSignature = "proxyMQGET(RemoteTls,MQMD,MQGMO,int,byte [ ],Pint,SpiGetOptions,Pint,Pint)";

            if (Trace.isOn)
            {
                Trace.entry(this, className, methodSignature, new object[] { tls, msgDesc, getMsgOpts, Integer.valueOf(bufferLength), buffer, pDataLength, getData, pCompCode, pReason });
            }

            // requestNeeded and messagesRequested limit requests to the server to one per wait
            // unless status bit 1073741824 resets messagesRequested. noMessageAvailable makes the
            // next pass fail after one more search. mutexHeld tells the finally block whether the
            // mutex still has to be released.
            bool requestNeeded = false;
            bool noMessageAvailable = false;
            bool messagesRequested = false;
            bool mutexHeld = false;
            // selectionLength starts as the caller's buffer length and becomes -1 when getData
            // carries option 128; it is passed to both checkSelectionCriteria and findNextMessage.
            int selectionLength = bufferLength;
            // A local copy, so it can be raised below without changing the caller's MQGMO;
            // requestMessages is still given the caller's original value.
            int waitInterval = getMsgOpts.getWaitInterval();
            pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_OK;
            pReason.x = com.ibm.mq.constants.CMQC.MQRC_NONE;

            try
            {
                // getData is optional; when present, any option bit other than 128 fails the call
                // with reason 2298 before the mutex is taken or any state is changed.
                if (getData != null)
                {
                    if ((getData.getOptions() & ~128) != 0)
                    {
                        pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                        pReason.x = 2298;
                        if (Trace.isOn)
                        {
                            Trace.exit(this, className, methodSignature, 1);
                        }
                        return;
                    }

                    if ((getData.getOptions() & 128) != 0)
                    {
                        selectionLength = -1;
                    }
                }

                // With status bit 1024 set, a zero wait interval becomes 10, so a get with option
                // 1 does a 10 ms timed wait rather than none. With the bit clear, the caller's
                // descriptor, options, buffer and output holders are stored in the app* fields and
                // appBufferUsed is reset to 0.
                if ((status & 1024) != 0)
                {
                    if (waitInterval == 0)
                    {
                        waitInterval = 10;
                    }
                }
                else
                {
                    appMD = msgDesc;
                    appGmo = getMsgOpts;
                    appBufferLength = bufferLength;
                    appBuffer = buffer;
                    appDataLength = pDataLength;
                    appCompCode = pCompCode;
                    appReason = pReason;
                    appBufferUsed = 0;
                }

                bool waiting;
                // Get option 1 enables waiting: an interval below -1 fails with 2090, 0 means no
                // wait, and -1 leads to an untimed wait further down. Without option 1 the
                // interval is ignored.
                if ((getMsgOpts.getOptions() & 1) != 0)
                {
                    if (waitInterval < -1)
                    {
                        pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                        pReason.x = 2090;
                        if (Trace.isOn)
                        {
                            Trace.exit(this, className, methodSignature, 2);
                        }
                        return;
                    }
                    waiting = waitInterval != 0;
                }
                else
                {
                    waiting = false;
                }

                // A negative length fails with 2005. A length above the connection's maximum fails
                // with 2010, and that maximum is returned in pDataLength.
                if (bufferLength < 0)
                {
                    pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                    pReason.x = 2005;
                    if (Trace.isOn)
                    {
                        Trace.exit(this, className, methodSignature, 3);
                    }
                    return;
                }

                if (bufferLength > hconn.getMaximumMessageLength())
                {
                    pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                    pReason.x = 2010;
                    pDataLength.x = (int)hconn.getMaximumMessageLength();
                    if (Trace.isOn)
                    {
                        Trace.exit(this, className, methodSignature, 4);
                    }
                    return;
                }

                // From here the proxy mutex is held, and mutexHeld lets the finally block release
                // it on every exit, including each early return below.
                requestMutex(tls);
                mutexHeld = true;
                lock (statusSync)
                {
                    // Sets status bits 67108864 and 33554432 (together 100663296) under
                    // statusSync.
                    status |= 100663296;
                }

                // Once the options pass checkGetMsgOptions, status bit 1 fails the call with 2101.
                checkGetMsgOptions(tls, false, msgDesc, getMsgOpts);
                if ((status & 1) != 0)
                {
                    pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                    pReason.x = 2101;
                    if (Trace.isOn)
                    {
                        Trace.exit(this, className, methodSignature, 5);
                    }
                    return;
                }

                // With get option 8192, status bit 256 fails the call with 2161 and a quiescing
                // connection fails it with 2202. The same pair of checks is repeated in the loop
                // before and after each wait, since either can change between passes.
                if ((getMsgOpts.getOptions() & 8192) != 0)
                {
                    if ((status & 256) != 0)
                    {
                        pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                        pReason.x = 2161;
                        if (Trace.isOn)
                        {
                            Trace.exit(this, className, methodSignature, 6);
                        }
                        return;
                    }

                    if (hconn.isQuiescing())
                    {
                        pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                        pReason.x = 2202;
                        if (Trace.isOn)
                        {
                            Trace.exit(this, className, methodSignature, 7);
                        }
                        return;
                    }
                }

                // When status bit 268435456 is set and the connection is not yet in a transaction,
                // the syncpoint bits (mask 4102) decide whether to mark it in one. Exactly 2 marks
                // it, and exactly 4096 marks it only for persistence 1. Any other mix, for example
                // 4098, leaves it unmarked.
                if ((status & 268435456) != 0 && !hconn.inTransaction())
                {
                    int syncpointOptions = getMsgOpts.getOptions() & 4102;
                    if (syncpointOptions == 2)
                    {
                        hconn.setInTransaction();
                    }
                    else if (syncpointOptions == 4096)
                    {
                        if (msgDesc.getPersistence() == 1)
                        {
                            hconn.setInTransaction();
                        }
                    }
                }

                // Selection criteria are checked before either the re-delivery path or the search
                // loop reads a message.
                checkSelectionCriteria(tls, msgDesc, getMsgOpts, selectionLength);
                // Get option 2048 together with status bit 1024 returns lastBrowsed again instead
                // of searching. If nothing has been browsed yet, the call fails with 2034.
                if ((getMsgOpts.getOptions() & 2048) != 0 && (status & 1024) != 0)
                {
                    if (lastBrowsed == null)
                    {
                        pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                        pReason.x = 2034;
                        if (Trace.isOn)
                        {
                            Trace.exit(this, className, methodSignature, 8);
                        }
                        return;
                    }

                    copyOutMessage(tls, lastBrowsed, msgDesc, getMsgOpts, bufferLength, buffer, pDataLength, pCompCode, pReason);
                    if (Trace.isOn)
                    {
                        Trace.exit(this, className, methodSignature, 9);
                    }
                    return;
                }

                // Get option 16 without any bit of 3145728 sets bit 32 in getMsgOptions and calls
                // resetBrowseFirst before the search loop starts.
                if ((getMsgOpts.getOptions() & 16) != 0 && (getMsgOpts.getOptions() & 3145728) == 0)
                {
                    getMsgOptions |= 32;
                    resetBrowseFirst(tls);
                }

                // Each pass searches the buffer, checks for ending status, may request more
                // messages, and then either waits for a signal or marks that nothing is available.
                // The loop leaves by return, or by break on status bits 8 or 134217728.
                while (true)
                {
                    // A null queueTop means nothing is buffered, so the search is skipped. A match
                    // is handed with pCompCode and pReason to copyOutMessage, and the call ends.
                    if (queueTop != null)
                    {
                        RemoteProxyMessage proxyMessage = findNextMessage(tls, selectionLength, true);
                        if (proxyMessage != null)
                        {
                            copyOutMessage(tls, proxyMessage, msgDesc, getMsgOpts, bufferLength, buffer, pDataLength, pCompCode, pReason);
                            if (Trace.isOn)
                            {
                                Trace.exit(this, className, methodSignature, 10);
                            }
                            return;
                        }
                    }

                    // Status bit 128 ends the get with reason 2518 when isEmpty() is true, and
                    // with 2517 otherwise.
                    if ((status & 128) != 0)
                    {
                        pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                        if (isEmpty())
                        {
                            pReason.x = 2518;
                        }
                        else
                        {
                            pReason.x = 2517;
                        }
                        if (Trace.isOn)
                        {
                            Trace.exit(this, className, methodSignature, 11);
                        }
                        return;
                    }

                    // Status bit 65536 sets requestNeeded on any pass, but the flag is acted on
                    // only in the block below. That block runs while waiting and before a request
                    // has been made. Inside it, bits 2048, 8192, 1073741824 or 8, or bit 1024
                    // being clear, also set the flag.
                    if ((status & 65536) != 0)
                    {
                        requestNeeded = true;
                    }
                    if (!messagesRequested && waiting)
                    {
                        if ((status & 2048) != 0)
                        {
                            requestNeeded = true;
                        }
                        if ((status & 1024) == 0)
                        {
                            requestNeeded = true;
                        }
                        if ((status & 8192) != 0)
                        {
                            requestNeeded = true;
                        }
                        if ((status & 1073741824) != 0)
                        {
                            requestNeeded = true;
                        }
                        if ((status & 8) != 0)
                        {
                            requestNeeded = true;
                        }
                        // requestMessages gets the caller's original wait interval, not the local
                        // one raised to 10. lastCompCode is reset to OK, so the next check reports
                        // only a failure recorded after this request.
                        if (requestNeeded)
                        {
                            requestMessages(tls, false, getMsgOpts.getWaitInterval(), true, false);
                            messagesRequested = true;
                            lastCompCode = com.ibm.mq.constants.CMQC.MQCC_OK;
                        }
                    }

                    // With status bit 8192 set, a failure stored in lastCompCode and lastReason is
                    // returned to the caller once and then cleared.
                    if ((status & 8192) != 0 && lastCompCode != com.ibm.mq.constants.CMQC.MQCC_OK)
                    {
                        pCompCode.x = lastCompCode;
                        pReason.x = lastReason;
                        lastCompCode = com.ibm.mq.constants.CMQC.MQCC_OK;
                        if (Trace.isOn)
                        {
                            Trace.exit(this, className, methodSignature, 12);
                        }
                        return;
                    }

                    if ((getMsgOpts.getOptions() & 8192) != 0)
                    {
                        if ((status & 256) != 0)
                        {
                            pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                            pReason.x = 2161;
                            if (Trace.isOn)
                            {
                                Trace.exit(this, className, methodSignature, 13);
                            }
                            return;
                        }

                        if (hconn.isQuiescing())
                        {
                            pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                            pReason.x = 2202;
                            if (Trace.isOn)
                            {
                                Trace.exit(this, className, methodSignature, 14);
                            }
                            return;
                        }
                    }

                    // Set on the previous pass after a get without waiting, or after a wait that
                    // ended without the bit-4 signal. The buffer has already been searched again
                    // at the top of this pass, so the call fails with no message available.
                    if (noMessageAvailable)
                    {
                        pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                        pReason.x = com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE;
                        if (Trace.isOn)
                        {
                            Trace.exit(this, className, methodSignature, 15);
                        }
                        return;
                    }

                    // With status bit 134217728 set and progressMsgIndex 0, the call returns
                    // without setting pCompCode or pReason here.
                    if ((status & 134217728) != 0 && progressMsgIndex == 0)
                    {
                        if (Trace.isOn)
                        {
                            Trace.exit(this, className, methodSignature, 16);
                        }
                        return;
                    }

                    // Before waiting, bit 4 is cleared and bit 2 is set under statusSync, and then
                    // the mutex is released. connectionFailure is cleared so that only a failure
                    // recorded during this wait is seen afterwards.
                    if (waiting)
                    {
                        lock (statusSync)
                        {
                            status &= -5;
                            status |= 2;
                        }

                        releaseMutex(tls);
                        mutexHeld = false;
                        connectionFailure = null;
                        try
                        {
                            // The wait is skipped if bit 4 was set again after it was cleared
                            // above, which covers a signal arriving between the mutex release and
                            // this lock. A positive interval waits at most that many milliseconds,
                            // and -1 waits until notified.
                            lock (getterEventMonitor)
                            {
                                if ((status & 4) == 0)
                                {
                                    if (waitInterval > 0)
                                    {
                                        global::java.lang.Object.instancehelper_wait(getterEventMonitor, waitInterval);
                                    }
                                    else
                                    {
                                        global::java.lang.Object.instancehelper_wait(getterEventMonitor);
                                    }
                                }
                            }
                        }
                        catch (InterruptedException interrupted)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, className, methodSignature, interrupted);
                            }

                            // An interrupt is written as an FFST record and turned into an
                            // unexpected-error failure, not rethrown. mutexHeld is false here, so
                            // the finally block does not release the mutex.
                            HashMap hashMap = new HashMap();
                            hashMap.put("Description", "Thread interrupted while waiting for lock");
                            Trace.ffst(this, methodSignature, "01", hashMap, null);
                            pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                            pReason.x = com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR;
                            if (Trace.isOn)
                            {
                                Trace.exit(this, className, methodSignature, 17);
                            }
                            return;
                        }

                        // A failure recorded during the wait is thrown as a JmqiException with
                        // reason 2009 and that failure as its cause, after the field is cleared.
                        // The mutex is not held at this point.
                        if (connectionFailure != null)
                        {
                            JmqiException exception = new JmqiException(env, JmqiException.AMQ9213, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2009, connectionFailure);
                            connectionFailure = null;
                            if (Trace.isOn)
                            {
                                Trace.throwing(this, className, methodSignature, exception);
                            }
                            throw exception;
                        }

                        // The mutex is retaken before status is read. If bit 4 is set, the signal
                        // is consumed and the loop searches again. Any wake-up without it, whether
                        // a timeout or not, sets noMessageAvailable.
                        requestMutex(tls);
                        mutexHeld = true;
                        if ((status & 4) != 0)
                        {
                            lock (statusSync)
                            {
                                status &= -5;
                            }
                        }
                        else
                        {
                            noMessageAvailable = true;
                        }
                    }
                    else
                    {
                        // A get without waiting therefore searches the buffer once more on the
                        // next pass, after flushQueue, and then fails.
                        noMessageAvailable = true;
                    }

                    if ((getMsgOpts.getOptions() & 8192) != 0)
                    {
                        if ((status & 256) != 0)
                        {
                            pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                            pReason.x = 2161;
                            if (Trace.isOn)
                            {
                                Trace.exit(this, className, methodSignature, 18);
                            }
                            return;
                        }

                        if (hconn.isQuiescing())
                        {
                            pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                            pReason.x = 2202;
                            if (Trace.isOn)
                            {
                                Trace.exit(this, className, methodSignature, 19);
                            }
                            return;
                        }
                    }

                    // Once nothing is available, flushQueue(tls, true) runs before that last
                    // search.
                    if (noMessageAvailable)
                    {
                        flushQueue(tls, true);
                    }

                    // Status bit 8 ends the loop with reason 2016, and bit 134217728 ends it with
                    // the codes unchanged. Both leave by break, so the final trace exit runs after
                    // the finally block.
                    if ((status & 8) != 0)
                    {
                        pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
                        pReason.x = 2016;
                        break;
                    }

                    if ((status & 134217728) != 0)
                    {
                        break;
                    }

                    // Bits 2 and 4 are cleared before the next pass. Status bit 1073741824 also
                    // lets a fresh request be made on that pass.
                    lock (statusSync)
                    {
                        status &= -3;
                        status &= -5;
                    }

                    if ((status & 1073741824) != 0)
                    {
                        messagesRequested = false;
                    }
                }
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, className, methodSignature);
                }

                // On every exit, including thrown exceptions, bits 134217728 and 67108864 are
                // cleared with the mask -201326593. The mutex is released only if this call still
                // holds it, which is not the case after a failed or interrupted wait.
                lock (statusSync)
                {
                    status &= -201326593;
                }
                if (mutexHeld)
                {
                    releaseMutex(tls);
                }
            }

            if (Trace.isOn)
            {
                Trace.exit(this, className, methodSignature, 20);
            }
        }
    }
}
