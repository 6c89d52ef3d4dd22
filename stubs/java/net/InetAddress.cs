// Stand-in for the Java class library (java.net.InetAddress): an IP address (System.Net.IPAddress) with the host name it was found by.
namespace java.net
{
	public class InetAddress : java.lang.Object, java.io.Serializable.__Interface
	{
		internal readonly System.Net.IPAddress ip;
		private string hostName;

		internal InetAddress(System.Net.IPAddress ip, string hostName)
		{
			this.ip = ip;
			this.hostName = hostName;
		}

		internal static InetAddress of(System.Net.IPAddress ip, string hostName = null)
		{
			if (ip.IsIPv4MappedToIPv6) ip = ip.MapToIPv4();
			return ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 ? new Inet6Address(ip, hostName) : new Inet4Address(ip, hostName);
		}

		public static InetAddress getByName(string host) => getAllByName(host)[0];

		private static InetAddress[] getAllByName(string host)
		{
			if (string.IsNullOrEmpty(host)) return new[] { getLoopbackAddress() };
			string h = host.StartsWith("[") && host.EndsWith("]") ? host.Substring(1, host.Length - 2) : host;
			if (System.Net.IPAddress.TryParse(h, out var literal)) return new[] { of(literal) };
			try
			{
				var list = System.Net.Dns.GetHostAddresses(h);
				if (list.Length == 0) throw new UnknownHostException(host);
				// IPv4 first, as Java prefers by default
				System.Array.Sort(list, (a, b) => (a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork ? 0 : 1) - (b.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork ? 0 : 1));
				return System.Array.ConvertAll(list, a => of(a, host));
			}
			catch (System.Net.Sockets.SocketException e)
			{
				throw new UnknownHostException(host + ": " + e.Message);
			}
			catch (System.ArgumentException e)
			{
				throw new UnknownHostException(host + ": " + e.Message);
			}
		}

		public static InetAddress getLocalHost()
		{
			string name = System.Net.Dns.GetHostName();
			// A host name that does not resolve falls back to loopback here, where Java throws
			// UnknownHostException.
			try { return getAllByName(name)[0]; }
			catch (UnknownHostException) { return of(System.Net.IPAddress.Loopback, name); }
		}

		private static InetAddress getLoopbackAddress() => of(System.Net.IPAddress.Loopback, "localhost");

		public virtual string getHostAddress() => ip.ToString();

		public virtual string getHostName()
		{
			if (hostName == null)
			{
				try { hostName = System.Net.Dns.GetHostEntry(ip).HostName; }
				catch (System.Exception) { hostName = ip.ToString(); }
			}
			return hostName;
		}

		public virtual byte[] getAddress() => ip.GetAddressBytes();
		/// <summary>
		/// IPv6 addresses that differ only in scope id are unequal here, while Java compares just
		/// the address bytes.
		/// </summary>
		public override bool equals(object obj) => obj is InetAddress a && a.ip.Equals(ip);
		public override int hashCode() => ip.GetHashCode();
		public override string toString() => (hostName ?? "") + "/" + ip;
	}
}
