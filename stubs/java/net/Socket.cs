// Stand-in for the Java class library (java.net.Socket): a TCP client socket over System.Net.Sockets.
namespace java.net
{
	using NS = System.Net.Sockets;

	public class Socket : java.lang.Object
	{
		internal NS.Socket sock;
		private System.IO.Stream stream;
		private java.io.InputStream input;
		private java.io.OutputStream output;
		private bool closed, tcpNoDelay, keepAlive, shutIn, shutOut;
		private int soTimeout;

		public Socket() { }

		public Socket(string host, int port) : this(new InetSocketAddress(host, port), null) { }

		private Socket(InetSocketAddress remote, InetSocketAddress local)
		{
			if (remote.isUnresolved()) throw new UnknownHostException(remote.getHostName());
			try
			{
				if (local != null) bind(local);
				connect(remote);
			}
			catch (java.io.IOException)
			{
				close();
				throw;
			}
		}

		/// <summary>An accepted connection (ServerSocket.accept), or a TLS layer over a connected socket (its stream then is the TLS stream).</summary>
		internal Socket(NS.Socket connected, System.IO.Stream stream = null)
		{
			sock = connected;
			this.stream = stream ?? new NS.NetworkStream(sock, true);
		}

		private NS.Socket Ensure(System.Net.IPEndPoint ep)
		{
			if (closed) throw new SocketException("Socket is closed");
			if (sock == null)
			{
				sock = new NS.Socket(ep.AddressFamily, NS.SocketType.Stream, NS.ProtocolType.Tcp);
				sock.NoDelay = tcpNoDelay;
				sock.SetSocketOption(NS.SocketOptionLevel.Socket, NS.SocketOptionName.KeepAlive, keepAlive);
				sock.ReceiveTimeout = soTimeout;
			}
			return sock;
		}

		public virtual void bind(SocketAddress bindpoint)
		{
			// A SocketAddress that is not an InetSocketAddress fails the cast, and an unresolved
			// one throws UnknownHostException; Java throws IllegalArgumentException and
			// SocketException for these.
			var ep = bindpoint == null ? new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0) : ((InetSocketAddress)bindpoint).endPoint();
			try { Ensure(ep).Bind(ep); }
			catch (NS.SocketException e) { throw new BindException(e.Message); }
		}

		public virtual void connect(SocketAddress endpoint) => connect(endpoint, 0);

		public virtual void connect(SocketAddress endpoint, int timeout)
		{
			if (endpoint == null) throw new java.lang.IllegalArgumentException("connect: The address can't be null");
			if (timeout < 0) throw new java.lang.IllegalArgumentException("connect: timeout can't be negative");
			if (!(endpoint is InetSocketAddress isa)) throw new java.lang.IllegalArgumentException("Unsupported address type");
			if (isa.isUnresolved()) throw new UnknownHostException(isa.getHostName());
			if (isConnected()) throw new SocketException("already connected");
			var ep = isa.endPoint();
			var s = Ensure(ep);
			try
			{
				if (timeout == 0) s.Connect(ep);
				else
				{
					var task = s.ConnectAsync(ep);
					if (!task.Wait(timeout))
					{
						close();
						throw new SocketTimeoutException("connect timed out");
					}
				}
			}
			catch (System.AggregateException e) when (e.InnerException is NS.SocketException se) { throw Map(se); }
			catch (NS.SocketException e) { throw Map(e); }
			stream = new NS.NetworkStream(s, true);
		}

		private static java.io.IOException Map(NS.SocketException e) => e.SocketErrorCode switch
		{
			NS.SocketError.ConnectionRefused => new ConnectException("Connection refused (" + e.Message + ")"),
			NS.SocketError.TimedOut => new SocketTimeoutException("connect timed out"),
			NS.SocketError.HostNotFound => new UnknownHostException(e.Message),
			NS.SocketError.HostUnreachable or NS.SocketError.NetworkUnreachable => new NoRouteToHostException(e.Message),
			_ => new SocketException(e.Message, e)
		};

		/// <summary>The byte stream of the connection; a TLS socket hands out its SslStream instead.</summary>
		internal virtual System.IO.Stream ioStream() => stream;

		public virtual java.io.InputStream getInputStream()
		{
			if (closed) throw new SocketException("Socket is closed");
			if (!isConnected()) throw new SocketException("Socket is not connected");
			if (shutIn) throw new SocketException("Socket input is shutdown");
			lock (this) return input ??= new SocketInputStream(this, ioStream());
		}

		public virtual java.io.OutputStream getOutputStream()
		{
			if (closed) throw new SocketException("Socket is closed");
			if (!isConnected()) throw new SocketException("Socket is not connected");
			if (shutOut) throw new SocketException("Socket output is shutdown");
			lock (this) return output ??= new SocketOutputStream(this, ioStream());
		}

		private sealed class SocketInputStream : java.io.DotNetInputStream
		{
			private readonly Socket owner;
			internal SocketInputStream(Socket owner, System.IO.Stream s) : base(s) { this.owner = owner; }
			public override int available() => owner.sock != null && !owner.closed ? owner.sock.Available : 0;
			public override void close() => owner.close();
		}

		private sealed class SocketOutputStream : java.io.DotNetOutputStream
		{
			private readonly Socket owner;
			internal SocketOutputStream(Socket owner, System.IO.Stream s) : base(s) { this.owner = owner; }
			public override void close() => owner.close();
		}

		public virtual void close()
		{
			lock (this)
			{
				if (closed) return;
				closed = true;
			}
			try { stream?.Dispose(); } catch (System.Exception) { }
			try { sock?.Dispose(); } catch (System.Exception) { }
		}

		public virtual bool isConnected() => sock != null && stream != null;

		public virtual void shutdownInput()
		{
			if (!isConnected() || closed) throw new SocketException("Socket is not connected");
			// A second call is not refused here, where Java throws SocketException because input
			// is already shut down.
			sock.Shutdown(NS.SocketShutdown.Receive);
			shutIn = true;
		}

		public virtual void shutdownOutput()
		{
			if (!isConnected() || closed) throw new SocketException("Socket is not connected");
			// A second call is not refused here, where Java throws SocketException because output
			// is already shut down.
			sock.Shutdown(NS.SocketShutdown.Send);
			shutOut = true;
		}

		private void Option(System.Action<NS.Socket> set)
		{
			if (closed) throw new SocketException("Socket is closed");
			if (sock != null)
			{
				try { set(sock); } catch (NS.SocketException e) { throw new SocketException(e.Message, e); }
			}
		}

		public virtual void setTcpNoDelay(bool on) { tcpNoDelay = on; Option(s => s.NoDelay = on); }
		public virtual void setKeepAlive(bool on) { keepAlive = on; Option(s => s.SetSocketOption(NS.SocketOptionLevel.Socket, NS.SocketOptionName.KeepAlive, on)); }

		public virtual void setSoTimeout(int timeout)
		{
			if (timeout < 0) throw new java.lang.IllegalArgumentException("timeout can't be negative");
			soTimeout = timeout;
			Option(s => s.ReceiveTimeout = timeout);
		}


		private System.Net.IPEndPoint Remote => isConnected() ? sock.RemoteEndPoint as System.Net.IPEndPoint : null;
		private System.Net.IPEndPoint Local => sock?.LocalEndPoint as System.Net.IPEndPoint;

		public virtual InetAddress getInetAddress() => Remote is { } r ? InetAddress.of(r.Address) : null;
		public virtual int getPort() => Remote?.Port ?? 0;
		public virtual InetAddress getLocalAddress() => Local is { } l ? InetAddress.of(l.Address) : InetAddress.of(System.Net.IPAddress.Any);
		public virtual int getLocalPort() => Local?.Port ?? -1;

		public override string toString() =>
			isConnected() ? "Socket[addr=" + getInetAddress() + ",port=" + getPort() + ",localport=" + getLocalPort() + "]" : "Socket[unconnected]";
	}
}
