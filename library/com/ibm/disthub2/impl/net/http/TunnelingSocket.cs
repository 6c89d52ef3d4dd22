/*
 * Declares two socket operations: sendData takes two ints, a string and a byte array, and
 * parseReply turns a byte array and an int into an InputStream; both may throw IOException.
 */
namespace com.ibm.disthub2.impl.net.http
{
	public interface TunnelingSocket
	{
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException"
		})]
		void sendData(int i, string str, byte[] barr, int i1, int i2);
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException"
		})]
		java.io.InputStream parseReply(byte[] barr, int i);
	}
}
