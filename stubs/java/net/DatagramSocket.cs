// Stand-in for the Java class library (java.net.DatagramSocket): a UDP socket over System.Net.Sockets.
namespace java.net
{
	using NS = System.Net.Sockets;

	public class DatagramSocket : java.lang.Object, java.io.Closeable
	{
		private readonly NS.Socket sock;
		private bool closed;

		public virtual void send(DatagramPacket p)
		{
			try { sock.SendTo(p.getData(), p.getOffset(), p.getLength(), NS.SocketFlags.None, new System.Net.IPEndPoint(p.getAddress().ip, p.getPort())); }
			catch (NS.SocketException e) { throw new SocketException(e.Message, e); }
		}

		public virtual void receive(DatagramPacket p)
		{
			System.Net.EndPoint from = new System.Net.IPEndPoint(sock.AddressFamily == NS.AddressFamily.InterNetworkV6 ? System.Net.IPAddress.IPv6Any : System.Net.IPAddress.Any, 0);
			try
			{
				int n = sock.ReceiveFrom(p.getData(), p.getOffset(), p.getData().Length - p.getOffset(), NS.SocketFlags.None, ref from);
				p.setLength(n);
				var ep = (System.Net.IPEndPoint)from;
				p.setAddress(InetAddress.of(ep.Address));
				p.setPort(ep.Port);
			}
			catch (NS.SocketException e) when (e.SocketErrorCode == NS.SocketError.TimedOut) { throw new SocketTimeoutException("Receive timed out"); }
			catch (NS.SocketException e) { throw new SocketException(e.Message, e); }
		}

		public virtual bool isClosed() => closed;

		public virtual void close()
		{
			closed = true;
			sock.Dispose();
		}
	}
}
