/*
 * Cleans up interception state after a queue handle is closed. afterMQCLOSE looks up the
 * connection context for the connection handle and frees the closing object handle in it. It then
 * removes any temporary queue information held in the shared container under that handle and the
 * context's queue manager name.
 */
using System;
using IKVM.Runtime;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.ese.service;
using com.ibm.mq.ese.nls;

namespace com.ibm.mq.ese.intercept
{
    [global::IKVM.Attributes.Implements(new string[] { "com.ibm.mq.ese.intercept.JmqiCloseInterceptor" })]
    public class JmqiCloseInterceptorImpl : global::com.ibm.mq.ese.intercept.AbstractJmqiInterceptor, global::com.ibm.mq.ese.intercept.JmqiCloseInterceptor
    {
        internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/JmqiCloseInterceptorImpl.java";
        // Java class name, assigned in the static constructor and used as the component name in
        // failure data and logs.
        private static readonly System.String CLASS;

        public JmqiCloseInterceptorImpl()
            : base()
        {
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void afterMQCLOSE(global::com.ibm.mq.jmqi.handles.Hobj closingHobj, global::com.ibm.mq.jmqi.handles.Hconn hconn, global::com.ibm.mq.jmqi.handles.Phobj phobj, int options, global::com.ibm.mq.jmqi.handles.Pint cc, global::com.ibm.mq.jmqi.handles.Pint rc)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiCloseInterceptorImpl", "afterMQCLOSE(Hobj, Hconn, Phobj, int, Pint, Pint)", new object[] {closingHobj, hconn, phobj, global::java.lang.Integer.valueOf(options), cc, rc});
            System.String thisMethod = "afterMQCLOSE";
            try
            {
                // The steps run in order and stop at the first EseMQException: if getContext fails
                // nothing is freed, and if free fails the temporary queue information stays in the
                // container.
                com.ibm.mq.ese.intercept.ConnectionContext context = getContext(hconn);
                context.free(closingHobj);
                // The queue manager name is read from the context after the handle is freed, and
                // together with the handle it selects the entry to remove.
                System.String qmgrName = context.getQmgrName();
                contextContainer.removeTempQinfo(closingHobj, qmgrName);
            }
            catch (EseMQException e)
            {
                // A failure is recorded as failure data under probe MP002001 and logged, then its
                // reason is written into cc and rc; the exception is not rethrown, so the method
                // still reaches its exit trace.
                global::java.util.HashMap values = new global::java.util.HashMap();
                values.put("exception", e);
                com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, thisMethod, "MP002001", values, null);
                global::com.ibm.mq.ese.nls.AmsErrorMessages.logException(CLASS, thisMethod, e);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiCloseInterceptorImpl", "afterMQCLOSE(Hobj, Hconn, Phobj, int, Pint, Pint)", e);
                setErrorReasonCode(cc, rc, e.getReason());
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiCloseInterceptorImpl", "afterMQCLOSE(Hobj, Hconn, Phobj, int, Pint, Pint)", new object[] {closingHobj, hconn, phobj, global::java.lang.Integer.valueOf(options), cc, rc});
        }
        
        // Traces the source identifier once at type initialization when tracing is on, then sets
        // CLASS.
        static JmqiCloseInterceptorImpl()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.intercept.JmqiCloseInterceptorImpl", "static", "SCCS id", sccsid);
            CLASS = ikvm.@internal.ClassLiteral<JmqiCloseInterceptorImpl>.Value.getName();
        }
    }
    
}
