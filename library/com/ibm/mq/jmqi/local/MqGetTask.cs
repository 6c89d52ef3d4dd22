/*
 * Wraps one native MQGET call as a runnable task. The constructor stores every argument in fields,
 * and run() later passes them unchanged to the native entry point, so the caller reads the results
 * from the arrays and Pint holders it supplied. run() brackets the native call with enterCall and
 * leaveCall on the connection handle, and leaveCall sits in a finally block so it runs whether the
 * call returned or threw. A JmqiException or a native link failure is not rethrown but turned into
 * completion and reason codes. Any other exception propagates.
 */
using System;

namespace com.ibm.mq.jmqi.local
{
    /// <summary>
    /// Inner class for MQGET
    /// </summary>
    internal sealed class MqGetTask : com.ibm.mq.jmqi.system.JmqiRunnable
    {
        /// <summary>
        /// Parameters for the MQGET call
        /// </summary>
        internal LocalHconn ConnectionHandle;
        /// <summary>
        /// These arrays are stored by reference, not copied, so the task and its caller share the
        /// same MessageDescriptor, GetOptions and buffer arrays.
        /// </summary>
        internal byte[] MessageDescriptor;
        internal byte[] GetOptions;
        internal LocalHobj ObjectHandle;
        internal byte[] SecondaryBuffer, TertiaryBuffer;
        internal int BufferLength;
        internal byte[] MessageBuffer;
        /// <summary>
        /// Output holders: the native call receives all three, and the catch blocks in run()
        /// overwrite CompletionCode.x and ReasonCode.x on failure.
        /// </summary>
        internal com.ibm.mq.jmqi.handles.Pint DataLength, CompletionCode, ReasonCode;
        /// <summary>
        /// Thread-local data that receives lastException when the native call or leaveCall throws a
        /// JmqiException.
        /// </summary>
        internal com.ibm.mq.jmqi.system.JmqiTls Tls;
        internal LocalMQ Owner;

        [System.Runtime.CompilerServices.SpecialName]
        public static void InitializeStatics()
        {
        }

        // <summary>
        // Constructor
        // </summary>
        // <param name="parent">The parent LocalMQ instance</param>
        // <param name="environment">The JmqiEnvironment object</param>
        // <param name="connection">The connection handle</param>
        // <param name="md">The associated MQMD structure</param>
        // <param name="gmo">The associated MQGMO structure</param>
        // <param name="objectHandle">The object handle</param>
        // <param name="secondaryBuffer">The second byte buffer passed to the call</param>
        // <param name="tertiaryBuffer">The third byte buffer passed to the call</param>
        // <param name="bufferLength">The length of the buffer</param>
        // <param name="buffer">The data buffer</param>
        // <param name="dataLength">The length of the data placed in the buffer</param>
        // <param name="compCode">The completion code from the call</param>
        // <param name="reason">The reason from the call</param>
        // <param name="tls">The thread-local JMQI data</param>
        internal MqGetTask(LocalMQ parent, com.ibm.mq.jmqi.JmqiEnvironment environment, LocalHconn connection, byte[] md, byte[] gmo,
                    LocalHobj objectHandle, byte[] secondaryBuffer, byte[] tertiaryBuffer, int bufferLength, byte[] buffer, com.ibm.mq.jmqi.handles.Pint dataLength,
                    com.ibm.mq.jmqi.handles.Pint compCode, com.ibm.mq.jmqi.handles.Pint reason, com.ibm.mq.jmqi.system.JmqiTls tls)
            : base(environment)
        {
            // Save the parameters
            Owner = parent;
            // Parameters are stored without checks, so a null handle goes unnoticed until run()
            // uses it.
            ConnectionHandle = connection;
            MessageDescriptor = md;
            GetOptions = gmo;
            ObjectHandle = objectHandle;
            SecondaryBuffer = secondaryBuffer;
            TertiaryBuffer = tertiaryBuffer;
            BufferLength = bufferLength;
            MessageBuffer = buffer;
            DataLength = dataLength;
            CompletionCode = compCode;
            ReasonCode = reason;
            Tls = tls;
        }

        public override void run()
        {
            // Tracing is guarded by isOn so that no trace work is done while tracing is off.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
            }
            try
            {
                // enterCall is inside the try, so if it throws a JmqiException that exception is
                // still caught, and the finally block still calls leaveCall.
                ConnectionHandle.enterCall();

                // Call the native code
                bool traceNative = com.ibm.msg.client.commonservices.trace.Trace.isOn && com.ibm.msg.client.commonservices.trace.Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native");
                // Handles are passed as their raw values from getValue(). Native tracing needs
                // both global tracing and tracing of the Native class to be on.
                com.ibm.mq.jmqi.local.@internal.@base.Native.MQGET(traceNative, ConnectionHandle.getValue(), MessageDescriptor, GetOptions, ObjectHandle.getValue(), SecondaryBuffer, TertiaryBuffer, BufferLength, MessageBuffer, DataLength, CompletionCode, ReasonCode);
            }
            catch (com.ibm.mq.jmqi.JmqiException jmqiException)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", jmqiException, 1);
                }
                // The failure is returned through the holders instead of being thrown, and the
                // exception is kept so later code on this thread can retrieve it.
                Tls.lastException = jmqiException;
                CompletionCode.x = jmqiException.getCompCode();
                ReasonCode.x = jmqiException.getReason();
            }
            catch (System.Exception exception)
            {
                // Only an exception that maps to UnsatisfiedLinkError is handled here. For
                // anything else MapException yields null, and the bare throw rethrows the original
                // exception with its stack intact.
                global::java.lang.UnsatisfiedLinkError linkError = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.UnsatisfiedLinkError>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (linkError == null) throw;

                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", linkError, 2);
                }
                // A link failure is reported as MQCC_FAILED with a fixed reason code.
                CompletionCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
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
                    // If leaveCall throws, its codes overwrite any codes set by the native call or
                    // an earlier catch block. For example, a successful get followed by a failing
                    // leaveCall ends up reporting the leaveCall failure.
                    ConnectionHandle.leaveCall();
                }
                catch (com.ibm.mq.jmqi.JmqiException leaveException)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveException, 3);
                    }
                    Tls.lastException = leaveException;
                    CompletionCode.x = leaveException.getCompCode();
                    ReasonCode.x = leaveException.getReason();
                }
            }
            // This exit trace is skipped when the exception is rethrown, because control then
            // leaves through the finally block.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
            }
        }

        static MqGetTask()
        {
            // Runs the base class static initialisation before this type is first used.
            com.ibm.mq.jmqi.system.JmqiRunnable.TriggerStaticInit();
        }
    }
}
