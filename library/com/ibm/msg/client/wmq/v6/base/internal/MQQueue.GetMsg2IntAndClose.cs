/*
 * Reads one message from an open queue into a caller-supplied MQMsg2 and reports the outcome
 * through two Pint out-parameters, not through exceptions. getMsg2Int checks its inputs and the
 * connection, then turns any match option left at 0, 1 or 2 into one that also matches on a
 * cleared message or correlation id. It calls the session's MQGET, retries once with a buffer
 * sized from the reported data length, then restores the caller's match options. close releases
 * the base object, unregisters from the connection reference and clears the manager and connection
 * fields, so a later get must re-establish them.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
    public partial class MQQueue : MQManagedObject
    {
        /// <summary>
        /// Each failure path sets MQCC_FAILED plus a reason code and returns early; the numeric
        /// argument to Trace.exit tells apart which of the six exits was taken.
        /// </summary>
        private void getMsg2Int(MQMsg2 message, MQGetMessageOptions getOptions, int bufferSize, com.ibm.mq.jmqi.handles.Pint completionCode, com.ibm.mq.jmqi.handles.Pint reasonCode)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,int,Pint,Pint)", new object[]
                {
                    message,
                    getOptions,
                    java.lang.Integer.valueOf(bufferSize),
                    completionCode,
                    reasonCode
                });
            // These stay null unless the matching id is cleared below, so a non-null value later
            // means "restore this on failure".
            byte[] savedMessageId = null;
            byte[] savedCorrelationId = null;
            // Checks run in a fixed order (message, buffer size, options, connection, open
            // handle), so a call with several bad inputs reports only the first.
            if (message == null)
            {
                completionCode.x = MQC.MQCC_FAILED;
                reasonCode.x = MQC.MQRC_MD_ERROR;
                if (Trace.isOn)
                    Trace.traceData(this, "getMsg2Int (cc=" + completionCode + ", rc=" + reasonCode.x + ")", null);
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,int,Pint,Pint)", 1);
            }
            else
            {
                // Zero passes this check and yields an empty buffer; only negative sizes are
                // rejected.
                if (bufferSize < 0)
                {
                    completionCode.x = MQC.MQCC_FAILED;
                    reasonCode.x = com.ibm.mq.MQException.MQRC_BUFFER_LENGTH_ERROR;
                    if (Trace.isOn)
                        Trace.traceData(this, "getMsg2Int (cc=" + completionCode + ", rc=" + reasonCode.x + ")", null);
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,int,Pint,Pint)", 2);
                }
                else
                {
                    // A null options object gives reason 2186.
                    if (getOptions == null)
                    {
                        completionCode.x = MQC.MQCC_FAILED;
                        reasonCode.x = 2186;
                        if (Trace.isOn)
                            Trace.traceData(this, "getMsg2Int (cc=" + completionCode + ", rc=" + reasonCode.x + ")", null);
                        if (Trace.isOn)
                            Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,int,Pint,Pint)", 3);
                    }
                    else
                    {
                        // Bit value 4 is OR-ed in only when none of the bits in mask 4102 are
                        // already set; the caller's options object is changed in place.
                        if ((getOptions.options & 4102) == 0)
                            getOptions.options |= 4;
                        int savedMatchOptions = getOptions.matchOptions;
                        // Match options 0 or 1 make the call save the correlation id, reset it to
                        // MQMI_NONE and add match bit 2.
                        if (savedMatchOptions == 0L || savedMatchOptions == 1)
                        {
                            savedCorrelationId = message.getCorrelationId();
                            message.setCorrelationId(MQQueue.MQMI_NONE);
                            getOptions.matchOptions |= 2;
                        }
                        // Match options 0 or 2 do the same for the message id with match bit 1, so
                        // a value of 0 gets both ids cleared and both bits set.
                        if (savedMatchOptions == 0L || savedMatchOptions == 2)
                        {
                            savedMessageId = message.getMessageId();
                            message.setMessageId(MQQueue.MQMI_NONE);
                            getOptions.matchOptions |= 1;
                        }
                        com.ibm.mq.jmqi.handles.Pint dataLength = MQQueue.jmqiEnv.newPint();
                        java.nio.ByteBuffer buffer = java.nio.ByteBuffer.wrap(new byte[bufferSize]);
                        // The session is fetched lazily from the manager on first use; the barrier
                        // publishes the new reference before later reads.
                        if (this.osession == null && this.mgr != null)
                        {
                            this.osession = this.mgr.getSession();
                            System.Threading.Thread.MemoryBarrier();
                        }
                        // If the manager was cleared by close, no session can be obtained and the
                        // call fails with MQRC_HCONN_ERROR.
                        if (!this.connected || this.osession == null)
                        {
                            completionCode.x = MQC.MQCC_FAILED;
                            reasonCode.x = MQC.MQRC_HCONN_ERROR;
                            if (Trace.isOn)
                                Trace.traceData(this, "getMsg2Int (cc=" + completionCode + ", rc=" + reasonCode.x + ")", null);
                            if (Trace.isOn)
                                Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,int,Pint,Pint)", 4);
                        }
                        else
                        {
                            if (!this.resourceOpen)
                            {
                                completionCode.x = MQC.MQCC_FAILED;
                                reasonCode.x = MQC.MQRC_HOBJ_ERROR;
                                if (Trace.isOn)
                                    Trace.traceData(this, "getMsg2Int (cc=" + completionCode + ", rc=" + reasonCode.x + ")", null);
                                if (Trace.isOn)
                                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,int,Pint,Pint)", 5);
                            }
                            else
                            {
                                if (Trace.isOn)
                                {
                                    Trace.traceData(this, "get options = " + getOptions.options + "\nwait interval = " + getOptions.waitInterval, null);
                                    Trace.traceData(this, "message id: ", message.getMessageId());
                                    Trace.traceData(this, "correlation id: ", message.getCorrelationId());
                                }
                                // The buffer's limit, equal to bufferSize, is passed as the
                                // available length; the session fills dataLength with the
                                // message's length.
                                this.osession.MQGET(this.hconn, this.phobj.getHobj(), message, getOptions, buffer.limit(), buffer, dataLength, completionCode, reasonCode);
                                // On reason 2010 the get is retried once with a buffer exactly
                                // dataLength.x bytes long; a second failure is returned as is,
                                // with no further retry.
                                if (completionCode.x != MQC.MQCC_OK && reasonCode.x == 2010)
                                {
                                    if (Trace.isOn)
                                        Trace.traceData(this, "Retrying MQGET with buffer size reduced to " + dataLength.x, null);
                                    buffer = java.nio.ByteBuffer.wrap(new byte[dataLength.x]);
                                    this.osession.MQGET(this.hconn, this.phobj.getHobj(), message, getOptions, buffer.limit(), buffer, dataLength, completionCode, reasonCode);
                                }
                                if (Trace.isOn)
                                    Trace.traceData(this, "ProviderMessage is " + dataLength.x + " bytes long.", null);
                                // Match options go back to the caller's original value whatever
                                // the outcome, but ids are put back only on failure, so a
                                // successful get leaves the received ids in the message.
                                if (savedMessageId != null || savedCorrelationId != null)
                                    getOptions.matchOptions = savedMatchOptions;
                                if (completionCode.x == MQC.MQCC_FAILED)
                                {
                                    if (savedMessageId != null)
                                        message.setMessageId(savedMessageId);
                                    if (savedCorrelationId != null)
                                        message.setCorrelationId(savedCorrelationId);
                                }
                                // This runs even after a failure. For example, a 100-byte buffer
                                // and a dataLength of 250 pass 100 bytes; a 300-byte buffer
                                // holding 250 bytes passes 250.
                                message.setMessageData(buffer, java.lang.Math.min(buffer.limit(), dataLength.x));
                                if (Trace.isOn)
                                    Trace.traceData(this, "getMsg2Int completed with cc=" + completionCode.x + ", rc=" + reasonCode.x + ")", null);
                                if (Trace.isOn)
                                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "getMsg2Int(MQMsg2,MQGetMessageOptions,int,Pint,Pint)", 6);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the registration and references a queue holds on its connection; the base close
        /// runs first, and an exception from it skips the clean-up steps that follow.
        /// </summary>
        [Throws(new string[] { "com.ibm.mq.MQException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void close()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "close()");
            base.close();
            // Unregistering is skipped when no connection reference was ever set or close already
            // ran.
            if (this.connectionReference != null)
                this.connectionReference.unregisterQueue(this);
            // With mgr null, getMsg2Int can no longer obtain a session; the barrier orders this
            // write before the connection reference is cleared.
            this.mgr = null;
            System.Threading.Thread.MemoryBarrier();
            this.connectionReference = null;
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQQueue", "close()");
        }
    }
}
