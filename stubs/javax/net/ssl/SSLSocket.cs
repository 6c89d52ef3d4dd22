// Stand-in for the Java class library (javax.net.ssl.SSLSocket): members as the converted code calls them.
namespace javax.net.ssl
{
	public abstract class SSLSocket : java.net.Socket
	{
		internal SSLSocket(System.Net.Sockets.Socket connected, System.IO.Stream stream) : base(connected, stream) { }

		public abstract void setEnabledCipherSuites(string[] suites);
		public abstract SSLSession getSession();
		public abstract void startHandshake();
		public virtual void setUseClientMode(bool mode) => throw new java.lang.UnsupportedOperationException();
		public virtual void setNeedClientAuth(bool need) => throw new java.lang.UnsupportedOperationException();
	}
}
