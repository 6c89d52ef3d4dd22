// Stand-in for the Java class library (java.security.cert.X509CRL): an X.509 certificate revocation list, parsed with System.Formats.Asn1.
namespace java.security.cert
{
	using System.Formats.Asn1;

	public abstract class X509CRL : CRL
	{
		protected X509CRL() : base("X.509") { }

		public abstract byte[] getEncoded();
		public abstract java.security.Principal getIssuerDN();

		public virtual javax.security.auth.x500.X500Principal getIssuerX500Principal() => new javax.security.auth.x500.X500Principal(Parsed.Of(getEncoded()).issuer);

		public override bool equals(object other) => other == this || (other is X509CRL c && System.Linq.Enumerable.SequenceEqual(c.getEncoded(), getEncoded()));
		/// <summary>
		/// Unlike Java's hash, which is built from the encoded bytes, this uses .NET string
		/// hashing, which is randomized per process, so the value is not stable between runs.
		/// </summary>
		public override int hashCode() => System.Convert.ToBase64String(getEncoded()).GetHashCode();

		/// <summary>A CRL from its DER (or PEM) encoding.</summary>
		internal static X509CRL of(byte[] encoded) => new Impl(encoded);

		private sealed class Impl : X509CRL
		{
			private readonly byte[] der;
			private readonly Parsed p;

			internal Impl(byte[] der)
			{
				this.der = der;
				p = Parsed.Of(der);
			}

			public override byte[] getEncoded() => (byte[])der.Clone();
			public override java.security.Principal getIssuerDN() => new X509Certificate.DN(p.issuer);
			public override javax.security.auth.x500.X500Principal getIssuerX500Principal() => new javax.security.auth.x500.X500Principal(p.issuer);

			public override bool isRevoked(Certificate cert)
			{
				if (!(cert is X509Certificate x)) return false;
				// Only the serial number is matched. Java keys its entries by issuer and serial,
				// so a certificate from another issuer with a listed serial counts as revoked here
				// but not in Java.
				return p.revoked.Contains(System.Convert.ToHexString(x.getSerialNumber().toByteArray()));
			}

			public override string toString() => "X.509 CRL v2, issuer " + getIssuerDN() + ", " + p.revoked.Count + " revoked";
		}

		/// <summary>The parts of TBSCertList that the members read.</summary>
		private sealed class Parsed
		{
			internal System.Security.Cryptography.X509Certificates.X500DistinguishedName issuer;
			internal System.DateTimeOffset thisUpdate;
			internal System.DateTimeOffset? nextUpdate;
			internal readonly System.Collections.Generic.HashSet<string> revoked = new();

			internal static Parsed Of(byte[] der)
			{
				try
				{
					var p = new Parsed();
					var list = new AsnReader(der, AsnEncodingRules.DER).ReadSequence();
					var tbs = list.ReadSequence();
					if (tbs.PeekTag().HasSameClassAndValue(Asn1Tag.Integer)) tbs.ReadInteger();
					tbs.ReadSequence();
					p.issuer = new System.Security.Cryptography.X509Certificates.X500DistinguishedName(tbs.ReadEncodedValue().ToArray());
					p.thisUpdate = ReadTime(tbs);
					if (tbs.HasData && (tbs.PeekTag().HasSameClassAndValue(Asn1Tag.UtcTime) || tbs.PeekTag().HasSameClassAndValue(Asn1Tag.GeneralizedTime))) p.nextUpdate = ReadTime(tbs);
					if (tbs.HasData && tbs.PeekTag().HasSameClassAndValue(Asn1Tag.Sequence))
					{
						var entries = tbs.ReadSequence();
						while (entries.HasData)
						{
							var e = entries.ReadSequence();
							p.revoked.Add(System.Convert.ToHexString(e.ReadIntegerBytes().ToArray()));
						}
					}
					return p;
				}
				catch (AsnContentException e)
				{
					throw new CRLException("Parsing error: " + e.Message, e);
				}
			}

			private static System.DateTimeOffset ReadTime(AsnReader r) =>
				r.PeekTag().HasSameClassAndValue(Asn1Tag.UtcTime) ? r.ReadUtcTime() : r.ReadGeneralizedTime();
		}
	}
}
