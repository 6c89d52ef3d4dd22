// Stand-in for the JMS API (javax.jms.MapMessage): members as the converted code calls them.

namespace javax.jms
{
    public interface MapMessage : Message
    {
        bool getBoolean(string name);
        byte getByte(string name);
        short getShort(string name);
        char getChar(string name);
        int getInt(string name);
        long getLong(string name);
        float getFloat(string name);
        double getDouble(string name);
        string getString(string name);
        byte[] getBytes(string name);
        object getObject(string name);
        global::java.util.Enumeration getMapNames();
        void setBoolean(string name, bool value);
        void setByte(string name, byte value);
        void setShort(string name, short value);
        void setChar(string name, char value);
        void setInt(string name, int value);
        void setLong(string name, long value);
        void setFloat(string name, float value);
        void setDouble(string name, double value);
        void setString(string name, string value);
        void setBytes(string name, byte[] value);
        void setBytes(string name, byte[] value, int offset, int length);
        void setObject(string name, object value);
        bool itemExists(string name);
    }
}
