// Stand-in for the Java class library (java.net.ServerSocket): a listening TCP socket over System.Net.Sockets.
namespace java.net
{
	using NS = System.Net.Sockets;

	public class ServerSocket : java.lang.Object
	{
		private NS.Socket sock;
		private bool closed;
		private int soTimeout;

		public ServerSocket(int port) : this(port, 50, null) { }

		public ServerSocket(int port, int backlog, InetAddress bindAddr)
		{
			if (port < 0 || port > 0xFFFF) throw new java.lang.IllegalArgumentException("Port value out of range: " + port);
			bind(new InetSocketAddress(bindAddr, port), backlog);
		}

		public virtual void bind(SocketAddress endpoint, int backlog)
		{
			if (closed) throw new SocketException("Socket is closed");
			if (sock != null) throw new SocketException("Already bound");
			// A SocketAddress that is not an InetSocketAddress fails the cast, and an unresolved
			// one throws UnknownHostException; Java throws IllegalArgumentException and
			// SocketException for these.
			var ep = endpoint == null ? new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0) : ((InetSocketAddress)endpoint).endPoint();
			var s = new NS.Socket(ep.AddressFamily, NS.SocketType.Stream, NS.ProtocolType.Tcp);
			try
			{
				s.SetSocketOption(NS.SocketOptionLevel.Socket, NS.SocketOptionName.ReuseAddress, true);
				s.Bind(ep);
				s.Listen(backlog < 1 ? 50 : backlog);
			}
			catch (NS.SocketException e)
			{
				s.Dispose();
				throw new BindException(e.Message + " (Bind failed)");
			}
			sock = s;
		}

		public virtual Socket accept()
		{
			if (closed) throw new SocketException("Socket is closed");
			if (sock == null) throw new SocketException("Socket is not bound yet");
			try
			{
				if (soTimeout > 0 && !sock.Poll((int)System.Math.Min(int.MaxValue, soTimeout * 1000L), NS.SelectMode.SelectRead)) throw new SocketTimeoutException("Accept timed out");
				return new Socket(sock.Accept());
			}
			catch (NS.SocketException e) { throw new SocketException(closed ? "Socket closed" : e.Message, e); }
			catch (System.ObjectDisposedException) { throw new SocketException("Socket closed"); }
		}

		public virtual void close()
		{
			closed = true;
			sock?.Dispose();
		}

		public virtual int getLocalPort() => (sock?.LocalEndPoint as System.Net.IPEndPoint)?.Port ?? -1;
		public virtual InetAddress getInetAddress() => sock?.LocalEndPoint is System.Net.IPEndPoint ep ? InetAddress.of(ep.Address) : null;
		public override string toString() => sock == null ? "ServerSocket[unbound]" : "ServerSocket[addr=" + getInetAddress() + ",localport=" + getLocalPort() + "]";
	}
}
