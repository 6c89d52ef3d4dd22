/*
 * Describes a message as a type code with a body, text, fields, properties, a byte-array MDT and
 * JMS-style header values. Each of these is read and written through a get/set pair. The type
 * constants name the message kinds. The nested NamedEnumeration gives field and property walks a
 * getName on top of a plain Enumeration.
 */
namespace com.ibm.disthub2.impl.jms
{
    public interface GenericMessage
    {
        [IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
        [IKVM.Attributes.ImplementsAttribute(new string[] { "java.util.Enumeration" })]
        [IKVM.Attributes.SourceFileAttribute("GenericMessage.java")]
        public interface NamedEnumeration : java.util.Enumeration
        {
            string getName();
        }

        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            public const int MESSAGE = 1;
            public const int BYTES_MESSAGE = 3;
            public const int MAP_MESSAGE = 6;
            public const int TEXT_MESSAGE = 4;
            public const int STREAM_MESSAGE = 5;
            public const int OBJECT_MESSAGE = 2;
        }

        /// <summary>
        /// Type codes run from 1 to 6 but are not declared in order: OBJECT_MESSAGE is 2 though it
        /// is declared last.
        /// </summary>
        public const int MESSAGE = 1;
        public const int BYTES_MESSAGE = 3;
        public const int MAP_MESSAGE = 6;
        public const int TEXT_MESSAGE = 4;
        public const int STREAM_MESSAGE = 5;
        public const int OBJECT_MESSAGE = 2;
        int getMessageType();
        void setMessageType(int c);
        byte[] getBody();
        void setBody(byte[] b);
        string getText();
        void setText(string s);
        java.util.Enumeration getFields();
        /// <summary>
        /// There are two setField overloads: one takes a bare object, the other a name with its
        /// value.
        /// </summary>
        void setField(object n);
        com.ibm.disthub2.impl.jms.GenericMessage.NamedEnumeration getNamedFields();
        void setField(string name, object value);
        com.ibm.disthub2.impl.jms.GenericMessage.NamedEnumeration getProperties();
        void setProperty(string name, object value);
        byte[] getMDT();
        void setMDT(byte[] b);
        string getJMSCorrelationID();
        void setJMSCorrelationID(string value);
        int getJMSDeliveryMode();
        void setJMSDeliveryMode(int value);
        long getJMSExpiration();
        void setJMSExpiration(long value);
        long getMessageID();
        void setMessageID(long value);
        int getJMSPriority();
        void setJMSPriority(int value);
        bool getJMSRedelivered();
        void setJMSRedelivered(bool value);
        long getJMSTimestamp();
        void setJMSTimestamp(long value);
        string getJMSType();
        void setJMSType(string value);
        string getReplyTopic();
        void setReplyTopic(string value);
        string getTopic();
        void setTopic(string value);
    }
}
