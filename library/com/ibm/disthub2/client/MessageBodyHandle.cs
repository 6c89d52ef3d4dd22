/*
 * Reads and writes a message body field by field, with each field addressed by an int index f.
 * There is a get and set pair for each primitive type, for string, byte array, serializable object
 * and untyped value. Further fields hold a nested body under its own Schema, a table of row
 * handles, or a choice value. getSchema gives the body's format, and isPresent tells whether field
 * f holds a value.
 */
namespace com.ibm.disthub2.client
{
    public interface MessageBodyHandle
    {
        com.ibm.disthub2.client.Schema getSchema();
        bool getBoolean(int f);
        byte getByte(int f);
        short getShort(int f);
        char getChar(int f);
        int getInt(int f);
        long getLong(int f);
        float getFloat(int f);
        double getDouble(int f);
        string getString(int f);
        /// <summary>
        /// Only getObject and getValue declare ClassNotFoundException as well as IOException; their
        /// setters setObject and setValue declare IOException only.
        /// </summary>
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
        java.io.Serializable getObject(int f);
        byte[] getByteArray(int f);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.ClassNotFoundException", "java.io.IOException" })]
        object getValue(int f);
        com.ibm.disthub2.client.MessageBodyHandle getDynamic(int f, com.ibm.disthub2.client.Schema s);
        com.ibm.disthub2.client.MessageBodyHandle[] getTable(int f);
        com.ibm.disthub2.client.MessageBodyHandle getTableRow(int f, int i);
        com.ibm.disthub2.client.MessageBodyHandle getSuccessor();
        int getChoice(int index);
        bool isPresent(int f);
        void setBoolean(int f, bool value);
        void setByte(int f, byte value);
        void setShort(int f, short value);
        void setChar(int f, char value);
        void setInt(int f, int value);
        void setLong(int f, long value);
        void setFloat(int f, float value);
        void setDouble(int f, double value);
        void setString(int f, string value);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void setObject(int f, java.io.Serializable value);
        void setByteArray(int f, byte[] value);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void setValue(int f, object value);
        com.ibm.disthub2.client.MessageBodyHandle newDynamic(com.ibm.disthub2.client.Schema s);
        void setDynamic(int f, com.ibm.disthub2.client.MessageBodyHandle value);
        /// <summary>
        /// newTableRow takes the field index f; setTable takes an array of handles, and getTableRow
        /// takes a row index i as well as f.
        /// </summary>
        com.ibm.disthub2.client.MessageBodyHandle newTableRow(int f);
        void setTable(int f, com.ibm.disthub2.client.MessageBodyHandle[] value);
        void setChoice(int index, int value);
    }
}
