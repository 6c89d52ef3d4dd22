/*
 * Runs an XA recover for one resource manager through the native layer as a JmqiRunnable task. It
 * passes an XID byte buffer and a count, and writes the native result into a shared Pint. run
 * wraps the native call in enterCall and leaveCall on the connection. Unlike the prepare task it
 * never changes the owner's prepared flag, but it reads that flag when it turns a JmqiException or
 * link failure into an XA error code.
 */
namespace com.ibm.mq.jmqi.local
{
    using System;

    using com.ibm.mq.jmqi;

    internal sealed class XaRecoverTask : global::com.ibm.mq.jmqi.system.JmqiRunnable
    {
        internal LocalHconn Connection;

        /// <summary>
        /// The caller reads this holder after run; it holds either the native recover result or a
        /// mapped error code.
        /// </summary>
        internal global::com.ibm.mq.jmqi.handles.Pint ReturnCodeHolder;

        /// <summary>
        /// The byte buffer handed to the native recover together with XidCount.
        /// </summary>
        internal byte[] XidBytes;

        /// <summary>
        /// Passed unchanged to the native recover alongside XidBytes.
        /// </summary>
        internal int XidCount;

        internal int RmId;

        internal int Flags;

        internal global::com.ibm.mq.jmqi.system.JmqiTls Tls;

        /// <summary>
        /// The LocalMQ whose prepared flag is only read here, as input to error-code mapping.
        /// </summary>
        internal LocalMQ Owner;

        /// <summary>
        /// Runs the base class static initialisation before this task type is first used.
        /// </summary>
        static XaRecoverTask()
        {
            global::com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
        }

        /// <summary>
        /// Has no body; calling it makes the runtime run the static constructor above if it has not
        /// run yet.
        /// </summary>
        public static void EnsureStaticInitRecover()
        {
        }

        internal XaRecoverTask(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, global::com.ibm.mq.jmqi.handles.Pint returnCodeHolder, byte[] xidBytes, int xidCount, int rmId, int flags, global::com.ibm.mq.jmqi.system.JmqiTls tls) :
                base(environment)
        {
            Owner = owner;
            Connection = connection;
            ReturnCodeHolder = returnCodeHolder;
            XidBytes = xidBytes;
            XidCount = xidCount;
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
                // is traced.
                bool istrace = global::com.ibm.msg.client.commonservices.trace.Trace.isOn &&
                    global::com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this,
                    "com.ibm.mq.jmqi.local.LocalMQ.Native");
                // The native result is stored as it comes; no value is treated specially here, so
                // the caller reading ReturnCodeHolder decides what it means.
                ReturnCodeHolder.x = global::com.ibm.mq.jmqi.local.@internal.@base.Native.zstXARecover(istrace, XidBytes, XidCount, RmId, Flags);
            }
            catch (JmqiException jmqiException)
            {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null",
                        "run()", jmqiException, 1);
                }

                // Keeps the exception in thread-local state for the caller, next to the mapped
                // code.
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

                // A link failure is mapped to an error code but, unlike the JmqiException path,
                // leaves lastException unchanged.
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
                    // Runs on every path, so each enterCall is matched by one leaveCall even when
                    // recover throws.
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
                    // A failure here replaces whatever code recover produced, so the caller sees
                    // the leaveCall error instead.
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
