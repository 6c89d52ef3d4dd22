/*
 * Checks get-message options against client-side rules and manages the in-memory chain of proxy
 * messages from which gets and browses are served. checkGmoOptions rejects a bad MQGMO by throwing
 * a JmqiException with a reason code before any message is touched. findNextMessage walks the
 * chain from queueTop through getNewer and moves queueTop to the next entry ready for the caller.
 * copyOutMessage copies an entry's descriptor, data and status out to the caller and removes the
 * entry once it has been fully delivered. Most methods assert that the current thread holds
 * proxyQueueLock, and the queue-wide status field is changed only under statusSync.
 */
using System;
using System.Threading;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;

using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.impl {
	using Pint = com.ibm.mq.jmqi.handles.Pint;

    public partial class RemoteProxyQueue : com.ibm.mq.jmqi.remote.util.RemoteIntHashtableEntry
    {
        /// <summary>
        /// Validates the get-message options, match options and wait interval before a get or
        /// browse is sent. The checks run in a fixed order and the first one that fails throws, so
        /// one call reports only one problem. The last argument of each Trace.throwing call (1 to
        /// 21) tells in the trace which check failed. Only the returned exception signals failure;
        /// a call that passes changes no state. arg_tls is only traced, and arg_serverVersion is
        /// read only by the check on option bit 32768.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkGmoOptions(RemoteTls arg_tls, MQGMO arg_gmo, bool arg_isGet, int arg_serverVersion)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", new object[]
                {
                    arg_tls, arg_gmo, java.lang.Boolean.valueOf(arg_isGet), java.lang.Integer.valueOf(arg_serverVersion)
                });
            // The four fields are read once up front, so every check sees the same values.
            int options = arg_gmo.getOptions();
            int version = arg_gmo.getVersion();
            int matchOptions = arg_gmo.getMatchOptions();
            int waitInterval = arg_gmo.getWaitInterval();

            ////////////////////////////////////////////////////////////////////////////// 
            // Client side checking for invalid bits in the Options field. 
            ////////////////////////////////////////////////////////////////////////////// 
            if ((options & -536346488) != 0)
            {
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 1);
                throw jmqiException;
            }

            ////////////////////////////////////////////////////////////////////////////// 
            // Check for invalid bits in the MatchOptions field. 
            ////////////////////////////////////////////////////////////////////////////// 
            if (version > 1 && (matchOptions & -64) != 0)
            {
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 2);
                throw jmqiException;
            }
            // Match bit 32 needs a version 3 structure. A version 2 MQGMO with bit 32 fails with
            // 2256, not 2046.
            if (version > 1 && (matchOptions & 32) != 0 && version < 3)
            {
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2256, null);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 3);
                throw jmqiException;
            }

            ////////////////////////////////////////////////////////////////////////////// 
            // Check that options are sensible. 
            ////////////////////////////////////////////////////////////////////////////// 
            if (options != 0)
            {
                // 4100 is 4096 + 4, so bit 2 together with either bit 4 or bit 4096 is rejected.
                if ((options & 2) != 0 && (options & 4100) != 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 4);
                    throw jmqiException;
                }

                if ((options & 4) != 0 && (options & 4096) != 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 5);
                    throw jmqiException;
                }

                // After this check, bit 4096 can no longer appear together with bit 2, bit 4 or
                // bit 65536.
                if ((options & 4096) != 0 && (options & 65536) != 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 6);
                    throw jmqiException;
                }

                // Counts the set bits among 2048, 32 and 16, but only when some bit of
                // rpqGMO_BROWSE_OPTS is set. Otherwise the count stays 0. Later checks use this
                // count to decide whether the call is a browse.
                int browseOptions = 0;
                if ((options & rpqGMO_BROWSE_OPTS) != 0)
                {
                    if ((options & 2048) != 0)
                        browseOptions++;
                    if ((options & 32) != 0)
                        browseOptions++;
                    if ((options & 16) != 0)
                        browseOptions++;
                }

                // The rules differ for a get and for the other case. A get limits how bit 2048
                // combines with 32 and 16, while the other case allows at most one counted bit.
                if (arg_isGet)
                {
                    if ((options & 2048) != 0)
                    {
                        // 48 is 32 | 16, so with 2048 set a get may not also carry bit 32 or bit
                        // 16.
                        if ((options & 48) != 0)
                        {
                            JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                            if (Trace.isOn)
                                Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 7);
                            throw jmqiException;
                        }
                    }
                    else if ((options & 48) == 48 && (options & 3145728) != 0)
                    {
                        JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                        if (Trace.isOn)
                            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 8);
                        throw jmqiException;
                    }
                }
                else if (browseOptions > 1)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 9);
                    throw jmqiException;
                }

                if ((options & 256) > 0 && browseOptions > 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 10);
                    throw jmqiException;
                }

                // 4098 is 4096 + 2, so either of those bits conflicts with any counted browse bit.
                if ((options & 4098) != 0 && browseOptions > 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 11);
                    throw jmqiException;
                }

                // Bit 512 is accepted only together with at least one counted browse bit.
                if ((options & 512) > 0 && browseOptions == 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 12);
                    throw jmqiException;
                }

                // -1029 equals ~1028, which keeps every bit except 1024 and 4. With bit 1024 set,
                // only bit 4 may go with it. Options 1028 pass, and options 1026 fail because 1026
                // & -1029 is 2. The > 0 test is enough because the sign bit was already checked by
                // the mask at the top.
                if ((options & 1024) > 0 && (options & -1029) > 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 13);
                    throw jmqiException;
                }

                // Fails when any bit of 32505856 (bits 1048576 to 16777216) appears with any bit
                // of 492032.
                if ((options & 32505856) != 0 && (options & 492032) != 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 14);
                    throw jmqiException;
                }

                // 15728640 covers bits 1048576 to 8388608. Any of them needs at least one counted
                // browse bit.
                if ((options & 15728640) != 0 && browseOptions == 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 15);
                    throw jmqiException;
                }

                // 17825792 is 16777216 + 1048576, so bit 8388608 may not go with either of those
                // bits.
                if ((options & 8388608) != 0 && (options & 17825792) != 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 16);
                    throw jmqiException;
                }

                // 18874368 is 16777216 + 2097152, so bit 4194304 may not go with either of those
                // bits.
                if ((options & 4194304) != 0 && (options & 18874368) != 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2046, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 17);
                    throw jmqiException;
                }

                // Bit 32768 passes two checks in order. First the structure must be version 2 or
                // later (else 2256), then the server version must be 2 or later (else 2257). A
                // version 1 structure reports 2256 whatever the server version is.
                if ((options & 32768) != 0)
                {
                    if (version < 2)
                    {
                        JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2256, null);
                        if (Trace.isOn)
                            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 18);
                        throw jmqiException;
                    }
                    if (arg_serverVersion < 2)
                    {
                        JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2257, null);
                        if (Trace.isOn)
                            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 19);
                        throw jmqiException;
                    }
                }

                // Match bit 32 together with option bit 1024, 8 or 1 (1033 is their sum) fails
                // with 2331. The check runs only for structures past version 1, the same versions
                // in which match options are checked.
                if (version > 1 && (options & 1033) != 0 && (matchOptions & 32) != 0)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2331, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 20);
                    throw jmqiException;
                }
            }

            ////////////////////////////////////////////////////////////////////////////// 
            // Should check here for int -> undercover short conversion issues, but since 
            // the only valid values of interest here are < 0 and not the "real" wait 
            // time, we won't bother. 
            ////////////////////////////////////////////////////////////////////////////// 
            if (waitInterval < 0)
            {
                // -1 is the only negative wait interval allowed. For example, -2 fails with 2090,
                // while 0 or any positive value passes without checks.
                if (waitInterval != -1)
                {
                    JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2090, null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)", jmqiException, 21);
                    throw jmqiException;
                }
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "checkGmoOptions(RemoteTls,MQGMO,boolean,int)");
        }

        ////////////////////////////////////////////////////////////////////////////// 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void removeAllMessages(RemoteTls arg_tls)
        {
            // Empties the whole chain and forgets the last browsed entry. The loop has no step of
            // its own: it ends only because each removeMessage call on the current head moves
            // queueTop on. A removeMessage that left queueTop unchanged would make the loop spin
            // forever. The caller must hold proxyQueueLock, which is asserted when assertions are
            // enabled.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "removeAllMessages(RemoteTls)", new object[]
                {
                    arg_tls
                });
            if (!AssertionsDisabled && !this.proxyQueueLock.isHeldByCurrentThread())
                throw new java.lang.AssertionError();
            while (queueTop != null)
            {
                this.removeMessage(arg_tls, false, false, queueTop);
            }

            // Remove the reference to the browse message 
            if (this.lastBrowsed != null)
            {
                // The browse reference is cleared after the loop, so during removal lastBrowsed
                // may still point at an entry being removed.
                this.lastBrowsed = null;
            }

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "removeAllMessages(RemoteTls)");
        }

        ////////////////////////////////////////////////////////////////////////////// 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void copyMDToUserMD(MQMD arg_userMD, MQMD arg_remoteMD)
        {
            // The arguments go to conditionalCopyMQMD in the reverse order of this method's, with
            // the remote descriptor as the source and the user's descriptor as the destination.
            this.sysenv.conditionalCopyMQMD(arg_remoteMD, arg_userMD);
        }

        ////////////////////////////////////////////////////////////////////////////// 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void copyOutMessage(RemoteTls arg_tls, RemoteProxyMessage arg_rpm, MQMD arg_userMD, MQGMO arg_userGMO, int arg_userBufferLen, byte[] arg_itemBuffer, Pint arg_itemLength, Pint arg_itemCompCode, Pint arg_itemReason)
        {
            // Hands one chain entry to the caller. A message entry fills in the user's MQMD,
            // buffer, length, completion code, reason and the later MQGMO fields. A non-message
            // entry only passes on its completion code and reason. Afterwards the entry is removed
            // unless it must stay for a retry or is the last browsed entry. The caller must hold
            // proxyQueueLock, and arg_itemBuffer must hold at least copyLen bytes, or Array.Copy
            // throws.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "copyOutMessage(RemoteTls,RemoteProxyMessage,MQMD,MQGMO,int,byte [ ],Pint,Pint,Pint)", new object[]
                {
                    arg_tls, arg_rpm, arg_userMD, arg_userGMO, java.lang.Integer.valueOf(arg_userBufferLen), arg_itemBuffer, arg_itemLength, arg_itemCompCode, arg_itemReason
                });
            if (!AssertionsDisabled && !this.proxyQueueLock.isHeldByCurrentThread())
                throw new java.lang.AssertionError();

            // Type bit 1 marks a real message, the same test findNextMessage uses to keep or
            // discard entries.
            bool isMsgOnly = ((arg_rpm.getType() & 1) != 0) ? true : false;

            bool allComplete;
            bool lastInBatch;

            if (isMsgOnly)
            {
                // allComplete is read from this queue's own status, not the entry's. It is true
                // only when both bit 32 and bit 1024 are set, and is passed on to removeMessage
                // below.
                allComplete = ((status & 32) == 0 || (status & 1024) == 0) ? false : true;

                MQMD remoteMD = arg_rpm.getMsgDesc();
                this.copyMDToUserMD(arg_userMD, remoteMD);


                int copyLen;
                bool truncated;

                // Truncation depends only on the stored length against the caller's buffer. For
                // example, a stored length of 100 with a 60-byte buffer copies 60 bytes and marks
                // the message truncated.
                if (arg_rpm.getMsgLength() > arg_userBufferLen)
                {
                    copyLen = arg_userBufferLen;
                    truncated = true;

                    // With GMO option 64 the truncated message is accepted, so the entry is
                    // finished and will be removed.
                    if ((arg_userGMO.getOptions() & 64) != 0)
                    {
                        lastInBatch = true;
                    }
                    else
                    {
                        // Without option 64, the entry is still removed when the stored data is
                        // itself shorter than the real message (actual length greater than stored
                        // length), because keeping it could not give a larger copy later.
                        // Otherwise lastInBatch stays false, and the entry remains at the head for
                        // a retry with a larger buffer.
                        if (arg_rpm.getActualMsgLength() > arg_rpm.getMsgLength())
                        {
                            lastInBatch = true;
                        }
                        else
                        {
                            lastInBatch = false;
                        }
                    }
                }
                else
                {
                    // A message that fits is copied whole and always counts as delivered.
                    copyLen = arg_rpm.getMsgLength();
                    truncated = false;
                    lastInBatch = true;
                }

                byte[] data = arg_rpm.getMsgData();
                global::System.Array.Copy(data, 0, arg_itemBuffer, 0, copyLen);

                if (truncated)
                {
                    if ((arg_userGMO.getOptions() & 64) != 0)
                    {
                        // Either truncation reason replaces whatever reason the entry carried.
                        arg_itemReason.x = com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED;
                    }
                    else
                    {
                        arg_itemReason.x = com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_FAILED;
                    }
                }
                else
                {
                    // An untruncated message passes on the entry's stored reason, so a warning
                    // from the server still reaches the caller.
                    arg_itemReason.x = arg_rpm.getReason();
                }

                // Any non-zero reason becomes a warning, never a failure, including both
                // truncation reasons.
                if (arg_itemReason.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
                {
                    arg_itemCompCode.x = com.ibm.mq.constants.CMQC.MQCC_WARNING;
                }
                else
                {
                    arg_itemCompCode.x = com.ibm.mq.constants.CMQC.MQCC_OK;
                }
                // The returned length is the real message length, not the number of bytes copied.
                // In the 100-byte example with a 60-byte buffer, the caller sees 100.
                arg_itemLength.x = arg_rpm.getActualMsgLength();
                arg_userGMO.setResolvedQName(arg_rpm.getResolvedQName());
                // The group, segment and segmentation fields exist only from GMO version 2. They
                // are reset to blanks first, so flags from an earlier get do not carry over.
                if (arg_userGMO.getVersion() >= 2)
                {
                    arg_userGMO.setGroupStatus(' ');
                    arg_userGMO.setSegmentStatus(' ');
                    arg_userGMO.setSegmentation(' ');
                    // Mask 62 covers bits 2, 4, 8, 16 and 32: 16 and 32 give the group status
                    // ('L' winning over 'G'), 4 and 8 the segment status ('L' winning over 'S'),
                    // and 2 the segmentation ('A').
                    if ((arg_rpm.getStatus() & 62) != 0)
                    {
                        if ((arg_rpm.getStatus() & 16) != 0)
                        {
                            arg_userGMO.setGroupStatus('G');
                        }
                        if ((arg_rpm.getStatus() & 32) != 0)
                        {
                            arg_userGMO.setGroupStatus('L');
                        }
                        if ((arg_rpm.getStatus() & 4) != 0)
                        {
                            arg_userGMO.setSegmentStatus('S');
                        }
                        if ((arg_rpm.getStatus() & 8) != 0)
                        {
                            arg_userGMO.setSegmentStatus('L');
                        }
                        if ((arg_rpm.getStatus() & 2) != 0)
                        {
                            arg_userGMO.setSegmentation('A');
                        }
                    }

                    if (arg_userGMO.getVersion() >= 3)
                    {
                        arg_userGMO.setMsgToken(arg_rpm.getMsgToken());
                        // ReturnedLength is the number of bytes actually copied, unlike the item
                        // length above.
                        arg_userGMO.setReturnedLength(copyLen);
                    }
                }
            }
            else
            {
                // For a non-message entry the user's MQMD and buffer are left untouched, and only
                // the entry's outcome is reported.
                arg_itemCompCode.x = arg_rpm.getCompCode();
                arg_itemReason.x = arg_rpm.getReason();

                // remove the message 
                lastInBatch = true;
                allComplete = false;
            }

            // An entry still referenced as lastBrowsed is never removed here, even when fully
            // delivered.
            if (lastInBatch == true && arg_rpm != lastBrowsed)
            {
                this.removeMessage(arg_tls, true, allComplete, arg_rpm);
            }

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "copyOutMessage(RemoteTls,RemoteProxyMessage,MQMD,MQGMO,int,byte [ ],Pint,Pint,Pint)");
        }

        ////////////////////////////////////////////////////////////////////////////// 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void resetBrowseFirst(RemoteTls arg_tls)
        {
            // Throws away every queued entry and the browse position, then sets status bits 4096
            // and 2048 so that browsing starts again from the head of the queue. The caller must
            // hold proxyQueueLock.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "resetBrowseFirst(RemoteTls)", new object[]
                {
                    arg_tls
                });
            if (!AssertionsDisabled && !this.proxyQueueLock.isHeldByCurrentThread())
                throw new java.lang.AssertionError();
            ////////////////////////////////////////////////////////////////////////////// 
            // Force refind from head of queue and therefore re-browse. 
            ////////////////////////////////////////////////////////////////////////////// 
            this.removeAllMessages(arg_tls);
            // Each bit is set under statusSync because status is also read and written through
            // that lock. The two bits are set in separate locked blocks, so another thread holding
            // statusSync could see one bit set without the other.
            lock (statusSync)
            {
                this.status |= 4096;
            }
            lock (statusSync)
            {
                this.status |= 2048;
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "resetBrowseFirst(RemoteTls)");
        }

        ////////////////////////////////////////////////////////////////////////////// 
        // Find next message ready to be presented to client. 
        ////////////////////////////////////////////////////////////////////////////// 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        virtual public RemoteProxyMessage findNextMessage(RemoteTls tls, int maxMsgLen, bool msgOnly)
        {
            // Returns the oldest entry that is ready for the caller, or null, and makes it the new
            // head of the chain. With msgOnly false, a non-message entry stops the walk and is
            // returned. With msgOnly true, non-message entries are removed and skipped. The caller
            // must hold proxyQueueLock.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "findNextMessage(RemoteTls,int,boolean)", new object[]
                {
                    tls, java.lang.Integer.valueOf(maxMsgLen), java.lang.Boolean.valueOf(msgOnly)
                });
            if (!AssertionsDisabled && !this.proxyQueueLock.isHeldByCurrentThread())
                throw new java.lang.AssertionError();
            // Entries before the candidate that are skipped without removal are no longer at the
            // head once queueTop is set below.
            RemoteProxyMessage candidate = this.queueTop;
            while (candidate != null)
            {
                if ((candidate.getType() & 1) == 0)
                {
                    if (msgOnly == false)
                        break;

                    // discard entries that are not messages 
                    RemoteProxyMessage next = candidate.getNewer();
                    this.removeMessage(tls, true, false, candidate);
                    candidate = next;
                }
                else
                {
                    if (candidate.getReason() == com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_FAILED)
                    {
                        // A message stored with TRUNCATED_MSG_FAILED is discarded when the
                        // caller's limit is unlimited (-1) or larger than the stored length. For
                        // example, a stored length of 100 with maxMsgLen 200 is removed, while
                        // maxMsgLen 50 keeps it and goes on with the selection checks.
                        if (maxMsgLen == -1 || maxMsgLen > candidate.getMsgLength())
                        {
                            /* message was truncated: discard it, then go on to find 
                             * the next item for the user */


                            RemoteProxyMessage next = candidate.getNewer();
                            this.removeMessage(tls, true, false, candidate);
                            candidate = next;
                            continue;
                        }

                    }
                    /* item has already been checked against the current selection, stop here 
                    */
                    if (candidate.getSelectionIndex() == this.selectionIndex)
                    {
                        // A stored selection index equal to the queue's current one means the
                        // entry was already matched against this selection, so matchSelection is
                        // not called again.
                        break;
                    }

                    /* Check if the message matches any selection criteria */
                    if (!this.matchSelection(tls, candidate))
                    {
                        /* message doesn't match selection criteria, count up backlog 
                         * and try next one 
                         */
                        backlog += candidate.getMsgLength() + candidate.getMsgDescByteSize();
                        // A non-matching message is skipped without being removed, and its data
                        // length plus its descriptor size are added to backlog.
                        candidate = candidate.getNewer();
                    }
                    else
                    {
                        // We have found a message that matches. Exit the while loop. 
                        break;
                    }
                }
            }

            // queueTop becomes the returned entry, or null when the walk ran off the end, so the
            // next call starts from here.
            this.queueTop = candidate;
            // The full fence keeps the store to queueTop from being reordered with the memory
            // operations that follow.
            Thread.MemoryBarrier();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "findNextMessage(RemoteTls,int,boolean)", candidate);
            return candidate;
        }

        ////////////////////////////////////////////////////////////////////////////// 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void flushQueue(RemoteTls tls, bool discardStatic)
        {
            // Delegates to requestMessages with the flags true and false around discardStatic and
            // a third argument of zero. The caller must hold proxyQueueLock, which is asserted
            // when assertions are enabled.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "flushQueue(RemoteTls,boolean)", new object[]
                {
                    tls, java.lang.Boolean.valueOf(discardStatic)
                });
            if (!AssertionsDisabled && !this.proxyQueueLock.isHeldByCurrentThread())
                throw new java.lang.AssertionError();
            this.requestMessages(tls, true, 0, discardStatic, false);
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "flushQueue(RemoteTls,boolean)");
        }

        ////////////////////////////////////////////////////////////////////////////// 
        // Get the value of the cbAlreadyRegistered attributte for the queue 
        ////////////////////////////////////////////////////////////////////////////// 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual bool isCbAlreadyRegistered()
        {
            // Returns the stored cbAlreadyRegistered value without locking, and traces the value
            // that was read.
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue", "isCbAlreadyRegistered()", "getter", java.lang.Boolean.valueOf(cbAlreadyRegistered));

            return cbAlreadyRegistered;
        }
    }
}
