/*
 * Carries one activate-message call onto whichever thread runs the task. The constructor captures
 * the connection, three byte arrays and the completion and reason holders, and run makes the
 * native spiActivateMessage call between enterCall and leaveCall. The result reaches the caller
 * only through the two Pint holders, and on a JmqiException also through tls.lastException.
 */
namespace com.ibm.mq.jmqi.local
{
    using com.ibm.mq.jmqi;
    using com.ibm.mq.jmqi.system;
    using com.ibm.msg.client.commonservices.trace;

    internal sealed class ActivateMessageRunnable : com.ibm.mq.jmqi.system.JmqiRunnable
    {
        /// <summary>
        /// Triggers the base class's static setup first. StaticInit has an empty body, so calling
        /// it only makes sure this static constructor has run.
        /// </summary>
        static ActivateMessageRunnable()
        {
            JmqiRunnable.TriggerStaticInit();
        }

        public static void StaticInit()
        {
        }

        /// <summary>
        /// The arrays and holders are not copied, so whatever the native call writes into them is
        /// visible to the caller once run returns.
        /// </summary>
        internal ActivateMessageRunnable(LocalMQ owner, JmqiEnvironment environment, LocalHconn connection, byte[] activateBytesOne, byte[] activateBytesTwo, byte[] activateBytesThree, com.ibm.mq.jmqi.handles.Pint compCodeHolder, com.ibm.mq.jmqi.handles.Pint reasonHolder, JmqiTls tls) : base(environment)
        {
            this.owner = owner;
            this.connection = connection;
            this.activateBytesOne = activateBytesOne;
            this.activateBytesTwo = activateBytesTwo;
            this.activateBytesThree = activateBytesThree;
            this.compCodeHolder = compCodeHolder;
            this.reasonHolder = reasonHolder;
            this.tls = tls;
        }

        internal LocalHconn connection;
        internal byte[] activateBytesOne;
        internal byte[] activateBytesTwo;
        internal byte[] activateBytesThree;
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
                // enterCall sits inside the try, so a JmqiException from it is turned into codes
                // like one from the call, and the finally still calls leaveCall.
                this.connection.enterCall();
                // The int only carries a flag: native tracing is asked for when tracing is on and
                // the Native class is traced.
                int num = (Trace.isOn && Trace.isClassTraced(this, "com.ibm.mq.jmqi.local.LocalMQ.Native") ? 1 : 0);
                com.ibm.mq.jmqi.local.@internal.@base.Native.spiActivateMessage(num != 0, this.connection.getValue(), this.activateBytesOne, this.activateBytesTwo, this.activateBytesThree, this.compCodeHolder, this.reasonHolder);
            }
            catch (JmqiException exception)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", exception, 1);
                }
                // The exception's codes overwrite whatever the holders held.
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
                try
                {
                    // If leaveCall fails, its codes and exception replace those of the call
                    // itself.
                    this.connection.leaveCall();
                }
                catch (JmqiException leaveException)
                {
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.mq.jmqi.local.null", "run()", leaveException, 2);
                    }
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
