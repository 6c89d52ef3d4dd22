// Stand-in for the Java class library (java.io.DataInput): members as the converted code calls them.
namespace java.io
{
	public interface DataInput
	{
		void readFully(byte[] b);
		void readFully(byte[] b, int off, int len);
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
	}
}
