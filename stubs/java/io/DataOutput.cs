// Stand-in for the Java class library (java.io.DataOutput): members as the converted code calls them.
namespace java.io
{
	public interface DataOutput
	{
		void writeBoolean(bool v);
		void writeByte(int v);
		void writeShort(int v);
		void writeChar(int v);
		void writeInt(int v);
		void writeLong(long v);
		void writeFloat(float v);
		void writeDouble(double v);
		void writeBytes(string s);
		void writeUTF(string s);
	}
}
