/*
 * Declares a user directory service. It looks up principals and passwords, checks a password or a
 * protocol for each user, and verifies a certificate against a dn string.
 */
namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.Service"})]
	public interface PrincipalDirectory : Service
	{
		// The CHALLENGE_ codes are shorts, the same type as the protocol argument of
		// checkProtocol; __Fields repeats them.
		new const short CHALLENGE_UP = 99;
		
		new const short CHALLENGE_UP_pxid = 67;
		
		new const short CHALLENGE_MPR = 19779;
		
		new const short CHALLENGE_SSL_UP = 21315;
		
		new const short CHALLENGE_SSL_PURE = 21059;

		
		Principal getUser(string user);
		
		string getPassword(string user);
		
		bool checkPassword(string user, string password);
		
		bool checkProtocol(string user, short protocol);
		
		bool verifyCertificate(java.security.cert.Certificate certificate, string dn);
		
		bool inDirectory(string user);

		
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const short CHALLENGE_UP = 99;

			public const short CHALLENGE_UP_pxid = 67;

			public const short CHALLENGE_MPR = 19779;

			public const short CHALLENGE_SSL_UP = 21315;

			public const short CHALLENGE_SSL_PURE = 21059;
		}
	}
}
