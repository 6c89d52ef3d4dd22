// Stand-in for the Java class library (java.net.DatagramPacket): members as the converted code calls them (none; a file names the type in a using alias).
namespace java.net
{
	public sealed class DatagramPacket : java.lang.Object
	{
	}
}
