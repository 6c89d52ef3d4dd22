/*
 * Extends SocketFactory with a second createSocket overload that takes two string-and-int pairs,
 * so implementers must provide both overloads; either one may throw IOException.
 */
namespace com.ibm.disthub2.impl.net.proxy
{
	[IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.net.SocketFactory"
	})]
	public interface ProxyConnectSocketFactory : com.ibm.disthub2.impl.net.SocketFactory
	{
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException"
		})]
		java.net.Socket createSocket(string str1, int i1, string str2, int i2);
	}
}
