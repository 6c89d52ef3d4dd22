// Stand-in for the JMS API (javax.jms.StreamMessage): members as the converted code calls them.

namespace javax.jms
{
    public interface StreamMessage : Message
    {
        bool readBoolean();
        byte readByte();
        short readShort();
        char readChar();
        int readInt();
        long readLong();
        float readFloat();
        double readDouble();
        string readString();
        int readBytes(byte[] value);
        object readObject();
        void writeBoolean(bool value);
        void writeByte(byte value);
        void writeShort(short value);
        void writeChar(char value);
        void writeInt(int value);
        void writeLong(long value);
        void writeFloat(float value);
        void writeDouble(double value);
        void writeString(string value);
        void writeBytes(byte[] value);
        void writeBytes(byte[] value, int offset, int length);
        void writeObject(object value);
        void reset();
    }
}
