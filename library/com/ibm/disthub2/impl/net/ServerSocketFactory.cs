/*
 * Declares two ways to make a java.net.ServerSocket from an int, one of them also taking a
 * SocketThreadPool; both may throw IOException.
 */
namespace com.ibm.disthub2.impl.net
{
	public interface ServerSocketFactory
	{
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException"
		})]
		java.net.ServerSocket createServerSocket(int i, com.ibm.disthub2.impl.util.SocketThreadPool stp);
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException"
		})]
		java.net.ServerSocket createServerSocket(int i);
	}
}
