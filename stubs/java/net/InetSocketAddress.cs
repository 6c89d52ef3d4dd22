// Stand-in for the Java class library (java.net.InetSocketAddress): an address and port, resolved when made from a host name.
namespace java.net
{
	public class InetSocketAddress : SocketAddress
	{
		private readonly string hostname;
		private readonly InetAddress addr;
		private readonly int port;

		public InetSocketAddress(InetAddress addr, int port)
		{
			this.addr = addr ?? InetAddress.of(System.Net.IPAddress.Any, "0.0.0.0");
			this.port = CheckPort(port);
		}

		public InetSocketAddress(string hostname, int port)
		{
			if (hostname == null) throw new java.lang.IllegalArgumentException("hostname can't be null");
			this.port = CheckPort(port);
			this.hostname = hostname;
			try { addr = InetAddress.getByName(hostname); }
			catch (UnknownHostException) { addr = null; }
		}

		private static int CheckPort(int port) => port < 0 || port > 0xFFFF ? throw new java.lang.IllegalArgumentException("port out of range:" + port) : port;

		public InetAddress getAddress() => addr;
		public string getHostName() => hostname ?? addr?.getHostName();
		internal bool isUnresolved() => addr == null;

		internal System.Net.IPEndPoint endPoint() =>
			addr == null ? throw new UnknownHostException(hostname) : new System.Net.IPEndPoint(addr.ip, port);

		public override bool equals(object obj) =>
			obj is InetSocketAddress o && o.port == port && (addr != null ? addr.equals(o.addr) : o.addr == null && string.Equals(hostname, o.hostname, System.StringComparison.OrdinalIgnoreCase));

		public override int hashCode() => (addr != null ? addr.hashCode() : (hostname ?? "").ToLowerInvariant().GetHashCode()) + port;

		public override string toString() => (addr == null ? hostname + "/<unresolved>" : addr.toString()) + ":" + port;
	}
}
