// Stand-in for the Java class library (java.net.DatagramSocket): a UDP socket over System.Net.Sockets.
namespace java.net
{
	using NS = System.Net.Sockets;

	public class DatagramSocket : java.lang.Object
	{
	}
}
