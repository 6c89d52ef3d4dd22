/*
 * Wraps an application's message consumer so that each asynchronously delivered message passes
 * through a get interceptor before the wrapped consumer sees it. The constructor stores the
 * wrapped consumer, its length limit, the queue object, and the descriptor and get options used to
 * build a get context on each delivery. setGetInterceptor supplies the interceptor and must be
 * called before any delivery takes the intercepted path. consumer either forwards a callback
 * untouched, or runs afterJmqiGet on the buffer, copies the resulting length and codes back into
 * the callback context, adjusts its call type, and then calls the wrapped consumer.
 */
using System;

namespace com.ibm.mq.ese.intercept
{
    [global::IKVM.Attributes.Implements(new string[] { "com.ibm.mq.jmqi.MQConsumer" })]
    public class ConsumerProxy : global::java.lang.Object, global::com.ibm.mq.jmqi.MQConsumer
    {
        
        // If any of the five reference arguments is null, IllegalArgumentException is thrown
        // before any field is assigned; maxMsgLength is not checked, and a negative value such as
        // -1 means consumer applies no limit of its own.
        public ConsumerProxy(com.ibm.mq.jmqi.MQConsumer @delegate, int maxMsgLength, global::com.ibm.mq.ese.intercept.SmqiObject smqiObject, global::com.ibm.mq.jmqi.MQMD msgDesc, global::com.ibm.mq.jmqi.MQGMO getMsgOpts, global::com.ibm.mq.jmqi.JmqiEnvironment env)
        {
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.ConsumerProxy", "ConsumerProxy(MQConsumer, int, SmqiObject, MQMD, MQGMO, JmqiEnvironment)", new object[] {@delegate, global::java.lang.Integer.valueOf(maxMsgLength), smqiObject, msgDesc, getMsgOpts, env});
                if (@delegate == null)
                {
                    System.String msg = "MQConsumer must not be null";
                    throw new global::java.lang.IllegalArgumentException(msg);
                }
                if (smqiObject == null)
                {
                    System.String msg = "QueueInfo must not be null";
                    throw new global::java.lang.IllegalArgumentException(msg);
                }
                if (env == null)
                {
                    System.String msg = "JmqiEnvironment must not be null";
                    throw new global::java.lang.IllegalArgumentException(msg);
                }
                if (msgDesc == null)
                {
                    System.String msg = "MQMD must not be null";
                    throw new global::java.lang.IllegalArgumentException(msg);
                }
                if (getMsgOpts == null)
                {
                    System.String msg = "MQGMO must not be null";
                    throw new global::java.lang.IllegalArgumentException(msg);
                }
                this.@delegate = @delegate;
                this.delegateMaxMsgLength = maxMsgLength;
                this.smqiObject = smqiObject;
                this.msgDesc = msgDesc;
                this.getMsgOpts = getMsgOpts;
                this.env = env;
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.ConsumerProxy", "ConsumerProxy(MQConsumer, int, SmqiObject, MQMD, MQGMO, JmqiEnvironment)");
            }
        }
        
        // True only when the callback's call type is 6 or 7; every other call type bypasses
        // interception in consumer.
        private bool isCallbackTypeValid(com.ibm.mq.jmqi.MQCBC mqcbc)
        {
            {
                if (mqcbc.getCallType() == 6 || mqcbc.getCallType() == 7)
                    return true;
                else
                    return false;
            }
        }
        
        // On each path, including the failure path, the wrapped consumer is invoked once with the
        // same hconn, descriptor, options, buffer and callback context.
        public virtual void  consumer(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.MQMD md, com.ibm.mq.jmqi.MQGMO gmo, global::java.nio.ByteBuffer buffer, com.ibm.mq.jmqi.MQCBC cbc)
        {
            {

                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.ConsumerProxy", "consumer(Hconn, MQMD, MQGMO, ByteBuffer, MQCBC)", new object[] {hconn, md, gmo, buffer, cbc});
                // Callbacks of any other call type, or ones already carrying a failed completion
                // code, go straight to the wrapped consumer with nothing changed or intercepted.
                if (!isCallbackTypeValid(cbc) || cbc.getCompCode() == global::com.ibm.mq.constants.CMQC.MQCC_FAILED)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.ConsumerProxy", "consumer(Hconn, MQMD, MQGMO, ByteBuffer, MQCBC)", "callback not valid for MQAMS", "");
                    {
                        {
                            {
                                this.@delegate.consumer(hconn, md, gmo, buffer, cbc);
                            }
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.ConsumerProxy", "consumer(Hconn, MQMD, MQGMO, ByteBuffer, MQCBC)");
                            return ;
                        }
                    }
                }
                // The callback's codes and data length are boxed into Pint holders because
                // afterJmqiGet reports its results by writing into them, and they are read back
                // after the call.
                com.ibm.mq.jmqi.handles.Pint compCode = this.env.newPint(cbc.getCompCode());
                com.ibm.mq.jmqi.handles.Pint reason = this.env.newPint(cbc.getReason());
                com.ibm.mq.jmqi.handles.Pint dataLength = this.env.newPint(cbc.getDataLength());
                // A fresh get context is built for each delivery from the descriptor and options
                // stored at construction, not from the md and gmo of this call.
                global::com.ibm.mq.ese.intercept.MQGetContext context = new global::com.ibm.mq.ese.intercept.MQGetContext(msgDesc, getMsgOpts, smqiObject);
                // The limit passed to the interceptor is the callback's buffer length unless the
                // consumer's own non-negative limit is smaller: buffer 4096 with limit 1024 gives
                // 1024, while limit -1 or 8192 leaves 4096.
                int maxMsgLength = cbc.getBufferLength();
                if (delegateMaxMsgLength != -1 && delegateMaxMsgLength >= 0 && delegateMaxMsgLength < maxMsgLength)
                    maxMsgLength = delegateMaxMsgLength;
                com.ibm.mq.jmqi.handles.PbyteBuffer buf = this.env.newPbyteBuffer(buffer);
                com.ibm.mq.jmqi.handles.Pint bufOffset = this.env.newPint(0);
                // getInterceptor must already have been set through setGetInterceptor;
                // afterJmqiGet may change the length, completion code and reason held in the
                // holders.
                getInterceptor.afterJmqiGet(context, hconn, cbc.getHobj(), md, gmo, -1, maxMsgLength, buf, bufOffset, dataLength, compCode, reason);
                // Writing the holder values back means the wrapped consumer sees the interceptor's
                // outcome rather than the values originally delivered.
                cbc.setDataLength(dataLength.x);
                cbc.setCompCode(compCode.x);
                cbc.setReason(reason.x);
                // Success, or a warning with one of the three truncation or conversion reasons,
                // reaches the wrapped consumer as a usable message; any other outcome takes the
                // else branch.
                if (cbc.getCompCode() == global::com.ibm.mq.constants.CMQC.MQCC_OK || (cbc.getCompCode() == global::com.ibm.mq.constants.CMQC.MQCC_WARNING && (cbc.getReason() == global::com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED || cbc.getReason() == global::com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_FAILED || cbc.getReason() == global::com.ibm.mq.constants.CMQC.MQRC_CONVERTED_MSG_TOO_BIG)))
                {
                    if (cbc.getReason() == global::com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED || cbc.getReason() == global::com.ibm.mq.constants.CMQC.MQRC_NONE || cbc.getReason() == global::com.ibm.mq.constants.CMQC.MQRC_CONVERTED_MSG_TOO_BIG)
                    {
                        // For these reasons the call type is forced to 6 unless the get options
                        // carry any of the bits 16, 32 or 2048; an MQRC_TRUNCATED_MSG_FAILED
                        // warning keeps its call type.
                        if ((gmo.getOptions() & 16) != 16 && (gmo.getOptions() & 32) != 32 && (gmo.getOptions() & 2048) != 2048)
                        {
                            cbc.setCallType(6);
                        }
                    }
                    this.@delegate.consumer(hconn, md, gmo, buffer, cbc);
                }
                else
                {
                    // When interception leaves an unusable result, the call type and state become
                    // 5 and 3, which the trace warning reports as suspending the consumer, and the
                    // wrapped consumer still receives the altered context.
                    cbc.setCallType(5);
                    cbc.setState(3);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceWarning(this, "consumer(Hconn, MQMD, MQGMO, ByteBuffer, MQCBC)", "MQGET Interceptor failed, suspending consumer", null);
                    this.@delegate.consumer(hconn, md, gmo, buffer, cbc);
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.ConsumerProxy", "consumer(Hconn, MQMD, MQGMO, ByteBuffer, MQCBC)", new object[] {hconn, md, gmo, buffer, cbc});
            }

        }
        private com.ibm.mq.jmqi.MQConsumer @delegate;
        // Taken from the callback descriptor at registration; a negative value disables the limit
        // in consumer.
        private int delegateMaxMsgLength;
        private com.ibm.mq.ese.intercept.JmqiGetInterceptor getInterceptor;
        private com.ibm.mq.jmqi.JmqiEnvironment env;
        private com.ibm.mq.ese.intercept.SmqiObject smqiObject;
        // In the registration flow these options are a copy taken before any bits are cleared on
        // the caller's options, and the registration interceptor reads them back through
        // getGetMsgOpts.
        private com.ibm.mq.jmqi.MQMD msgDesc;
        private com.ibm.mq.jmqi.MQGMO getMsgOpts;
        internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/ConsumerProxy.java";
        /// <summary> Get the max message length that the Consumer has supplied.
        /// 
        /// </summary>
        /// <returns> the max message length
        /// </returns>
        public virtual int getDelegateMaxMsgLength()
        {
            return delegateMaxMsgLength;
        }
        /// <summary> Set the get interceptor.
        /// 
        /// </summary>
        /// <param name="getInterceptor">
        /// </param>
        public virtual void setGetInterceptor(com.ibm.mq.ese.intercept.JmqiGetInterceptor getInterceptor)
        {
            this.getInterceptor = getInterceptor;
        }
        /// <summary> Return the MQConsumer.
        /// 
        /// </summary>
        /// <returns> the MQConsumer
        /// </returns>
        public virtual com.ibm.mq.jmqi.MQConsumer getDelegate()
        {
            return @delegate;
        }

        /// <summary>Return the GMO. </summary>
        /// <returns> the GMO. 
        /// </returns>
        public virtual com.ibm.mq.jmqi.MQGMO getGetMsgOpts()
        {
            return getMsgOpts;
        }

        // Writes the source identifier to trace once, when the type is initialized, if tracing is
        // on.
        static ConsumerProxy()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.intercept.ConsumerProxy", "static", "SCCS id", sccsid);
        }

    }
}
