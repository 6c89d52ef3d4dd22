// Stand-in for the Java class library (javax.net.ssl.SSLSocketFactory): the default factory makes TLS sockets over System.Net.Security.SslStream.
namespace javax.net.ssl
{
	public abstract class SSLSocketFactory : javax.net.SocketFactory
	{
		private sealed class DefaultFactory : SSLSocketFactory
		{
			/// <summary>
			/// The port argument is ignored here; Java's SSLSocket uses host and port to key
			/// session reuse.
			/// </summary>
			public override java.net.Socket createSocket(java.net.Socket s, string host, int port, bool autoClose) => new SslStreamSocket(s, host, autoClose);
			public override java.net.Socket createSocket(string host, int port) => new SslStreamSocket(new java.net.Socket(host, port), host, true);
		}

		private static SSLSocketFactory theFactory;

		protected SSLSocketFactory() { }

		public static new javax.net.SocketFactory getDefault() => theFactory ??= new DefaultFactory();

		public abstract java.net.Socket createSocket(java.net.Socket s, string host, int port, bool autoClose);
	}
}
