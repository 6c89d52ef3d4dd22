// Stand-in for the Java class library (java.net.DatagramPacket): members as the converted code calls them.
namespace java.net
{
	public sealed class DatagramPacket : java.lang.Object
	{
	}
}
