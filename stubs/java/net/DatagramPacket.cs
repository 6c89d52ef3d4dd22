// Stand-in for the Java class library (java.net.DatagramPacket): members as the converted code calls them.
namespace java.net
{
	public sealed class DatagramPacket : java.lang.Object
	{
		private byte[] buf;
		private int offset, length;
		private InetAddress address;
		private int port = -1;

		public byte[] getData() => buf;
		public int getOffset() => offset;
		public int getLength() => length;
		public InetAddress getAddress() => address;
		public int getPort() => port;
		public void setAddress(InetAddress a) => address = a;
		public void setPort(int p) => port = p;

		public void setLength(int len)
		{
			if (len < 0 || offset + len > buf.Length) throw new java.lang.IllegalArgumentException("illegal length");
			length = len;
		}
	}
}
