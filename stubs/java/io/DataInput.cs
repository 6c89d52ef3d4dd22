// Stand-in for the Java class library (java.io.DataInput): members as the converted code calls them.
namespace java.io
{
	public interface DataInput
	{
		void readFully(byte[] b, int off, int len);
		int readUnsignedShort();
	}
}
