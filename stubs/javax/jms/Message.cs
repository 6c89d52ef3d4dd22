// Stand-in for the JMS API (javax.jms.Message): members as the converted code calls them.

namespace javax.jms
{
    public interface Message
    {
        string getJMSMessageID();
        void setJMSMessageID(string id);
        long getJMSTimestamp();
        void setJMSTimestamp(long timestamp);
        byte[] getJMSCorrelationIDAsBytes();
        void setJMSCorrelationIDAsBytes(byte[] correlationID);
        void setJMSCorrelationID(string correlationID);
        string getJMSCorrelationID();
        Destination getJMSReplyTo();
        void setJMSReplyTo(Destination replyTo);
        Destination getJMSDestination();
        void setJMSDestination(Destination destination);
        int getJMSDeliveryMode();
        void setJMSDeliveryMode(int deliveryMode);
        bool getJMSRedelivered();
        void setJMSRedelivered(bool redelivered);
        string getJMSType();
        void setJMSType(string type);
        long getJMSExpiration();
        void setJMSExpiration(long expiration);
        int getJMSPriority();
        void setJMSPriority(int priority);
        void clearProperties();
        bool propertyExists(string name);
        bool getBooleanProperty(string name);
        /// <summary>
        /// Returns a C# byte, unsigned from 0 to 255, unlike the JMS API, whose Java byte is signed
        /// from -128 to 127; setByteProperty below takes the same unsigned type.
        /// </summary>
        byte getByteProperty(string name);
        short getShortProperty(string name);
        int getIntProperty(string name);
        long getLongProperty(string name);
        float getFloatProperty(string name);
        double getDoubleProperty(string name);
        string getStringProperty(string name);
        object getObjectProperty(string name);
        global::java.util.Enumeration getPropertyNames();
        void setBooleanProperty(string name, bool value);
        void setByteProperty(string name, byte value);
        void setShortProperty(string name, short value);
        void setIntProperty(string name, int value);
        void setLongProperty(string name, long value);
        void setFloatProperty(string name, float value);
        void setDoubleProperty(string name, double value);
        void setStringProperty(string name, string value);
        void setObjectProperty(string name, object value);
        void acknowledge();
        void clearBody();
    }
}
