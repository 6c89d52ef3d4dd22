/*
 * Implements commit, ITX support checks, a group of traced getters and a start-wait loop for a JMS
 * session over a queue manager connection. commit takes one of three routes: a no-op for a session
 * that is neither transacted, in acknowledge mode 2, nor called by ASF; a direct queue manager
 * commit for ASF or mode 2; or a split commit over queue and publish/subscribe parts chosen by
 * flags on the services manager. supportsInherited caches its answer in ITXSupported and
 * ITXSupportChecked, while inhibitITX undoes work through rollback or recover and then throws.
 * waitForStart blocks on stateChangeSem while state is STATE_STOPPED, then maps the state it finds
 * to a return or an exception.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using javax.jms;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    public partial class MQSession : WMQPropertyContext, ProviderSession, JmsPropertyContext, JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, JMSAcknowledgePoint
    {
        /// <summary>
        /// The exit traces carry 1, 2 or 3 to tell apart the early return, the direct commit and
        /// the split commit; the throw traces are numbered per exception site in the same way.
        /// </summary>
        [LineNumberTable(new byte[] { 165, 95, 103, 240, 69, 121, 103, 145, 161, 177, 107, 249, 72, 226, 58, 97, 
            103, 241, 69, 103, 145, 161, 109, 134, 109, 102, 165, 136, 102, 103, 137, 103, 179, 168, 
            104, 108, 103, 179, 168, 103, 145 })]
        [Throws(new string[] {"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void commit()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commit()");
            // Getting past this check needs transacted, acknowledge mode 2 or an ASF call; a
            // non-transacted session in any other mode returns without committing or throwing.
            if (!this.transacted && this.acknowledgeMode != 2 && !this.calledByAsf)
            {
                if (!Trace.isOn)
                    return;
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commit()", 1);
                return;
            }
            // Acknowledge mode 2 and ASF calls commit straight on the queue manager. The
            // commit-required flag is cleared only when that commit returns without an
            // MQException. An MQException is traced here and passed to the caller as a
            // JMSException.
            if (this.calledByAsf || this.acknowledgeMode == 2)
            {
                try
                {
                    this.qm.commit();
                    this.setCommitRequired(false);
                }
                catch (com.ibm.mq.MQException mqe)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commit()", mqe);
                    // The MQException is attached as the linked exception of the new MQJMS2009
                    // JMSException, so its details stay reachable through getLinkedException.
                    JMSException commitException = ConfigEnvironment.newException("MQJMS2009");
                    commitException.setLinkedException(mqe);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commit()", commitException, 3);
                    throw commitException;
                }
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commit()", 2);
                return;
            }
            // Past the two earlier checks the session is transacted, not in mode 2 and not called
            // by ASF. Queue and publish/subscribe parts are committed separately, queue first, and
            // both run when both flags are set.
            if (this.getServicesMgr().queueSet)
                this.commitQ();
            if (this.getServicesMgr().pubSubSet)
            {
                this.commitT();
            }
            else
            {
                // When no publish/subscribe part is set, the commit ends with checks in place of
                // commitT: a non-transacted session gets IllegalStateException MQJMS1019, and a
                // null queue manager gets MQJMS2004. These checks come after any commitQ above has
                // already run.
                if (!this.transacted)
                {
                    string key = "MQJMS1019";
                    string errorMessage = ConfigEnvironment.getErrorMessage(key);
                    javax.jms.IllegalStateException illegalStateException = new javax.jms.IllegalStateException(errorMessage, key);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commit()", illegalStateException, 1);
                    throw illegalStateException;
                }
                if (this.qm == null)
                {
                    JMSException jmsException = ConfigEnvironment.newException("MQJMS2004");
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commit()", jmsException, 2);
                    throw jmsException;
                }
            }
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "commit()", 3);
        }

        [LineNumberTable(new byte[] { 180, 164, 103, 208, 146, 103, 101, 107, 103, 204, 109, 103, 140, 103, 103, 130, 103, 140, 103, 249, 80, 226, 51, 97, 
            103, 241, 70, 103, 140, 103, 167, 130, 103, 223, 7, 103, 187 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool supportsInherited()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "supportsInherited()");
            // XA and RRS distributed modes force ITX off on every call without touching
            // ITXSupportChecked, so in those modes the cached answer below is neither read nor
            // updated.
            if (this.distTransactionMode == DIST_TRAN_XA || this.distTransactionMode == DIST_TRAN_RRS)
            {
                this.ITXSupported = false;
            }
            else
            {
                // The queue manager is asked at most once; after that ITXSupportChecked stays true
                // and later calls return the stored ITXSupported.
                if (!this.ITXSupportChecked)
                {
                    if (Trace.isOn)
                        Trace.traceData(this, "Haven't yet checked for session ITX support. Checking now", null);
                    try
                    {
                        if (this.qm.spiSupportsInherited())
                        {
                            if (Trace.isOn)
                                Trace.traceData(this, "Queue manager supports ITX", null);
                            this.ITXSupported = true;
                            this.ITXSupportChecked = true;
                        }
                        else
                        {
                            if (Trace.isOn)
                                Trace.traceData(this, "Queue manager doesn't support ITX", null);
                            this.ITXSupported = false;
                            this.ITXSupportChecked = true;
                        }
                    }
                    catch (com.ibm.mq.MQException mqe)
                    {
                        // A failed query is stored as unsupported and marked as checked, so it is
                        // not retried on later calls.
                        if (Trace.isOn)
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "supportsInherited()", mqe);
                        if (Trace.isOn)
                            Trace.traceData(this, "Exception thrown checking for ITX support. Assuming not supported", null);
                        this.ITXSupported = false;
                        this.ITXSupportChecked = true;
                    }
                }
                else if (Trace.isOn)
                    Trace.traceData(this, new StringBuilder().append("ITXSupport was previously checked. ITXSupported = ").append(this.ITXSupported).toString(), null);
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "supportsInherited()", Boolean.valueOf(this.ITXSupported));
            return this.ITXSupported;
        }

        /// <summary>
        /// Traced getter only; inhibitITX resets this field to 0.
        /// </summary>
        [LineNumberTable(new byte[] {174, 250, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"javax.jms.JMSException"})]
        protected internal virtual int getProcessDuration()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getProcessDuration()", "getter", Integer.valueOf(this.processDuration));
            return this.processDuration;
        }

        [LineNumberTable(new byte[] {174, 146, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int getDistTransactionMode()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getDistTransactionMode()", "getter", Integer.valueOf(this.distTransactionMode));
            return this.distTransactionMode;
        }

        [LineNumberTable(new byte[] {175, 53, 103, 191, 1})]
        [Throws(new string[] {"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int getReceiveIsolation()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getReceiveIsolation()", "getter", Integer.valueOf(this.receiveIsolation));
            return this.receiveIsolation;
        }

        [LineNumberTable(new byte[] {176, 51, 103, 144, 135, 151, 102, 162, 102, 226, 75, 102, 103, 136, 103, 177})]
        [Throws(new string[] {"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void inhibitITX()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "inhibitITX()");
            // processDuration is reset to 0 before the undo step runs, so a later
            // getProcessDuration returns 0.
            this.processDuration = 0;
            // Mode 0 rolls back, mode 2 recovers, and any other mode goes straight to the
            // exception. In each case the caller ends with TransactionRolledBackException
            // MQJMS0011, unless rollback or recover throws first.
            int acknowledgeMode = this.getAcknowledgeMode();
            if (acknowledgeMode != 0)
            {
                if (acknowledgeMode == 2)
                    this.recover();
            }
            else
                this.rollback();
            string key = "MQJMS0011";
            string errorMessage = ConfigEnvironment.getErrorMessage(key);
            TransactionRolledBackException rolledBackException = new TransactionRolledBackException(errorMessage, key);
            if (Trace.isOn)
                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "inhibitITX()", rolledBackException);
            throw rolledBackException;
        }

        [LineNumberTable(new byte[] {174, 206, 103, 191, 1})]
        [Throws(new string[] {"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool getOutcomeNotification()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getOutcomeNotification()", "getter", Boolean.valueOf(this.outcomeNotification));
            return this.outcomeNotification;
        }

        [LineNumberTable(new byte[] {174, 87, 103, 176, 108, 103, 177, 151, 97, 103, 177, 108, 103, 178})]
        [Throws(new string[] {"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual string getConnectionID()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getConnectionID()");
            try
            {
                string connectionId = this.connection.getConnectionID();
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getConnectionID()", connectionId);
                return connectionId;
            }
            catch (JMSException jmse)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getConnectionID()", jmse);
                // A JMSException from the connection becomes an unchecked RuntimeException whose
                // message is the literal key MQJMS1016; the original exception is recorded only in
                // the trace.
                RuntimeException runtimeException = new RuntimeException("MQJMS1016");
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getConnectionID()", runtimeException);
                throw runtimeException;
            }
        }

        [LineNumberTable(new byte[] {176, 92, 106, 103, 187})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool isStarted()
        {
            // True only while state equals STATE_STARTED; any other state value reads as false.
            int num = this.state == STATE_STARTED ? 1 : 0;
            if (Trace.isOn)
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "isStarted()", "getter", Boolean.valueOf(num != 0));
            return num != 0;
        }

        [LineNumberTable(new byte[] {163, 157, 103, 240, 69, 104, 98, 130, 140, 103, 182})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool callingFromOnMessage()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "callingFromOnMessage()");
            int num;
            // With no asyncHelper there is no asynchronous delivery to ask, so the answer is
            // false.
            if (this.asyncHelper == null)
                num = 0;
            else
                num = this.asyncHelper.callingFromOnMessage() ? 1 : 0;
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "callingFromOnMessage()", Boolean.valueOf(num != 0));
            return num != 0;
        }

        [LineNumberTable(new byte[] {176, 107, 109, 103, 187})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool isStopped()
        {
            // Only STATE_STOPPED counts here, so isStopped and isStarted can both be false when
            // state holds a third value.
            int num = this.state != STATE_STOPPED ? 0 : 1;
            if (Trace.isOn)
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "isStopped()", "getter", Boolean.valueOf(num != 0));
            return num != 0;
        }

        [LineNumberTable(new byte[] {181, 96, 103, 240, 69, 104, 141, 255, 10, 72, 255, 14, 58, 98, 103, 255, 25, 69, 127, 55, 165, 183, 197, 108, 105, 103, 179, 232, 69, 124, 103, 114, 111, 151, 127, 12, 103, 179, 250, 78, 226, 54, 98, 103, 179, 103, 179, 136, 103, 144})]
        [Throws(new string[] {"com.ibm.mq.jms.SessionClosedException", "javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void waitForStart()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "waitForStart()");
            try
            {
                // State is checked again after each wait, so a session that stays stopped keeps
                // the thread in this loop, waking at least every 5000 ms.
                while (this.state == STATE_STOPPED)
                {
                    lock (this.stateChangeSem)
                    {
                        try
                        {
                            // wait gives up the lock on stateChangeSem while it waits and returns
                            // on a notify or after 5000 ms, whichever comes first.
                            global::java.lang.Object.instancehelper_wait(this.stateChangeSem, 5000L);
                        }
                        catch (InterruptedException interruptedException)
                        {
                            // An interrupt is traced and otherwise ignored, and the loop goes on
                            // waiting while the state stays stopped.
                            if (Trace.isOn)
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "waitForStart()", interruptedException, 1);
                        }
                    }
                }
                // State 1 returns normally, state 2 raises SessionClosedException with the
                // MQJMS1024 text, and any other value records a failure and throws JMSException
                // MQJMS1016 naming the value, for example "unknown value of state 7".
                switch (this.state)
                {
                    case 1:
                        break;
                    case 2:
                        string errorMessage = ConfigEnvironment.getErrorMessage("MQJMS1024");
                        com.ibm.mq.jms.SessionClosedException sessionClosedException = new com.ibm.mq.jms.SessionClosedException(errorMessage);
                        if (Trace.isOn)
                            Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "waitForStart()", sessionClosedException, 1);
                        throw sessionClosedException;
                    default:
                        string s = ConfigEnvironment.getMessage("MQJMS1006", "state", String.valueOf(this.state));
                        HashMap hashMap = new HashMap();
                        hashMap.put("Message", "MQJMS1016");
                        hashMap.put("Comment", s);
                        // Trace.ffst is called with probe 03 whether or not tracing is on, unlike
                        // the other trace calls in this file.
                        Trace.ffst(this, "waitForStart()", "03", hashMap, ikvm.@internal.ClassLiteral<JMSException>.Value);
                        JMSException jmsException = ConfigEnvironment.newException("MQJMS1016", new StringBuilder().append("unknown value of state ").append(this.state).toString());
                        if (Trace.isOn)
                            Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "waitForStart()", jmsException, 2);
                        throw jmsException;
                }
            }
            catch (JMSException jmse)
            {
                // Any JMSException thrown in the switch is traced once more and rethrown
                // unchanged.
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "waitForStart()", jmse, 2);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "waitForStart()", jmse, 3);
                throw jmse;
            }
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "waitForStart()");
        }
    }
}
