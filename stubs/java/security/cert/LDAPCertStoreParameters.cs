// Stand-in for the Java class library (java.security.cert.LDAPCertStoreParameters): the LDAP server of a CertStore.
namespace java.security.cert
{
	public class LDAPCertStoreParameters : java.lang.Object, CertStoreParameters
	{
		private readonly string serverName;
		private readonly int port;

		public LDAPCertStoreParameters(string serverName, int port)
		{
			this.serverName = serverName ?? throw new java.lang.NullPointerException();
			this.port = port;
		}

		public virtual string getServerName() => serverName;
		public virtual int getPort() => port;
		public override string toString() => "LDAPCertStoreParameters: [\n  serverName: " + serverName + "\n  port: " + port + "\n]";
	}
}
