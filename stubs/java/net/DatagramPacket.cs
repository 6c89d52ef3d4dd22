// Stand-in for the Java class library (java.net.DatagramPacket): members as the converted code calls them.
namespace java.net
{
	public sealed class DatagramPacket : java.lang.Object
	{
		private byte[] buf;
		private int offset, length;
		private InetAddress address;
		private int port = -1;

		public DatagramPacket(byte[] buf, int length) : this(buf, 0, length) { }
		public DatagramPacket(byte[] buf, int offset, int length) { setData(buf, offset, length); }
		public DatagramPacket(byte[] buf, int length, InetAddress address, int port) : this(buf, 0, length, address, port) { }

		public DatagramPacket(byte[] buf, int offset, int length, InetAddress address, int port) : this(buf, offset, length)
		{
			this.address = address;
			this.port = port;
		}

		public byte[] getData() => buf;
		public int getOffset() => offset;
		public int getLength() => length;
		public InetAddress getAddress() => address;
		public int getPort() => port;
		public void setAddress(InetAddress a) => address = a;
		public void setPort(int p) => port = p;

		public void setData(byte[] data) => setData(data, 0, data.Length);

		public void setData(byte[] data, int off, int len)
		{
			if (len < 0 || off < 0 || off + len > data.Length) throw new java.lang.IllegalArgumentException("illegal length or offset");
			buf = data;
			offset = off;
			length = len;
		}

		public void setLength(int len)
		{
			if (len < 0 || offset + len > buf.Length) throw new java.lang.IllegalArgumentException("illegal length");
			length = len;
		}
	}
}
