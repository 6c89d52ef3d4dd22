/*
 * Declares what a delivered message offers the client. It is an Event, and carries a type code,
 * get and set pairs for each body kind, a property dictionary, and header values such as
 * correlation ID, priority, timestamp, persistence and topics.
 */
namespace com.ibm.disthub2.client
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.client.Event" })]
    public interface Message : com.ibm.disthub2.client.Event
    {
        // Hidden from Java, this nested class repeats each interface constant with the same value,
        // so a changed code must be changed in both places.
        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            /// <summary>
            /// These message type codes must agree with the GenericMessage constants. Codes 1 to 6
            /// have the same meaning in both, and SCHEMATIZED_MESSAGE (7) exists only here.
            /// </summary>
            public const int MESSAGE = 1;
            public const int BYTES_MESSAGE = 3;
            public const int MAP_MESSAGE = 6;
            public const int TEXT_MESSAGE = 4;
            public const int STREAM_MESSAGE = 5;
            public const int OBJECT_MESSAGE = 2;
            public const int SCHEMATIZED_MESSAGE = 7;
        }

        public const int MESSAGE = 1;
        public const int BYTES_MESSAGE = 3;
        public const int MAP_MESSAGE = 6;
        public const int TEXT_MESSAGE = 4;
        public const int STREAM_MESSAGE = 5;
        public const int OBJECT_MESSAGE = 2;
        public const int SCHEMATIZED_MESSAGE = 7;
        object clone();
        int getMessageType();
        void clearBody();
        byte[] getBytesBody();
        void setBytesBody(byte[] data);
        string getTextBody();
        void setTextBody(string str);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
        java.io.Serializable getObjectBody();
        // setObjectBody declares only IOException, while getObjectBody also declares
        // ClassNotFoundException.
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void setObjectBody(java.io.Serializable obj);
        java.util.Vector getFields();
        void setFields(java.util.Vector v);
        java.util.Dictionary getNamedFields();
        void setNamedFields(java.util.Dictionary d);
        // Unlike the other body setters, setSchematizedBody takes only the Schema and returns a
        // MessageBodyHandle, just as the getter does.
        com.ibm.disthub2.client.MessageBodyHandle getSchematizedBody(com.ibm.disthub2.client.Schema s);
        com.ibm.disthub2.client.MessageBodyHandle setSchematizedBody(com.ibm.disthub2.client.Schema s);
        java.util.Dictionary getProperties();
        void setProperties(java.util.Dictionary d);
        void clearProperties();
        string getCorrelationID();
        void setCorrelationID(string id);
        // The message ID is the only header value here with a getter but no setter.
        long getMessageID();
        int getPriority();
        void setPriority(int number);
        long getTimestamp();
        void setTimestamp(long l);
        string getJMSTypeField();
        void setJMSTypeField(string fieldName);
        bool getPersistent();
        void setPersistent(bool arg0);
        com.ibm.disthub2.client.Topic getReplyTopic();
        void setReplyTopic(com.ibm.disthub2.client.Topic r);
        com.ibm.disthub2.client.Topic getTopic();
        void setTopic(com.ibm.disthub2.client.Topic t);
    }
}
