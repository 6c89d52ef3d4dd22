/*
 * Wraps each registered message-consumer callback in a ConsumerProxy that routes deliveries
 * through the get interceptor, and later reconciles the caller's get options. beforeMQCB runs
 * validate, resolves the queue object for the handle, copies the get options, builds the proxy
 * around the original callback function and installs it in the callback descriptor. When the
 * queue's policy has a nonzero quality of protection, it also clears bit 64 in the caller's get
 * options. afterMQCB finds the proxy again and sets bit 64 back if the copy held by the proxy had
 * it, so the bit is restored only when afterMQCB runs for the same descriptor.
 */
using System;
using IKVM.Runtime;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.ese.service;
using com.ibm.mq.ese.nls;

namespace com.ibm.mq.ese.intercept
{
    [global::IKVM.Attributes.Implements(new string[] { "com.ibm.mq.ese.intercept.JmqiCBInterceptor" })]
    public class JmqiCBInterceptorImpl : global::com.ibm.mq.ese.intercept.AbstractJmqiInterceptor, global::com.ibm.mq.ese.intercept.JmqiCBInterceptor
    {
        internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/JmqiCBInterceptorImpl.java";
        // Java class name, set in the static constructor and used as the component name for
        // failure data capture and error logging.
        private static readonly System.String CLASS;
        
        public JmqiCBInterceptorImpl() : base()
        {
        }

        // Both checks always run, so a call that fails both traces both skip messages; the result
        // is true only when the operation has bit 256 set and the callback type has bit 1 set.
        private bool validate(int operation, global::com.ibm.mq.jmqi.MQCBD callbackDesc)
        {
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "validate(int, MQCBD)");
                int result = 1;
                if (!isOptionSet(operation, 256))
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "validate(int, MQCBD)", "not MQOP_REGISTER, skipping", "");
                    result = 0;
                }
                if (!isOptionSet(callbackDesc.getCallbackType(), 1))
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "validate(int, MQCBD)", "not MQCBT_MESSAGE_CONSUMER, skipping", "");
                    result = 0;
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "validate(int, MQCBD)");
                return result != 0;
            }
        }
        
        public virtual void  beforeMQCB(com.ibm.mq.jmqi.handles.Hconn hconn, int operation, global::com.ibm.mq.jmqi.MQCBD callbackDesc, com.ibm.mq.jmqi.handles.Hobj hobj, global::com.ibm.mq.jmqi.MQMD msgDesc, global::com.ibm.mq.jmqi.MQGMO getMsgOpts, com.ibm.mq.jmqi.handles.Pint cc, com.ibm.mq.jmqi.handles.Pint rc)
        {
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "beforeMQCB(Hconn, int, MQCBD, Hobj, MQMD, MQGMO, Pint, Pint)", new object[] {hconn, global::java.lang.Integer.valueOf(operation), callbackDesc, hobj, msgDesc, getMsgOpts, cc, rc});
                System.String thisMethod = "beforeMQCB";
                try
                {
                    // The original callback is read before validation but wrapped only when
                    // validation passes; otherwise the descriptor is left as given.
                    global::com.ibm.mq.jmqi.MQConsumer @delegate = callbackDesc.getCallbackFunction();
                    if (!validate(operation, callbackDesc))
                    {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "beforeMQCB(Hconn, int, MQCBD, Hobj, MQMD, MQGMO, Pint, Pint)");
                        return ;
                    }
                    // An EseMQException raised from here up to setCallbackFunction leaves the
                    // original consumer registered and unwrapped.
                    global::com.ibm.mq.ese.intercept.SmqiObject smqiObject = getSmqiObject(hconn, hobj, thisMethod);
                    // The proxy keeps this copy, which is taken before bit 64 is cleared below, so
                    // it still records the caller's original setting for afterMQCB.
                    global::com.ibm.mq.jmqi.MQGMO getMsgOpts_copy = mqService.copyGetMsgOpts(getMsgOpts);
                    // The proxy constructor rejects null arguments with IllegalArgumentException,
                    // which is not an EseMQException and so is not handled by this catch.
                    com.ibm.mq.ese.intercept.ConsumerProxy proxy = new com.ibm.mq.ese.intercept.ConsumerProxy(@delegate, callbackDesc.getMaxMsgLength(), smqiObject, msgDesc, getMsgOpts_copy, env);
                    // Each proxy receives the interceptor current at registration time; a later
                    // setJmqiGetInterceptor call does not reach proxies already installed.
                    proxy.setGetInterceptor(getInterceptor);
                    callbackDesc.setCallbackFunction(proxy);
                    // Bit 64 is cleared in the caller's options only when the policy's quality of
                    // protection is nonzero; when it is zero, the options stay unchanged.
                    if (smqiObject.getSecPolicy().getQop() != 0)
                    {
                        int options = getMsgOpts.getOptions();
                        options &= ~64;
                        getMsgOpts.setOptions(options);
                    }
                }
                catch (EseMQException e)
                {
                    // The exception is recorded as failure data under probe MP001001 and logged,
                    // and its reason is written into cc and rc.
                    global::java.util.HashMap values = new global::java.util.HashMap();
                    values.put("exception", e);
                    com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, thisMethod, "MP001001", values, null);
                    setErrorReasonCode(cc, rc, e.getReason());
                    global::com.ibm.mq.ese.nls.AmsErrorMessages.logException(CLASS, thisMethod, e);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "beforeMQCB(Hconn, int, MQCBD, Hobj, MQMD, MQGMO, Pint, Pint)", e);
                    setErrorReasonCode(cc, rc, e.getReason());
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "beforeMQCB(Hconn, int, MQCBD, Hobj, MQMD, MQGMO, Pint, Pint)", new object[] {hconn, global::java.lang.Integer.valueOf(operation), callbackDesc, hobj, msgDesc, getMsgOpts, cc, rc});
            }
        }
        
	[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.service.EseMQException" })]
        public virtual void  afterMQCB(com.ibm.mq.jmqi.handles.Hconn hconn, int operation, global::com.ibm.mq.jmqi.MQCBD callbackDesc, com.ibm.mq.jmqi.handles.Hobj hobj, global::com.ibm.mq.jmqi.MQMD msgDesc, global::com.ibm.mq.jmqi.MQGMO getMsgOpts, com.ibm.mq.jmqi.handles.Pint cc, com.ibm.mq.jmqi.handles.Pint rc)
        {
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "afterMQCB(Hconn, int, MQCBD, Hobj, MQMD, MQGMO, Pint, Pint)", new object[] {hconn, global::java.lang.Integer.valueOf(operation), callbackDesc, hobj, msgDesc, getMsgOpts, cc, rc});
                // The same validation as in beforeMQCB decides whether there is anything to
                // restore.
                if (!validate(operation, callbackDesc))
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "afterMQCB(Hconn, int, MQCBD, Hobj, MQMD, MQGMO, Pint, Pint)");
                    return ;
                }
                com.ibm.mq.jmqi.MQConsumer wrappedConsumer = callbackDesc.getCallbackFunction();
                // Only a ConsumerProxy carries the saved options; any other callback function
                // leaves the caller's options as they are.
                if (wrappedConsumer is global::com.ibm.mq.ese.intercept.ConsumerProxy)
                {
                    global::com.ibm.mq.ese.intercept.ConsumerProxy consumerProxy = (global::com.ibm.mq.ese.intercept.ConsumerProxy) wrappedConsumer;
                    // Bit 64 is only ever set here, never cleared: if the saved copy had it, the
                    // caller's options get it back, undoing the clear in beforeMQCB.
                    if (isOptionSet(consumerProxy.getGetMsgOpts().getOptions(), 64))
                    {
                        int options = getMsgOpts.getOptions();
                        options |= 64;
                        getMsgOpts.setOptions(options);
                    }
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "afterMQCB(Hconn, int, MQCBD, Hobj, MQMD, MQGMO, Pint, Pint)", new object[] {hconn, global::java.lang.Integer.valueOf(operation), callbackDesc, hobj, msgDesc, getMsgOpts, cc, rc});
            }
        }
        public virtual void  setJmqiGetInterceptor(com.ibm.mq.ese.intercept.JmqiGetInterceptor getInterceptor)
        {
            this.getInterceptor = getInterceptor;
        }
        // Handed to every proxy created after it is set; null until setJmqiGetInterceptor runs.
        private com.ibm.mq.ese.intercept.JmqiGetInterceptor getInterceptor;
        static JmqiCBInterceptorImpl()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.intercept.JmqiCBInterceptorImpl", "static", "SCCS id", sccsid);
            CLASS = ikvm.@internal.ClassLiteral<JmqiCBInterceptorImpl>.Value.getName();
        }
    }
	
}
