// Stand-in for the Java class library (java.security.cert.X509CRLSelector): selects X.509 CRLs by issuer name.
namespace java.security.cert
{
	public class X509CRLSelector : java.lang.Object, CRLSelector
	{
		private System.Collections.Generic.List<javax.security.auth.x500.X500Principal> issuers;

		public virtual void addIssuerName(string name) => (issuers ??= new()).Add(new javax.security.auth.x500.X500Principal(name));

		public virtual void setIssuerNames(java.util.Collection names)
		{
			if (names == null || names.isEmpty()) { issuers = null; return; }
			issuers = new();
			for (var it = names.iterator(); it.hasNext();)
			{
				object n = it.next();
				issuers.Add(n is byte[] der ? new javax.security.auth.x500.X500Principal(der) : new javax.security.auth.x500.X500Principal((string)n));
			}
		}

		/// <summary>The issuers to look for (null: any), for the stores.</summary>
		internal System.Collections.Generic.List<javax.security.auth.x500.X500Principal> getIssuerList() => issuers;

		public virtual bool match(CRL crl) =>
			crl is X509CRL x && (issuers == null || issuers.Exists(i => i.equals(x.getIssuerX500Principal())));
	}
}
