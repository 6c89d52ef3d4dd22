// Stand-in for the Java class library (javax.net.SocketFactory): members as the converted code calls them.
namespace javax.net
{
	public abstract class SocketFactory : java.lang.Object
	{
		private sealed class PlainSocketFactory : SocketFactory
		{
			public override java.net.Socket createSocket(string host, int port) => new java.net.Socket(host, port);
		}

		protected SocketFactory() { }

		public abstract java.net.Socket createSocket(string host, int port);
	}
}
