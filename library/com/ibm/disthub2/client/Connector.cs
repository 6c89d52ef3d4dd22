/*
 * Declares what a client connection offers: making topics, starting and stopping delivery, sending
 * messages, and subscriptions of two kinds. subscribe returns an int, the type that the int
 * overload of unsubscribe takes. newSubscription returns a string id, the type that
 * isInitiallyGapless, reactivate, deactivate, release and the string overload of unsubscribe take.
 * Every call declares java.io.IOException through ThrowsAttribute except getException, close,
 * getClientId and getPublisherId.
 */
namespace com.ibm.disthub2.client
{
    public interface Connector
    {
        /// <summary>
        /// The same seven constants again, in a nested class that HideFromJava keeps out of Java's
        /// view; a changed value must be changed in both copies.
        /// </summary>
        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            /// <summary>
            /// Four subscription levels, numbered 1 to 4.
            /// </summary>
            public const int BEST_EFFORT_SUBSCRIPTION = 1;
            public const int JMS_COMPLIANT_SUBSCRIPTION = 2;
            public const int GUARANTEED_SUBSCRIPTION = 3;
            public const int DURABLE_SUBSCRIPTION = 4;
            /// <summary>
            /// A second, separate set running from -1 to 1. JMSDS and BEST_EFFORT_SUBSCRIPTION are
            /// both 1, so a value from one set cannot be told apart from the other set by its
            /// number.
            /// </summary>
            public const int NON_DS = -1;
            public const int LWDS = 0;
            public const int JMSDS = 1;
        }

        public const int BEST_EFFORT_SUBSCRIPTION = 1;
        public const int JMS_COMPLIANT_SUBSCRIPTION = 2;
        public const int GUARANTEED_SUBSCRIPTION = 3;
        public const int DURABLE_SUBSCRIPTION = 4;
        public const int NON_DS = -1;
        public const int LWDS = 0;
        public const int JMSDS = 1;
        java.lang.Exception getException();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.client.Topic createTopic(string t);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.client.Topic createTemporaryTopic(string hint);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void startDelivery();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void stopDelivery();
        /// <summary>
        /// The qos argument is a plain int, such as one of the levels above; the two-argument
        /// overload takes none.
        /// </summary>
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        int subscribe(com.ibm.disthub2.client.Topic t, string tr, int qos);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        int subscribe(com.ibm.disthub2.client.Topic t, string tr);
        /// <summary>
        /// Takes an int id, the type that subscribe returns; unsubscribe(string) below is the
        /// overload for ids that newSubscription returns.
        /// </summary>
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void unsubscribe(int subscriptionId);
        void close(bool app);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void send(com.ibm.disthub2.client.Message m);
        string getClientId();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void setClientId(string id);
        string getPublisherId();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void setPublisherId(string id);
        /// <summary>
        /// Three overloads: with no start point, with a Checkpoint, or with a long sequence number;
        /// each returns a string id.
        /// </summary>
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        string newSubscription(com.ibm.disthub2.client.Topic t, string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        string newSubscription(com.ibm.disthub2.client.Topic t, string id, com.ibm.disthub2.client.Checkpoint ckpt);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        string newSubscription(com.ibm.disthub2.client.Topic t, string id, long seqnum);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        bool isInitiallyGapless(string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void reactivate(string id, com.ibm.disthub2.client.Checkpoint cont);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void deactivate(string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void unsubscribe(string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        string[] querySubscriptions(com.ibm.disthub2.client.Topic t, string id);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void release(string s, com.ibm.disthub2.client.Checkpoint e);
        /// <summary>
        /// Given an event and a subscription id, returns a Checkpoint; given a Checkpoint b as
        /// well, returns a Checkpoint.Increment instead.
        /// </summary>
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.client.Checkpoint checkpoint(com.ibm.disthub2.client.Event e, string s);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.client.Checkpoint.Increment checkpoint(com.ibm.disthub2.client.Event e, string s, com.ibm.disthub2.client.Checkpoint b);
    }
}
