using System;

namespace com.ibm.msg.client.provider
{
    using java.lang;
    using java.util;
    using javax.jms;
    using String = System.String;

    using com.ibm.msg.client.jms;

    using com.ibm.mq.jmqi.system;

    /**
     * <code>ProviderSession</code> interfaces defines API that needs to be
     * implemented by any JMS provider based on WebSphere MQ Classes for JMS
     * to implement. This will be used by the API methods in the implementation
     * classes defined in compiled in <code>jms/internal</code> directory.
     */
    public interface ProviderSession : JmsPropertyContext, JmsReadablePropertyContext
    {
        /// <summary>
        /// Constants only.
        /// </summary>
        public static class __Fields
        {
            // Holds the sccs id for the original com.ibm.msg.client.provider object
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" +
              "                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
            /// <summary>
            /// Identifier string only; it has no effect at run time.
            /// </summary>
            public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderSession.java";
        };
        /// <summary>
        /// Supplies identifiers for outgoing messages; each call should give a new value.
        /// </summary>
        string createMessageID();
        /// <summary>
        /// True when the message was not created by this provider, so it must be converted before
        /// being sent.
        /// </summary>
        bool isMessageAlien(ProviderMessage pm);
        void close(bool b);
        /// <summary>
        /// The string argument is passed through to the provider, together with the per-browser
        /// property context.
        /// </summary>
        ProviderQueueBrowser createBrowser(ProviderDestination pd, String str, JmsPropertyContext jpc);
        ProviderMessageConsumer createConsumer(ProviderDestination pd, String str, bool b, JmsPropertyContext jpc);
        /// <summary>
        /// Two string arguments and a flag are passed through; their meaning is set by each
        /// provider.
        /// </summary>
        ProviderMessageConsumer createDurableSubscriber(ProviderDestination pd, String str1, String str2, bool b, JmsPropertyContext jpc);
        ProviderMessageProducer createProducer(ProviderDestination pd, JmsPropertyContext jpc);
        /** Deletes a durable subscriber created by this session */
        void deleteDurableSubscriber(string str);
        /// <summary>
        /// Start and stop control delivery on every consumer of the session together.
        /// </summary>
        void start();
        void stop();
        void commit();
        /// <summary>
        /// While in a global transaction, local commit and rollback are not meant to drive
        /// completion.
        /// </summary>
        bool isInGlobalTransaction();
        void rollback();
        /// <summary>
        /// Converts raw destination bytes to a URI string; used with the flattened form of a
        /// reference.
        /// </summary>
        string getDestinationURI(byte[] barr);
        /// <summary>
        /// Rebuilds a reference from bytes produced by flatten, bound to the given destination.
        /// </summary>
        ProviderMessageReference recreateMessageReference(byte[] barr, ProviderDestination pd);
        /// <summary>
        /// Fills a reference that has only partial data, moving it towards FULL_DATA before its
        /// message is read.
        /// </summary>
        void loadMessageReference(ProviderMessageReference pmr);
        /// <summary>
        /// The integer argument selects the kind of temporary destination to create.
        /// </summary>
        ProviderDestination createTemporaryDestination(int i, JmsPropertyContext jpc);
    }
}
