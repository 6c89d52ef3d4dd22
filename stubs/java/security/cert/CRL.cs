// Stand-in for the Java class library (java.security.cert.CRL): members as the converted code calls them.
namespace java.security.cert
{
	public abstract class CRL : java.lang.Object
	{
		private readonly string type;

		protected CRL(string type) { this.type = type; }

		public abstract bool isRevoked(Certificate cert);
	}
}
