/*
 * Carries the arguments of one inquire call inside a runnable so the call can run through
 * JmqiRunnable, then passes them to the native MQINQ. The constructor only stores references, so
 * the byte arrays and the two Pint holders stay shared with the caller, which reads the results
 * from them after run returns. run wraps the native call in enterCall and leaveCall on the
 * connection handle. It turns each handled failure into a completion code and reason in those
 * holders instead of throwing.
 */
using System;

namespace com.ibm.mq.jmqi.local
{
    /// <summary>
    /// Inner class for MQINQ
    /// </summary>
    internal sealed class MqInquireTask : com.ibm.mq.jmqi.system.JmqiRunnable
    {
        internal LocalHconn ConnectionHandle;

        internal byte[] ConnectionInfo;

        internal byte[] ObjectInfo;

        internal LocalHobj ObjectHandle;

        /// <summary>
        /// The counts and the length go to the native call next to their arrays, and the
        /// constructor does not check them against the array lengths.
        /// </summary>
        internal int SelectorCount;

        internal byte[] Selectors;

        internal int IntAttributeCount;

        internal byte[] IntAttributes;

        internal int CharAttributeLength;

        internal byte[] CharAttributes;

        /// <summary>
        /// The native call writes these holders, and run overwrites them when it catches a failure.
        /// </summary>
        internal com.ibm.mq.jmqi.handles.Pint CompletionCode;

        internal com.ibm.mq.jmqi.handles.Pint ReasonCode;

        /// <summary>
        /// When a JmqiException is caught, run stores it here as lastException so the caller can
        /// look at the cause afterwards.
        /// </summary>
        internal com.ibm.mq.jmqi.system.JmqiTls Tls;

        internal LocalMQ Owner;

        [System.Runtime.CompilerServices.SpecialName]
        public static void InitializeStatics()
        {
        }

        /// <summary>
        /// Stores each argument exactly as given, with no null or length checks, and passes the
        /// environment to JmqiRunnable.
        /// </summary>
        internal MqInquireTask(LocalMQ parent, com.ibm.mq.jmqi.JmqiEnvironment environment,
                    LocalHconn connection, byte[] connectionInfo, byte[] objectInfo, LocalHobj objectHandle,
                    int selectorCount, byte[] selectors, int intAttributeCount, byte[] intAttributes, int charAttributeLength, byte[] charAttributes,
                    com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason,
                    com.ibm.mq.jmqi.system.JmqiTls tls)
            : base(environment)
        {
            Owner = parent;
            ConnectionHandle = connection;
            ConnectionInfo = connectionInfo;
            ObjectInfo = objectInfo;
            ObjectHandle = objectHandle;
            SelectorCount = selectorCount;
            Selectors = selectors;
            IntAttributeCount = intAttributeCount;
            IntAttributes = intAttributes;
            CharAttributeLength = charAttributeLength;
            CharAttributes = charAttributes;
            CompletionCode = compCode;
            ReasonCode = reason;
            Tls = tls;
        }

        public override void run()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
            }
            try
            {
                // enterCall sits inside the try, so the finally still runs leaveCall even when
                // enterCall itself throws.
                ConnectionHandle.enterCall();

                // Call the native code
                bool traceNative = com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
                // The native routine gets the raw handle values from getValue together with the
                // caller's own arrays and holders, so its results land directly in objects the
                // caller already holds.
                com.ibm.mq.jmqi.local.@internal.@base.Native.MQINQ(traceNative, ConnectionHandle.getValue(), ConnectionInfo, ObjectInfo, ObjectHandle.getValue(), SelectorCount, Selectors, IntAttributeCount, IntAttributes, CharAttributeLength, CharAttributes, CompletionCode, ReasonCode);
            }
            catch (com.ibm.mq.jmqi.JmqiException jmqiException)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", jmqiException, 1);
                }
                // The exception is turned into codes instead of being rethrown, and the exception
                // object is kept in Tls.
                Tls.lastException = jmqiException;
                CompletionCode.x = jmqiException.getCompCode();
                ReasonCode.x = jmqiException.getReason();
            }
            catch (System.Exception exception)
            {
                // IKVM maps any other exception, and only an UnsatisfiedLinkError is handled here;
                // anything else is rethrown unchanged once the finally has run.
                global::java.lang.UnsatisfiedLinkError linkError = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (linkError == null) throw;

                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
                }
                CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
                // A failed native link gets this fixed reason, and Tls.lastException is not set on
                // this path.
                ReasonCode.x = 2298;
            }
            finally
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
                }
                try
                {
                    // leaveCall runs on every path out of the try, including when an exception is
                    // rethrown.
                    ConnectionHandle.leaveCall();
                }
                catch (com.ibm.mq.jmqi.JmqiException leaveException)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveException, 3);
                    }
                    Tls.lastException = leaveException;
                    // A failure in leaveCall overwrites any codes set earlier, whether they came
                    // from the native call or from an exception caught above.
                    CompletionCode.x = leaveException.getCompCode();
                    ReasonCode.x = leaveException.getReason();
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
            }
        }

        /// <summary>
        /// Starts JmqiRunnable's static initialisation before this class is first used.
        /// </summary>
        static MqInquireTask()
        {
            com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
        }
    }
}
