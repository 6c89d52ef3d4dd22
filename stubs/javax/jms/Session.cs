// Stand-in for the JMS API (javax.jms.Session): members as the converted code calls them.

namespace javax.jms
{
    public interface Session : global::java.lang.Runnable
    {
        const int SESSION_TRANSACTED = 0;
        const int AUTO_ACKNOWLEDGE = 1;
        BytesMessage createBytesMessage();
        MapMessage createMapMessage();
        Message createMessage();
        ObjectMessage createObjectMessage();
        ObjectMessage createObjectMessage(global::java.io.Serializable @object);
        StreamMessage createStreamMessage();
        TextMessage createTextMessage();
        TextMessage createTextMessage(string text);
        bool getTransacted();
        int getAcknowledgeMode();
        void commit();
        void rollback();
        void close();
        void recover();
        MessageListener getMessageListener();
        void setMessageListener(MessageListener listener);
        MessageProducer createProducer(Destination destination);
        MessageConsumer createConsumer(Destination destination);
        MessageConsumer createConsumer(Destination destination, string messageSelector);
        MessageConsumer createConsumer(Destination destination, string messageSelector, bool noLocal);
        Queue createQueue(string queueName);
        Topic createTopic(string topicName);
        TopicSubscriber createDurableSubscriber(Topic topic, string name);
        TopicSubscriber createDurableSubscriber(Topic topic, string name, string messageSelector, bool noLocal);
        QueueBrowser createBrowser(Queue queue);
        QueueBrowser createBrowser(Queue queue, string messageSelector);
        TemporaryQueue createTemporaryQueue();
        TemporaryTopic createTemporaryTopic();
        void unsubscribe(string name);

        /// <summary>
        /// In JMS all four modes are constants on Session itself; here CLIENT_ACKNOWLEDGE (2) and
        /// DUPS_OK_ACKNOWLEDGE (3) exist only in __Fields.
        /// </summary>
        public static class __Fields
        {
            public const int AUTO_ACKNOWLEDGE = 1;
            public const int CLIENT_ACKNOWLEDGE = 2;
            public const int DUPS_OK_ACKNOWLEDGE = 3;
        }
    }
}
