// Stand-in for the Java class library (java.net.Inet4Address): members as the converted code calls them.
namespace java.net
{
	public sealed class Inet4Address : InetAddress
	{
		internal Inet4Address(System.Net.IPAddress ip, string hostName) : base(ip, hostName) { }
	}
}
