/*
 * Declares making a java.net.Socket from a string and an int, which may throw IOException.
 */
namespace com.ibm.disthub2.impl.net
{
	public interface SocketFactory
	{
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException"
		})]
		java.net.Socket createSocket(string str, int i);
	}
}
