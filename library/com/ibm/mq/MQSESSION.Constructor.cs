namespace com.ibm.mq
{
    using System.Runtime.CompilerServices;

    public sealed partial class MQSESSION
    {
        /// <summary>
        /// A session on the MQI of the given binding (0 local bindings, 2 client over the network),
        /// asking for thread affinity when requested (option 1; option 8192 is always given). The
        /// threading type is checked as setThreadAccess does. An MQI that cannot be had fails with
        /// reason 2298 (the function is not supported).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MQSESSION(int jmqiBindType, bool requestedThreadAffinity, string threadingType)
            : base(getJmqiEnv())
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSESSION", "<init>(int,boolean,String)", new object[3]
                {
                     java.lang.Integer.valueOf(jmqiBindType),
                     java.lang.Boolean.valueOf(requestedThreadAffinity),
                     threadingType
                });
            this.mqManCon = null;
            this.authenticateBindings = false;
            this.setThreadAccess(threadingType, java.lang.Boolean.FALSE);
            int options = (requestedThreadAffinity ? 1 : 0) | 8192;
            try
            {
                this.jMQI = getJmqiEnv().getMQI(jmqiBindType, options);
            }
            catch (com.ibm.mq.jmqi.JmqiException jmqiException)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQSESSION", "<init>(int,boolean,String)", jmqiException);
                com.ibm.mq.MQException mqException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2298, this, jmqiException);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSESSION", "<init>(int,boolean,String)", mqException);
                throw mqException;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSESSION", "<init>(int,boolean,String)");
        }
    }
}
