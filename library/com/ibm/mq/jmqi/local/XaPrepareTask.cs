/*
 * Runs an XA prepare for one resource manager through the native layer as a JmqiRunnable task, and
 * hands the outcome back through a shared Pint instead of a return value. The constructor stores
 * every argument. run wraps the native call in enterCall and leaveCall on the connection, and
 * marks the owning LocalMQ as prepared when the call succeeds. It turns any JmqiException or link
 * failure into an XA error code chosen with that prepared flag.
 */
namespace com.ibm.mq.jmqi.local
{
    using System;

    using com.ibm.mq.jmqi;

    internal sealed class XaPrepareTask : global::com.ibm.mq.jmqi.system.JmqiRunnable
    {
        internal LocalHconn Connection;

        /// <summary>
        /// The caller reads this holder after run finishes; run writes either the native XA return
        /// code or a mapped error code into its x field.
        /// </summary>
        internal global::com.ibm.mq.jmqi.handles.Pint ReturnCodeHolder;

        /// <summary>
        /// The transaction branch identifier as bytes, passed unchanged to the native prepare.
        /// </summary>
        internal byte[] XidBytes;

        internal int RmId;

        internal int Flags;

        /// <summary>
        /// Thread-local state that receives lastException when the native call or leaveCall throws
        /// a JmqiException.
        /// </summary>
        internal global::com.ibm.mq.jmqi.system.JmqiTls Tls;

        /// <summary>
        /// The LocalMQ whose prepared flag is set on success and is read when error codes are
        /// mapped.
        /// </summary>
        internal LocalMQ Owner;

        /// <summary>
        /// Runs the base class static initialisation before this task type is first used.
        /// </summary>
        static XaPrepareTask()
        {
            global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
        }

        /// <summary>
        /// Has no body; calling it is enough to make the runtime run the static constructor above
        /// if it has not run yet.
        /// </summary>
        public static void EnsureStaticInit()
        {
        }

        internal XaPrepareTask(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, global::com.ibm.mq.jmqi.handles.Pint returnCodeHolder, byte[] xidBytes, int rmId, int flags, global::com.ibm.mq.jmqi.system.JmqiTls tls) :
                base(environment)
        {
            Owner = owner;
            Connection = connection;
            ReturnCodeHolder = returnCodeHolder;
            XidBytes = xidBytes;
            RmId = rmId;
            Flags = flags;
            Tls = tls;
        }

        public override void run()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
            }

            try
            {
                Connection.enterCall();
                // Native tracing is asked for only when trace is on and the LocalMQ.Native class
                // is traced, so the flag is worked out again on each run.
                bool istrace = global::com.ibm.msg.client.commonservices.trace.Trace.isOn &&
                    global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this,
                    "com.ibm.mq.jmqi.local.LocalMQ.Native");
                ReturnCodeHolder.x = global::com.ibm.mq.jmqi.local.@internal.@base.Native.zstXAPrepare(istrace, XidBytes, RmId, Flags);
                // XA_OK or XA_RDONLY
                if (ReturnCodeHolder.x == 0 || ReturnCodeHolder.x == 3)
                {
                    // Either result means the branch is prepared, so the owner's flag is set; for
                    // example a native return of 0 or 3 sets it, while 5 leaves it as it was.
                    LocalMQ.accessSetPrepared(Owner, true);
                }
            }
            catch (JmqiException jmqiException)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null",
                        "run()", jmqiException, 1);
                }

                // Keeps the exception in thread-local state so the caller can inspect it as well
                // as the mapped code.
                Tls.lastException = jmqiException;
                ReturnCodeHolder.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(
                    LocalMQ.accessIsPrepared(Owner), jmqiException);
            }
            catch (java.lang.UnsatisfiedLinkError linkError)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null",
                        "run()", linkError, 2);
                }

                // Unlike the JmqiException path, a link failure leaves lastException untouched,
                // and only the mapped error code is reported.
                ReturnCodeHolder.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(
                    LocalMQ.accessIsPrepared(Owner), linkError);
            }
            finally
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this,
                        "com.ibm.mq.jmqi.local.null", "run()");
                }

                try
                {
                    // Runs whether the native call succeeded or not, so each enterCall is matched
                    // by one leaveCall.
                    Connection.leaveCall();
                }
                catch (JmqiException leaveException)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this,
                            "com.ibm.mq.jmqi.local.null", "run()", leaveException, 3);
                    }

                    Tls.lastException = leaveException;
                    // A failure here overwrites whatever code the prepare produced, even XA_OK,
                    // though a prepared flag already set on the owner stays set.
                    ReturnCodeHolder.x = global::com.ibm.mq.jmqi.@internal.JmqiTools.getXAErrorCode(
                        LocalMQ.accessIsPrepared(Owner), leaveException);
                }
            }

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null",
                    "run()");
            }
        }
    }

}
