namespace com.ibm.msg.client.provider
{
    using com.ibm.msg.client.jms;
    using com.ibm.msg.client.jms.@internal;
    using com.ibm.msg.client.wmq.common.@internal;
    using com.ibm.msg.client.wmq.compat.jms.@internal;
    using java.io;
    using java.lang;
    using java.util;
    using java.util.concurrent.locks;
    using javax.jms;

    /// <summary>
    /// Provider side of a consumer; receive and a listener are alternative delivery modes and must
    /// not be mixed on one instance.
    /// </summary>
    public interface ProviderMessageConsumer : JmsPropertyContext, JmsReadablePropertyContext
    {
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
              "                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderMessageConsumer.java";
            /// <summary>
            /// Sentinel meaning the provider default applies; any real setting must stay
            /// non-negative so it cannot collide with -1.
            /// </summary>
            public const int USE_DEFAULT = -1;
        };
        /// <summary>
        /// Lets the provider decide between requeue and poison handling for a message, given an
        /// integer supplied by the caller.
        /// </summary>
        bool shouldMessageBeRequeued(int i, ProviderMessage pm);

        /**
         * Method was added to handle poison messages rather than requeue a
         * message to prevent an infinite redelivery loop.
         *
         * @param pm - the poison message
         *
         * @throws JMSException
         */
        void handlePoisonMessage(ProviderMessage pm);
        /**
         * Close this consumer and release any resources that are held on behalf
         * of this consumer.
         *
         * @exception JMSException If a JMS error occurs
         */
        void close(bool b, ReentrantLock rl);
        /** Set (or clear) the message listener to be delivered messages
         * arriving at this message consumer.
         *
         * Note that setting the <code>MessageListener</code> to not-null will
         * result in the start() method being invoked, which is equivalent
         * to the consumer receiving a <code>connection.start()</code> method
         * invocation.
         *
         * <p>Once the consumer has
         * a MessageListener set, it must not be used for receiving messages
         * using any of the <code>receive</code> methods (these will throw
         * an exception) - messages can only be accessed through the asynchronous
         * onMessage() method invocation.
         *
         * @param ml  The new MessageListener for this consumer.
         *
         * @exception JMSException If a JMS error occurs.
         */
        void setMessageListener(ProviderMessageListener pml);
        /// <summary>
        /// Also reached through setMessageListener with a non-null listener, so an implementation
        /// must tolerate being started twice.
        /// </summary>
        void start(bool b);
        void stop();
        /// <summary>
        /// The long argument is a wait time passed straight through; the meaning of zero or
        /// negative values is left to the provider.
        /// </summary>
        ProviderMessage receive(long l);
    }
}
