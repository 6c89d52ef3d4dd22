// Stand-in for the Java class library (java.net.Inet6Address): members as the converted code calls them.
namespace java.net
{
	public sealed class Inet6Address : InetAddress
	{
		internal Inet6Address(System.Net.IPAddress ip, string hostName) : base(ip, hostName) { }
	}
}
