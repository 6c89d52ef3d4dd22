/*
 * Runs one native put as a JmqiRunnable, so the call can be handed to code that executes
 * runnables. The constructor stores every argument, and run() calls the native spiPut between
 * enterCall and leaveCall on the connection. Because run() returns nothing, completion and reason
 * codes come back only through the two Pint holders. A JmqiException from the put or from leaving
 * the call becomes those codes and is kept on the thread-local record instead of propagating.
 */
namespace com.ibm.mq.jmqi.local
{
    using com.ibm.mq.jmqi;
    using com.ibm.mq.jmqi.system;
    using com.ibm.msg.client.commonservices.trace;

    internal sealed class PutMessageRunnable : com.ibm.mq.jmqi.system.JmqiRunnable
    {
        static PutMessageRunnable()
        {
            JmqiRunnable.TriggerStaticInit();
        }

        /// <summary>
        /// Empty on purpose: calling it makes the runtime run the static constructor above if it
        /// has not run yet.
        /// </summary>
        public static void StaticInit()
        {
        }

        internal PutMessageRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, byte[] messageDescriptorBytes, byte[] putOptionsBytes, LocalHobj objectHandle, byte[] spiOptionsBytes, byte[] bufferOne, byte[] bufferTwo, int bufferLength, byte[] dataBuffer, com.ibm.mq.jmqi.handles.Pint compCodeHolder, com.ibm.mq.jmqi.handles.Pint reasonHolder, JmqiTls tls) : base(environment)
        {
            this.owner = owner;
            this.connection = connection;
            this.messageDescriptorBytes = messageDescriptorBytes;
            this.putOptionsBytes = putOptionsBytes;
            this.objectHandle = objectHandle;
            this.spiOptionsBytes = spiOptionsBytes;
            this.bufferOne = bufferOne;
            this.bufferTwo = bufferTwo;
            this.bufferLength = bufferLength;
            this.dataBuffer = dataBuffer;
            this.compCodeHolder = compCodeHolder;
            this.reasonHolder = reasonHolder;
            this.tls = tls;
        }

        /// <summary>
        /// The constructor stores references, not copies, so anything the native put writes into
        /// these arrays or holders is visible to the caller that passed them in.
        /// </summary>
        internal LocalHconn connection;
        internal byte[] messageDescriptorBytes;
        internal byte[] putOptionsBytes;
        internal LocalHobj objectHandle;
        internal byte[] spiOptionsBytes;
        internal byte[] bufferOne;
        internal byte[] bufferTwo;
        internal int bufferLength;
        internal byte[] dataBuffer;
        internal com.ibm.mq.jmqi.handles.Pint compCodeHolder;
        internal com.ibm.mq.jmqi.handles.Pint reasonHolder;
        internal JmqiTls tls;
        internal LocalMQ owner;

        public override void run()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "run()");
            }
            try
            {
                this.connection.enterCall();
                // Native-level tracing is asked for only when tracing is on and the Native trace
                // class is itself traced.
                int num = (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native") ? 1 : 0);
                com.ibm.mq.jmqi.local.@internal.@base.Native.spiPut(num != 0, this.connection.getValue(), this.messageDescriptorBytes, this.putOptionsBytes, this.objectHandle.getValue(), this.spiOptionsBytes, this.bufferOne, this.bufferTwo, this.bufferLength, this.dataBuffer, this.compCodeHolder, this.reasonHolder);
            }
            catch (JmqiException exception)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", exception, 1);
                }
                // Storing the exception alongside the codes lets the caller see the full failure,
                // not just the two numbers.
                this.tls.lastException = exception;
                this.compCodeHolder.x = exception.getCompCode();
                this.reasonHolder.x = exception.getReason();
            }
            finally
            {
                if (Trace.isOn)
                {
                    Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.null", "run()");
                }
                // leaveCall sits in finally so the connection always leaves the call, even when
                // spiPut throws.
                try
                {
                    this.connection.leaveCall();
                }
                catch (JmqiException leaveException)
                {
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveException, 2);
                    }
                    // A failure here overwrites any codes set by the put or by the first catch, so
                    // the leaveCall error is the one reported.
                    this.tls.lastException = leaveException;
                    this.compCodeHolder.x = leaveException.getCompCode();
                    this.reasonHolder.x = leaveException.getReason();
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.local.null", "run()");
            }
        }
    }
}
