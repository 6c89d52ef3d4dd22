// Stand-in for the JMS API (javax.jms.BytesMessage): members as the converted code calls them.

namespace javax.jms
{
    public interface BytesMessage : Message
    {
        long getBodyLength();
        bool readBoolean();
        byte readByte();
        int readUnsignedByte();
        short readShort();
        int readUnsignedShort();
        char readChar();
        int readInt();
        long readLong();
        float readFloat();
        double readDouble();
        string readUTF();
        int readBytes(byte[] value);
        int readBytes(byte[] value, int length);
        void writeBoolean(bool value);
        void writeByte(byte value);
        void writeShort(short value);
        void writeChar(char value);
        void writeInt(int value);
        void writeLong(long value);
        void writeFloat(float value);
        void writeDouble(double value);
        void writeUTF(string value);
        void writeBytes(byte[] value);
        void writeBytes(byte[] value, int offset, int length);
        void writeObject(object value);
        void reset();
    }
}
