/*
 * Tracks queue opens to attach a security policy to each opened object. beforeMQOPEN and
 * beforeSpiOpen both call beforeOpen, which builds an SmqiObject holding the handle, trimmed name,
 * object type, open options and connection context, or returns one already held in
 * contextContainer's temporary queue info. The two entry points differ only in how the open
 * options arrive. afterMQOPEN and afterSpiOpen first parse any policy carried on the returned
 * Hobj, then call afterOpen, which registers the object with its ConnectionContext, resolves the
 * policy and sets up certificates. Errors normally go back through the cc/rc Pint holders, and a
 * failure after a successful open closes the handle again.
 */
namespace com.ibm.mq.ese.intercept
{
    using Pint = com.ibm.mq.jmqi.handles.Pint;
    using com.ibm.msg.client.commonservices.trace;
    using System.Runtime.CompilerServices;
    using System;
    using java.util;
    using ikvm.@internal;
    using com.ibm.mq.jmqi;
    using com.ibm.mq.jmqi.handles;
    using com.ibm.mq.jmqi.system;
    using java.lang;
    using java.nio;
    using java.security;
    using com.ibm.mq.ese.config;
    using com.ibm.mq.ese.core;
    using com.ibm.mq.ese.nls;
    using com.ibm.mq.ese.pki;
    using com.ibm.mq.ese.service;
    using IKVM.Attributes;
    using IKVM.Runtime;

    [Implements(new string[] {
        "com.ibm.mq.ese.intercept.JmqiOpenInterceptor"})]
    public class JmqiOpenInterceptorImpl
        : AbstractJmqiInterceptor, JmqiOpenInterceptor
        , JmqiInterceptor
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Written as trace data by the static constructor when tracing is on; nothing else in this
        // class reads it.
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/JmqiOpenInterceptorImpl.java";

        // Set once in the static constructor from the class literal's name, and used as the class
        // argument to every Trace.ffst and AmsErrorMessages.logException call here.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string CLASS;
        // The body is empty, so calling it has no effect beyond what any static member access does
        // in C#: it makes sure the static constructor has run.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureInitialized2() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(54)]
        public JmqiOpenInterceptorImpl() {
        }

        /// <exception cref="java.lang.IllegalArgumentException"></exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 125, 103, 208, 102, 104, 103, 218, 139, 114, 162, 130, 
            104, 152, 107, 255, 3, 77, 229, 53, 98, 103, 111, 115, 
            109, 103, 178, 113, 130, 116, 157, 109, 136, 103, 176})]
        private SmqiObject beforeOpen(Hconn hconn, MQOD objDesc, int Options, Phobj phobj, Pint cc, Pint rc)
        {
            // Runs before the open for both entry points and returns the SmqiObject that the
            // matching after call expects. It returns null when validation fails or the connection
            // context can't be found; in that case cc/rc carry the reason instead.
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "beforeOpen(final Hconn, final MQOD, final int, Phobj, Pint, Pint)");
            }
            // Passed as the method name to Trace.ffst and logException in the catch below.
            string text = "beforeOpen";
            // The null cc or rc check comes first because every later error path reports through
            // these two holders; with nowhere to put a reason code, the only choice left is to
            // throw.
            if (cc == null || rc == null)
            {
                if (Trace.isOn)
                {
                    Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "beforeOpen(final Hconn, final MQOD, final int, Phobj, Pint, Pint)", "CompCode and Reason must not be null", "");
                }

                throw new java.lang.IllegalArgumentException();
            }
            // With after set to false, the completion-code check is skipped, so only a null hconn,
            // objDesc or phobj can fail here, and validateInput has already filled cc/rc.
            if (!validateInput(false, hconn, objDesc, Options, phobj, cc, rc))
            {
                return null;
            }
            ConnectionContext context;
            try
            {
                context = getContext(hconn);
                // The lookup is keyed on the untrimmed object name plus the queue manager name of
                // this connection.
                TemporaryQueueInfo temporaryQueueInfo = contextContainer.getTemporaryQueueInfo(objDesc.getObjectName(), context.getQmgrName());
                if (temporaryQueueInfo != null && temporaryQueueInfo.getModelQinfo() != null)
                {
                    // An object already recorded for this name is returned as is, so a repeat open
                    // shares that SmqiObject and its policy instead of getting a new one.
                    return temporaryQueueInfo.getModelQinfo();
                }
            }
            catch (EseMQException ex)
            {
                EseMQException ex2 = ByteCodeHelper.MapException<EseMQException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                EseMQException e = ex2;
                HashMap hashMap = new HashMap();
                hashMap.put("exception", e);
                Trace.ffst(CLASS, text, "MP005003", hashMap, null);
                AmsErrorMessages.logException(CLASS, text, e);
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "beforeOpen(final Hconn, final MQOD, final int, Phobj, Pint, Pint)", e);
                }
                // Copies the exception's own reason into rc, then returns null so the caller has
                // no SmqiObject to pass on.
                setErrorReasonCode(cc, rc, e.getReason());
                return null;
            }
            SmqiObject.EnsureInitialized();
            // The handle is read from phobj before the open has run; afterOpen replaces it when
            // its integer value is still 0.
            SmqiObject result = new SmqiObject(phobj.getHobj(), context);
            // Trimmed here so name comparisons ignore padding; a null name stays null.
            result.setObjectName(objDesc.getObjectName() != null ? java.lang.String.instancehelper_trim(objDesc.getObjectName()) : null);
            result.setMqObjectType(objDesc.getObjectType());
            // The options are stored unmodified; for the SPI path these are the integer taken from
            // SpiOpenOptions.getOptions().
            result.setOpenOpts(Options);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "beforeOpen(final Hconn, final MQOD, final int, Phobj, Pint, Pint)");
            }
            return result;
        }

        /// <exception cref="com.ibm.mq.ese.service.EseMQException"></exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 187, 103, 223, 3, 108, 140, 103, 99, 186, 99, 250, 69, 
            102, 138, 103, 191, 5})]
        [Throws(new string[] {
            "com.ibm.mq.ese.service.EseMQException"})]
        private void readPolicyIfAvailable(Phobj phobj, SmqiObject eseObject, Hconn hconn)
        {
            // Parses a policy only when the opened Hobj carries both a policy buffer and an error
            // queue name. If either is null, eseObject is left untouched and determinePolicy later
            // asks policyService instead.
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "readPolicyIfAvailable(Phobj, SmqiObject, hconn)", new object[] {
                    phobj,
                    eseObject,
                    hconn});
            }
            string aMSErrorQueue = phobj.getHobj().getAMSErrorQueue();
            byte[] aMSPolicy = phobj.getHobj().getAMSPolicy();
            if (Trace.isOn)
            {
                if (aMSPolicy == null)
                {
                    Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "readPolicyIfAvailable(Phobj, SmqiObject, hconn)", "Policy in hobj is null", "");
                }
                if (aMSErrorQueue == null)
                {
                    Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "readPolicyIfAvailable(Phobj, SmqiObject, hconn)", "errorQueue in hobj is null", "");
                }
            }
            // Both values are needed, because the parsed policy is stored together with its error
            // queue name.
            if (aMSErrorQueue != null && aMSPolicy != null)
            {
                storeSecurityInfoInSmqiObject(eseObject, aMSPolicy, aMSErrorQueue, hconn);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "readPolicyIfAvailable(Phobj, SmqiObject, hconn)", new object[] {
                    phobj,
                    eseObject,
                    hconn});
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            162, 74, 102, 110, 118, 109, 103, 178, 114, 103, 191, 34, 108, 
            127, 9})]
        private void processExceptionAfterOpen(Hconn hconn, Phobj phobj, string errorMethod, java.lang.Exception @internal, int reasonOnError, Pint cc, Pint rc)
        {
            // Shared failure path once the open has succeeded. It records an FFST and a log entry,
            // closes the handle, overwrites cc/rc with reasonOnError, and saves a JmqiException in
            // the thread-local state.
            HashMap hashMap = new HashMap();
            hashMap.put("exception", @internal);
            Trace.ffst(CLASS, "processExceptionAfterOpen", "MP005001", hashMap, null);
            // errorMethod only names the source in the log; the FFST always carries this method's
            // own name and probe MP005001.
            AmsErrorMessages.logException(CLASS, errorMethod, @internal);
            if (Trace.isOn)
            {
                Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "processExceptionAfterOpen()Hconn, Phobj, String, Exception, int, Pint, Pint", @internal);
            }
            // Closes the handle that the open just produced, passing 0 as close options. This call
            // writes its own result into cc/rc, which the trace line below shows.
            jmqi.MQCLOSE(hconn, phobj, 0, cc, rc);
            if (Trace.isOn)
            {
                Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "processExceptionAfterOpen", new StringBuilder().append((object)"MQCLOSE called, CC: ").append(cc).append(" RC: ").append(rc).ToString(), "");
            }
            // This step must come after MQCLOSE. Otherwise a successful close would leave cc/rc
            // showing success, and the caller would not see the failure that caused the close.
            setErrorReasonCode(cc, rc, reasonOnError);
            // Built from cc.x and rc.x after they were overwritten, so the stored exception
            // carries reasonOnError with the original exception as its cause.
            JmqiException @lastException = new JmqiException(env, 0, null, cc.x, rc.x, @internal);
            getTls().lastException = @lastException;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 72, 103, 208, 102, 104, 103, 218, 171, 106, 103, 247, 69, 
            115, 114, 129, 99, 114, 176, 130, 250, 76, 226, 53, 97, 103, 
            110, 115, 108, 103, 177, 112, 193, 105, 109, 136, 135, 147, 114, 
            98, 150, 110, 255, 56, 83, 229, 47, 98, 245, 80, 229, 50, 98, 
            245, 77, 226, 53, 98, 110, 149, 98, 245, 70, 226, 61, 98, 213, 
            103, 176})]
        private void afterOpen(SmqiObject smqiObject, Hconn hconn, MQOD objDesc, int Options, Phobj phobj, Pint cc, Pint rc)
        {
            // Runs after the open has completed. It checks the inputs, attaches the handle,
            // registers the object with the connection, and sets the security policy. Any checked
            // failure while setting the policy closes the handle through
            // processExceptionAfterOpen, and a reason code is chosen for each exception type.
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterOpen(SmqiObject, Hconn, MQOD, int, Phobj, Pint, Pint)");
            }
            string text = "afterOpen";
            if (cc == null || rc == null)
            {
                if (Trace.isOn)
                {
                    Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterOpen(SmqiObject, Hconn, MQOD, int, Phobj, Pint, Pint)", "CompCode and Reason must not be null", "");
                }

                throw new java.lang.IllegalArgumentException();
            }
            // This only traces; the failed completion code itself is handled by validateInput just
            // below.
            if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED && Trace.isOn)
            {
                Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterOpen(SmqiObject, Hconn, MQOD, int, Phobj, Pint, Pint)", "Error detected in MQOPEN: reason ", rc);
            }
            // With after set to true, a failed open also makes validateInput return false. In that
            // case cc/rc keep the values the open set, and two FFSTs are raised, MP005002 and then
            // MP005004.
            if (!validateInput(true, hconn, objDesc, Options, phobj, cc, rc))
            {
                Trace.ffst(CLASS, text, "MP005004", null, null);
                return;
            }
            // A null object means the before call returned null or was skipped. This is treated as
            // a caller error and thrown, not reported through cc/rc.
            if (smqiObject == null)
            {
                Trace.ffst(CLASS, text, "MP005005", null, null);
                string msg = "qinfo == null";

                throw new java.lang.IllegalArgumentException(msg);
            }
            ConnectionContext connectionContext;
            try
            {
                // If this lookup fails, the method returns before anything is registered and does
                // not close the handle.
                connectionContext = getContext(hconn);
            }
            catch (EseMQException ex)
            {
                EseMQException ex2 = ByteCodeHelper.MapException<EseMQException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                EseMQException e = ex2;
                HashMap hashMap = new HashMap();
                hashMap.put("exception", e);
                Trace.ffst(CLASS, text, "MP005006", hashMap, null);
                AmsErrorMessages.logException(CLASS, text, e);
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterOpen(SmqiObject, Hconn, MQOD, int, Phobj, Pint, Pint)", e);
                }
                setErrorReasonCode(cc, rc, e.getReason());
                return;
            }
            Hobj hobj = phobj.getHobj();
            // A zero integer handle means the object was built before the open assigned a real
            // handle, so the handle from phobj takes its place. A reused object whose handle is
            // non-zero keeps its original handle.
            if (smqiObject.getHobj().getIntegerHandle() == 0)
            {
                smqiObject.setHobj(hobj);
            }
            // The object is added to the connection before its policy is known, so it is already
            // registered when any of the catches below close the handle.
            connectionContext.addSmqiObject(smqiObject);
            try
            {
                // An object must pass both the object-type test and the open-option test to be
                // intercepted. Otherwise it gets a none policy, which replaces any policy
                // readPolicyIfAvailable stored from the Hobj.
                if (isInterceptedMqObjectType(objDesc) && isInterceptedMqOperation(Options))
                {
                    determinePolicy(hconn, objDesc, Options, phobj.getHobj(), smqiObject);
                }
                else
                {
                    smqiObject.setSecPolicy(policyService.createNonePolicy(""));
                }
                // The sign-algorithm check runs for both branches, so it also applies to a policy
                // that came from determinePolicy.
                if (isSHA2(smqiObject.getSecPolicy()))
                {
                    checkSHA2Available(smqiObject.getSecPolicy().getSignAlg());
                }
            }
            catch (EseMQException ex)
            {
                EseMQException ex2 = ByteCodeHelper.MapException<EseMQException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                EseMQException ex3 = ex2;
                // The reason is fixed at MQRC_SECURITY_ERROR here, not taken from the exception's
                // own reason as afterMQOPEN does for policy parse errors.
                processExceptionAfterOpen(hconn, phobj, text, ex3, com.ibm.mq.constants.CMQC.MQRC_SECURITY_ERROR, cc, rc);
            }
            catch (MissingCertificateException ex4)
            {
                MissingCertificateException ex5 = ByteCodeHelper.MapException<MissingCertificateException>(ex4, ByteCodeHelper.MapFlags.NoRemapping);
                MissingCertificateException ex6 = ex5;
                processExceptionAfterOpen(hconn, phobj, text, ex6, com.ibm.mq.constants.CMQC.MQRC_SECURITY_ERROR, cc, rc);
            }
            catch (AMBIException ex7)
            {
                AMBIException ex8 = ByteCodeHelper.MapException<AMBIException>(ex7, ByteCodeHelper.MapFlags.NoRemapping);
                AMBIException ex9 = ex8;
                // An AMBIException caused by a GeneralSecurityException is reported as a security
                // error; any other cause is reported as not authorized.
                if (java.lang.Throwable.instancehelper_getCause(ex9) is GeneralSecurityException)
                {
                    processExceptionAfterOpen(hconn, phobj, text, ex9, com.ibm.mq.constants.CMQC.MQRC_SECURITY_ERROR, cc, rc);
                }
                else
                {
                    processExceptionAfterOpen(hconn, phobj, text, ex9, com.ibm.mq.constants.CMQC.MQRC_NOT_AUTHORIZED, cc, rc);
                }
            }
            catch (global::System.Exception ex10)
            {
                java.lang.Exception ex11 = ByteCodeHelper.MapException<java.lang.Exception>(ex10, ByteCodeHelper.MapFlags.None);
                // MapException returns null for exceptions that have no java.lang.Exception
                // mapping. Those are rethrown unchanged, and the open handle stays open.
                if (ex11 == null)
                {
                    throw;
                }
                java.lang.Exception ex12 = ex11;
                processExceptionAfterOpen(hconn, phobj, text, ex12, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, cc, rc);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterOpen(SmqiObject, Hconn, MQOD, int, Phobj, Pint, Pint)");
            }
        }

        [LineNumberTable(new byte[] {
            159, 46, 130, 109, 103, 218, 118, 130, 99, 111, 103, 218, 118, 
            130, 99, 111, 103, 218, 118, 130, 100, 111, 103, 218, 118, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool validateInput(bool after, Hconn hconn, MQOD objDesc, int Options, Phobj phobj, Pint cc, Pint rc)
        {
            // The checks run in a fixed order and the first failure wins. The completion-code
            // check (only when after is true) comes first, then null hconn, objDesc and phobj.
            // Each null check writes its own reason into cc/rc and raises its own FFST probe, but
            // the completion-code check leaves cc/rc as they were.
            int num = after ? 1 : 0;
            // cc.x is read without a null check, so callers must have rejected a null cc before
            // calling; beforeOpen and afterOpen both do.
            if (num != 0 && cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
            {
                if (Trace.isOn)
                {
                    Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "validateInput(final Hconn, final MQOD, final int, Phobj, Pint, Pint)", "skipping because CompCode is MQCC_FAILED", "");
                }

                Trace.ffst(CLASS, "validateInput", "MP005002", null, null);
                return false;
            }
            if (hconn == null)
            {
                setErrorReasonCode(cc, rc, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR);
                if (Trace.isOn)
                {
                    Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "validateInput(final Hconn, final MQOD, final int, Phobj, Pint, Pint)", "Hconn must not be null", "");
                }

                Trace.ffst(CLASS, "validateInput", "MP005007", null, null);
                return false;
            }
            if (objDesc == null)
            {
                // The reason code for a null object descriptor is a literal, unlike the named
                // constants used for the other two null checks.
                setErrorReasonCode(cc, rc, 2044);
                if (Trace.isOn)
                {
                    Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "validateInput(final Hconn, final MQOD, final int, Phobj, Pint, Pint)", "MQOD must not be null", "");
                }

                Trace.ffst(CLASS, "validateInput", "MP005008", null, null);
                return false;
            }
            if (phobj == null)
            {
                setErrorReasonCode(cc, rc, com.ibm.mq.constants.CMQC.MQRC_HOBJ_ERROR);
                if (Trace.isOn)
                {
                    Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "validateInput(final Hconn, final MQOD, final int, Phobj, Pint, Pint)", "Phobj must not be null", "");
                }

                Trace.ffst(CLASS, "validateInput", "MP005009", null, null);
                return false;
            }
            return true;
        }

        /// <exception cref="com.ibm.mq.ese.service.EseMQException"></exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 230, 99, 161, 103, 252, 70, 135, 108, 108, 145, 103, 105})]
        [Throws(new string[] {
            "com.ibm.mq.ese.service.EseMQException"})]
        private void storeSecurityInfoInSmqiObject(SmqiObject eseObject, byte[] policy, string errorQueue, Hconn hconn)
        {
            // readPolicyIfAvailable already skips null, so this check only matters for other
            // callers.
            if (policy == null)
            {
                return;
            }
            if (Trace.isOn)
            {
                Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "storeSecurityInfoInSmqiObject(SmqiObject, byte[], String, Hconn)", "Received policy from queue manager, buffer limit: ", java.lang.String.valueOf(policy.Length));
            }
            // The buffer covers the whole array, so the trace above reports the full policy
            // length.
            ByteBuffer context = ByteBuffer.wrap(policy);
            // New Pint holders are passed to policyFromPcf; nothing in this method reads them
            // afterwards.
            Pint newPint = env.newPint();
            Pint newPint2 = env.newPint();
            SecurityPolicy securityPolicy = policyService.policyFromPcf(context, newPint, newPint2, hconn);
            // The error queue name from the Hobj is set on the parsed policy before the policy is
            // stored. A non-null getSecPolicy() later tells determinePolicy that no policy lookup
            // is needed.
            securityPolicy.setErrorQName(errorQueue);
            eseObject.setSecPolicy(securityPolicy);
        }

        [LineNumberTable(new byte[] {
            162, 24, 255, 35, 69, 106, 223, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isInterceptedMqObjectType(MQOD od)
        {
            // Returns true only for the five object-type values listed. Any other type is traced
            // and makes afterOpen assign a none policy.
            int num = (od.getObjectType() == 1 || od.getObjectType() == 1002 || od.getObjectType() == 1004 || od.getObjectType() == 1003 || od.getObjectType() == 1005) ? 1 : 0;
            if (num == 0 && Trace.isOn)
            {
                Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptImpl", "isInterceptedMqObjectType(MQOD)", "MQOT object not relevant ", java.lang.String.valueOf(od.getObjectType()));
            }
            return num != 0;
        }

        [LineNumberTable(new byte[] {
            162, 46, 255, 25, 69, 106, 219})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isInterceptedMqOperation(int openOption)
        {
            // Returns true if isOptionSet reports any one of the five listed option values for
            // openOption. If none is set, the value is traced and the open is treated as not
            // intercepted.
            int num = (isOptionSet(openOption, 8) || isOptionSet(openOption, 1) || isOptionSet(openOption, 4) || isOptionSet(openOption, 2) || isOptionSet(openOption, 16)) ? 1 : 0;
            if (num == 0 && Trace.isOn)
            {
                Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptImpl", "isInterceptedMqOperation(int)", "MQOO options not relevant ", java.lang.String.valueOf(openOption));
            }
            return num != 0;
        }

        /// <exception cref="com.ibm.mq.ese.service.EseMQException"></exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 219, 141, 110, 151, 161, 114, 105, 176, 105, 149, 104, 103, 
            252, 69, 114})]
        [Throws(new string[] {
            "com.ibm.mq.ese.service.EseMQException",
            "com.ibm.mq.ese.config.ConfigException",
            "com.ibm.mq.ese.service.UserMapException",
            "com.ibm.mq.ese.core.AMBIException"})]
        private void determinePolicy(Hconn hconn, MQOD objDesc, int openOptions, Hobj hobj, SmqiObject eseObject)
        {
            // Looked up again from hconn rather than taken from eseObject, so it needs a live
            // context for the connection.
            string qmgrName = getContext(hconn).getQmgrName();
            // A non-empty resolved name marks an object that was resolved on an earlier open. The
            // new handle is only recorded as a child of its temporary queue info, and the policy
            // lookup and initCrypto are both skipped. getResolvedName must not be null here,
            // because its length is read.
            if (java.lang.String.instancehelper_length(eseObject.getResolvedName()) != 0)
            {
                contextContainer.addTempQinfoChild(eseObject.getResolvedName(), qmgrName, hobj);
                return;
            }
            // The trimmed object name becomes the resolved name. It is also the name used in the
            // policy lookup below and in any temporary queue info created for a model queue.
            eseObject.setResolvedName(java.lang.String.instancehelper_trim(objDesc.getObjectName()));
            if (eseObject.isModelQueue())
            {
                // Creates the temporary queue info in contextContainer. This is the record that
                // beforeOpen looks up on a later open and can return as the model SmqiObject.
                contextContainer.newTempQinfo(hconn, qmgrName, eseObject);
            }
            // A policy already stored from the Hobj by readPolicyIfAvailable is kept, and
            // policyService is asked only when none was stored.
            if (eseObject.getSecPolicy() == null)
            {
                SecurityPolicy policy = policyService.getPolicy(qmgrName, eseObject.getResolvedName(), hconn);
                eseObject.setSecPolicy(policy);
                if (Trace.isOn)
                {
                    Trace.traceInfo(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "determinePolicy(Hconn, MQOD, int, Hobj, SmqiObject)", "found policy: ", eseObject.getSecPolicy());
                }
            }
            // Runs for every newly resolved object, including one whose policy came from the Hobj.
            initCrypto(eseObject, eseObject.getSecPolicy(), openOptions);
        }

        [LineNumberTable(561)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isSHA2(SecurityPolicy policy)
        {
            // This is an exact, case-sensitive comparison of getSignAlg() against four literal
            // names. Any other algorithm name, or a null one, gives false, and checkSHA2Available
            // is not called.
            return java.lang.String.instancehelper_equals("SHA224withRSA", policy.getSignAlg()) || java.lang.String.instancehelper_equals("SHA2withRSA", policy.getSignAlg()) || java.lang.String.instancehelper_equals("SHA3withRSA", policy.getSignAlg()) || java.lang.String.instancehelper_equals("SHA5withRSA", policy.getSignAlg());
        }

        /// <exception cref="com.ibm.mq.ese.service.EseMQException"></exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 170, 216, 97, 102, 109, 114, 107})]
        [Throws(new string[] {
            "com.ibm.mq.ese.service.EseMQException"})]
        private void checkSHA2Available(string signatureAlgorithm)
        {
            NoSuchAlgorithmException ex;
            try
            {
                throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.PKCS7");
            }
            catch (NoSuchAlgorithmException ex2)
            {
                ex = ByteCodeHelper.MapException<NoSuchAlgorithmException>(ex2, ByteCodeHelper.MapFlags.NoRemapping);
            }
            NoSuchAlgorithmException @internal = ex;
            // The algorithm name is placed in the message inserts under the key
            // AMS_INSERT_SIGNATURE_ALGORITHM, so the logged message can name it.
            HashMap hashMap = new HashMap();
            hashMap.put("AMS_INSERT_SIGNATURE_ALGORITHM", signatureAlgorithm);
            EseMQException ex3 = new EseMQException(AmsErrorMessages.qq, hashMap, @internal);
            // The reason is set to MQRC_SECURITY_ERROR, the same code afterOpen's EseMQException
            // catch reports.
            ex3.setReason(com.ibm.mq.constants.CMQC.MQRC_SECURITY_ERROR);
            throw ex3;
        }

        /// <exception cref="com.ibm.mq.ese.config.ConfigException"></exception>
        /// <exception cref="com.ibm.mq.ese.service.UserMapException"></exception>
        /// <exception cref="com.ibm.mq.ese.core.AMBIException"></exception>
        /// <exception cref="com.ibm.mq.ese.pki.MissingCertificateException"></exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 247, 103, 99, 161, 113, 109, 112, 167, 108, 103, 143, 158, 
            255, 10, 72, 226, 58, 98, 115, 104, 98, 115, 136})]
        [Throws(new string[] {
            "com.ibm.mq.ese.pki.MissingCertificateException",
            "com.ibm.mq.ese.config.ConfigException",
            "com.ibm.mq.ese.service.UserMapException",
            "com.ibm.mq.ese.core.AMBIException"})]
        private void initCrypto(SmqiObject eseObject, SecurityPolicy policy, int openOptions)
        {
            // qop 0 means no protection: the method returns at once, the connection is not marked
            // protected, and no user is attached.
            int qop = policy.getQop();
            if (qop == 0)
            {
                return;
            }
            // The connection is marked protected before the capability check, so it stays marked
            // even when the ConfigException below is thrown.
            eseObject.getContext().isProtectedConn().set(true);
            // A container that is not crypto capable fails with a ConfigException wrapping
            // UnsupportedOperationException.
            if (!contextContainer.isCryptoCapable())
            {
                ConfigException ex = new ConfigException(new java.lang.UnsupportedOperationException());
                throw ex;
            }
            try
            {
                // The user credentials are attached to the object for every qop other than 0, not
                // only for the case that loads recipient certificates.
                EseUser eseUser = identityService.getCredentials();
                eseObject.setUser(eseUser);
                // Recipient certificates are loaded only when qop is 2 and option 16 is set. They
                // come from the user's key store for the DNs listed in the policy and are stored
                // back on that same policy object.
                if (qop == 2 && isOptionSet(openOptions, 16))
                {
                    java.security.cert.X509Certificate[] certificates = certAccess.loadCertificates(eseUser.getKeyStore(), eseUser.getPkiSpec(), policy.getRecipientDNs());
                    policy.setRecipientsCertificates(certificates);
                }
            }
            catch (MissingCertificateException ex2)
            {
                MissingCertificateException ex3 = ByteCodeHelper.MapException<MissingCertificateException>(ex2, ByteCodeHelper.MapFlags.NoRemapping);
                MissingCertificateException ex4 = ex3;
                // Both certificate failures are rewrapped as MissingCertificateException with
                // message AmsErrorMessages.oj. afterOpen's catch then reports them as
                // MQRC_SECURITY_ERROR.
                MissingCertificateException ex5 = new MissingCertificateException(AmsErrorMessages.oj, ex4);
                throw ex5;
            }
            catch (CertAccessException ex6)
            {
                CertAccessException ex7 = ByteCodeHelper.MapException<CertAccessException>(ex6, ByteCodeHelper.MapFlags.NoRemapping);
                CertAccessException ex8 = ex7;
                MissingCertificateException ex9 = new MissingCertificateException(AmsErrorMessages.oj, ex8);
                throw ex9;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            45, 103, 255, 23, 70, 176, 103, 255, 27, 69})]
        public virtual SmqiObject beforeMQOPEN(Hconn hconn, MQOD objDesc, int Options, Phobj phobj, Pint cc, Pint rc)
        {
            // Entry point for a standard open. It traces entry and exit with all arguments and the
            // result, and otherwise returns exactly what beforeOpen returns.
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "beforeMQOPEN(Hconn, MQOD, int, Phobj, Pint, Pint)", new object[] {
                    hconn,
                    objDesc,
                    java.lang.Integer.valueOf(Options),
                    phobj,
                    cc,
                    rc});
            }
            SmqiObject result = beforeOpen(hconn, objDesc, Options, phobj, cc, rc);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "beforeMQOPEN(Hconn, MQOD, int, Phobj, Pint, Pint)", new object[] {
                    hconn,
                    objDesc,
                    java.lang.Integer.valueOf(Options),
                    phobj,
                    cc,
                    rc,
                    result});
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            75, 103, 255, 18, 69, 181, 103, 223, 22})]
        public virtual SmqiObject beforeSpiOpen(Hconn hconn, MQOD od, SpiOpenOptions options, Phobj phobj, Pint cc, Pint rc)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "beforeSpiOpen(Hconn, MQOD, SpiOpenOptions, Phobj, Pint, Pint)", new object[] {
                    hconn,
                    od,
                    options,
                    phobj,
                    cc,
                    rc});
            }
            // Only the integer from SpiOpenOptions.getOptions() is passed on; nothing else in the
            // SPI options object reaches beforeOpen.
            SmqiObject result = beforeOpen(hconn, od, options.getOptions(), phobj, cc, rc);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "beforeSpiOpen(Hconn, MQOD, SpiOpenOptions, Phobj, Pint, Pint)", new object[] {
                    hconn,
                    od,
                    options,
                    phobj,
                    cc,
                    rc,
                    result});
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            104, 103, 255, 28, 71, 252, 73, 226, 56, 129, 153, 191, 28, 
            161, 145, 103, 255, 28, 69})]
        public virtual void afterMQOPEN(SmqiObject eseObject, Hconn hconn, MQOD od, int options, Phobj hobj, Pint compCode, Pint reason)
        {
            // Entry point after a standard open. It parses any policy carried on the Hobj first,
            // then calls afterOpen, which uses that policy or looks one up.
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterMQOPEN(SmqiObject, Hconn, MQOD, int, Phobj, Pint, Pint)", new object[] {
                    eseObject,
                    hconn,
                    od,
                    java.lang.Integer.valueOf(options),
                    hobj,
                    compCode,
                    reason});
            }
            try
            {
                // A policy parse error closes the handle here and skips afterOpen, so the object
                // is never registered with the connection context.
                readPolicyIfAvailable(hobj, eseObject, hconn);
            }
            catch (EseMQException ex)
            {
                EseMQException ex2 = ByteCodeHelper.MapException<EseMQException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                EseMQException @internal = ex2;
                // Unlike afterOpen, this path keeps the reason carried by the EseMQException
                // itself.
                processExceptionAfterOpen(hconn, hobj, "afterMQOPEN(SmqiObject, Hconn, MQOD, int, Phobj, Pint, Pint)", @internal, @internal.getReason(), compCode, reason);
                Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterMQOPEN(SmqiObject, Hconn, MQOD, int, Phobj, Pint, Pint)", new object[] {
                    eseObject,
                    hconn,
                    od,
                    java.lang.Integer.valueOf(options),
                    hobj,
                    compCode,
                    reason});
                return;
            }
            // Runs whether or not a policy was found on the Hobj; the presence of one only changes
            // whether determinePolicy looks it up.
            afterOpen(eseObject, hconn, od, options, hobj, compCode, reason);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterMQOPEN(SmqiObject, Hconn, MQOD, int, Phobj, Pint, Pint)", new object[] {
                    eseObject,
                    hconn,
                    od,
                    java.lang.Integer.valueOf(options),
                    hobj,
                    compCode,
                    reason});
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 80, 103, 255, 23, 72, 252, 74, 226, 55, 129, 153, 191, 
            23, 193, 150, 103, 223, 23})]
        public virtual void afterSpiOpen(SmqiObject eseObject, Hconn hconn, MQOD od, SpiOpenOptions options, Phobj hobj, Pint compCode, Pint reason)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterSpiOpen(SmqiObject, Hconn, MQOD, SpiOpenOptions, Phobj, Pint, Pint)", new object[] {
                    eseObject,
                    hconn,
                    od,
                    options,
                    hobj,
                    compCode,
                    reason});
            }
            try
            {
                readPolicyIfAvailable(hobj, eseObject, hconn);
            }
            catch (EseMQException ex)
            {
                EseMQException ex2 = ByteCodeHelper.MapException<EseMQException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                EseMQException @internal = ex2;
                processExceptionAfterOpen(hconn, hobj, "afterSpiOpen(SmqiObject, Hconn, MQOD, SpiOpenOptions, Phobj, Pint, Pint)", @internal, @internal.getReason(), compCode, reason);
                Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterSpiOpen(SmqiObject, Hconn, MQOD, SpiOpenOptions, Phobj, Pint, Pint)", new object[] {
                    eseObject,
                    hconn,
                    od,
                    options,
                    hobj,
                    compCode,
                    reason});
                return;
            }
            // Same sequence as afterMQOPEN, except that the options come from
            // options.getOptions(), so a null SpiOpenOptions fails here.
            afterOpen(eseObject, hconn, od, options.getOptions(), hobj, compCode, reason);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "afterSpiOpen(SmqiObject, Hconn, MQOD, SpiOpenOptions, Phobj, Pint, Pint)", new object[] {
                    eseObject,
                    hconn,
                    od,
                    options,
                    hobj,
                    compCode,
                    reason});
            }
        }

        [LineNumberTable(new byte[] {
            159, 128, 101, 103, 249, 85})]
        static JmqiOpenInterceptorImpl()
        {
            // The base class is initialised first, before this class's static state is used.
            AbstractJmqiInterceptor.EnsureInitialized();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.ese.intercept.JmqiOpenInterceptorImpl", "static", "SCCS id", sccsid);
            }
            // Taken from the class literal, so it gives the Java-style fully qualified name used
            // as the class argument in FFST and log records.
            CLASS = ClassLiteral<JmqiOpenInterceptorImpl>.Value.getName();
        }
    }

#pragma warning restore 1591
}
