/*
 * Opens a TLS socket from a javax.net.ssl socket factory, either over a new connection to host and
 * port or layered over an existing socket. It forces the handshake at once, so any setup failure
 * surfaces inside this call as an MQException with reason 2397 that carries the original exception
 * as its cause. After connecting, and only if a non-blank peer name or at least one certificate
 * store was given, it checks the first certificate of the peer's chain. The subject is matched
 * through PeerName, and the certificate is then passed to SSLCRLHelper.check with the stores. An
 * unverified peer and a name mismatch both give reason 2398.
 */
using System;
using IKVM.Runtime;

namespace com.ibm.msg.client.wmq.v6.network
{
	/// <summary>
	/// Builds secure sockets: the handshake with one cipher suite, then the peer's name checked
	/// against the expected pattern (PeerName) and its certificate against the revocation stores
	/// (SSLCRLHelper).
	/// </summary>
	public class SSLHelper : java.lang.Object
	{
		/// <summary>
		/// Layers a secure socket from the given factory over underlying (or, when it is null, a new
		/// connection to host and port) and completes the handshake; a failure is reported as an
		/// MQException.
		/// </summary>
		public static javax.net.ssl.SSLSocket createSSLSocket(string host, int port, string cipherSuite, string peerName, java.util.Collection certStores, object sslSocketFactory, java.net.Socket underlying, bool clientAuth, bool asServer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.network.SSLHelper", "createSSLSocket(String,int,String,String,Collection,Object,Socket,boolean,boolean)", new object[]
				{
					host,
					java.lang.Integer.valueOf(port),
					cipherSuite,
					peerName,
					certStores,
					sslSocketFactory,
					underlying,
					java.lang.Boolean.valueOf(clientAuth),
					java.lang.Boolean.valueOf(asServer)
				});
			}
			javax.net.ssl.SSLSocket sslSocket;
			try
			{
				// The factory arrives untyped; anything other than an SSLSocketFactory fails this
				// cast, and that failure is caught below and reported as 2397, the same as a
				// handshake error.
				javax.net.ssl.SSLSocketFactory factory = (javax.net.ssl.SSLSocketFactory)sslSocketFactory;
				// With an existing socket, the TLS session is layered over it with autoClose true,
				// so closing the TLS socket also closes underlying; host and port then only
				// identify the peer and open no connection.
				sslSocket = (javax.net.ssl.SSLSocket)((underlying != null) ? factory.createSocket(underlying, host, port, true) : factory.createSocket(host, port));
				if (cipherSuite != null)
				{
					sslSocket.setEnabledCipherSuites(new string[] { cipherSuite });
				}
				// Factory sockets start in client mode, so clientAuth only takes effect when
				// asServer is set.
				if (asServer)
				{
					sslSocket.setUseClientMode(false);
					sslSocket.setNeedClientAuth(clientAuth);
				}
				// Handshaking here, rather than on the first read or write, keeps negotiation
				// errors inside this try.
				sslSocket.startHandshake();
			}
			catch (Exception ex)
			{
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				// Only failures that have a java.lang.Exception view are wrapped. For example, an
				// OutOfMemoryException maps to OutOfMemoryError, which is not one, so the original
				// is rethrown unchanged.
				if (mapped == null)
				{
					throw;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.SSLHelper", "createSSLSocket(String,int,String,String,Collection,Object,Socket,boolean,boolean)", mapped, 1);
				}
				com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2397, "static method in SSLHelper", "MQJE013");
				mQException.initCause(mapped);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLHelper", "createSSLSocket(String,int,String,String,Collection,Object,Socket,boolean,boolean)", mQException, 1);
				}
				throw mQException;
			}
			// Example: a peerName of "  " with null or empty stores skips every peer check. A
			// non-null but empty stores collection with a real peerName still reaches
			// SSLCRLHelper.check below.
			if ((peerName != null && !java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(peerName), "")) || (certStores != null && certStores.size() > 0))
			{
				javax.security.cert.X509Certificate peerCert;
				try
				{
					// Element 0 is the peer's own certificate. The call throws
					// SSLPeerUnverifiedException when the peer presented none, as with a server
					// socket that does not require client authentication.
					peerCert = sslSocket.getSession().getPeerCertificateChain()[0];
				}
				catch (javax.net.ssl.SSLPeerUnverifiedException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.SSLHelper", "createSSLSocket(String,int,String,String,Collection,Object,Socket,boolean,boolean)", ex, 2);
					}
					com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2398, "static method in SSLHelper"); // Value assigned here
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLHelper", "createSSLSocket(String,int,String,String,Collection,Object,Socket,boolean,boolean)", mQException, 2);
					}
					throw mQException;
				}
				// The expected name is the pattern; the peer's subject must match each field it sets.
				if (peerName != null && !java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(peerName), ""))
				{
					PeerName pattern = new PeerName(peerName, true);
					PeerName peer = new PeerName(peerCert.getSubjectDN().getName(), false);
					if (!pattern.isMatchingPeerName(peer))
					{
						// This is the same reason as an unverified peer, so the two cases differ
						// only in their trace output.
						com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2398, "static method in SSLHelper"); // Value assigned here
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLHelper", "createSSLSocket(String,int,String,String,Collection,Object,Socket,boolean,boolean)", mQException, 3);
						}
						throw mQException;
					}
				}
				if (certStores != null)
				{
					SSLCRLHelper.check(peerCert, certStores);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.SSLHelper", "createSSLSocket(String,int,String,String,Collection,Object,Socket,boolean,boolean)", sslSocket);
			}
			return sslSocket;
		}
	}
}
