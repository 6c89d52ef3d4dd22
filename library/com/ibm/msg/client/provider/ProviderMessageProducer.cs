namespace com.ibm.msg.client.provider
{
    using java.util;
    using javax.jms;

    using com.ibm.msg.client.jms;
    using com.ibm.msg.client.wmq.@internal;

    /**
     * <code>ProviderMessageProducer</code> interfaces defines API that
     * can be used to get send methods that may send the message directly
     * using <code>Destination</code> or use the
     * <code>WebSphereMQDestination</code>.
     */
    public interface ProviderMessageProducer : JmsPropertyContext, JmsReadablePropertyContext
    {
        /// <summary>
        /// Constants only; no behaviour depends on these strings.
        /// </summary>
        public static class __Fields
        {
            // SCCS info
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26" +
              "         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderMessageProducer.java";
        };
        /// <summary>
        /// The flag is passed by the caller to control how closing proceeds; its meaning is defined
        /// by each provider.
        /// </summary>
        void close(bool b);
        /// <summary>
        /// Lets each provider reject priorities it cannot carry before a send is attempted.
        /// </summary>
        bool providerPriorityValidate(int i);

        /// <summary>
        /// Same idea for time to live: validation happens before send, so send can assume an
        /// accepted value.
        /// </summary>
        bool providerTimeToLiveValidate(long l);

        void send(ProviderDestination pd, ProviderMessage pm);
    }
}
