/*
 * A Service whose authenticate method takes a java.net.Socket, a Properties and a bool. It returns
 * an AuthResult or throws AuthException.
 */
namespace com.ibm.disthub2.spi
{
	[IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.Service"
	})]
	public interface Authentication : com.ibm.disthub2.spi.Service
	{
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.AuthException"
		})]
		com.ibm.disthub2.spi.AuthResult authenticate(java.net.Socket s, java.util.Properties p, bool b);
	}
}
