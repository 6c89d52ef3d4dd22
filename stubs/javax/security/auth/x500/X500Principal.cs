// Stand-in for the Java class library (javax.security.auth.x500.X500Principal): an X.500 distinguished name over System.Security.Cryptography.X509Certificates.X500DistinguishedName.
namespace javax.security.auth.x500
{
	using System.Security.Cryptography.X509Certificates;

	public sealed class X500Principal : java.lang.Object, java.security.Principal, java.io.Serializable.__Interface
	{
		public const string RFC1779 = "RFC1779", RFC2253 = "RFC2253", CANONICAL = "CANONICAL";

		internal readonly X500DistinguishedName dn;

		public X500Principal(string name)
		{
			if (name == null) throw new java.lang.NullPointerException("provided null name");
			try { dn = new X500DistinguishedName(name); }
			catch (System.Security.Cryptography.CryptographicException e) { throw new java.lang.IllegalArgumentException("improperly specified input name: " + name, e); }
		}

		public X500Principal(byte[] name) => dn = new X500DistinguishedName(name);

		internal X500Principal(X500DistinguishedName dn) { this.dn = dn; }

		public string getName() => getName(RFC2253);

		/// <summary>RFC2253: most specific RDN first, "," between; RFC1779: ", " between; CANONICAL: RFC2253 lower-cased and trimmed.</summary>
		public string getName(string format)
		{
			var parts = new System.Collections.Generic.List<string>();
			foreach (var rdn in dn.EnumerateRelativeDistinguishedNames(true))
			{
				string oid = rdn.HasMultipleElements ? null : rdn.GetSingleElementType().Value;
				string value = rdn.HasMultipleElements ? null : rdn.GetSingleElementValue();
				if (oid == null)
				{
					// a multi-valued RDN: let .NET format it as a one-RDN name
					var w = new System.Formats.Asn1.AsnWriter(System.Formats.Asn1.AsnEncodingRules.DER);
					w.PushSequence();
					w.WriteEncodedValue(rdn.RawData.Span);
					w.PopSequence();
					parts.Add(new X500DistinguishedName(w.Encode()).Name);
					continue;
				}
				// Inner runs of whitespace are kept in CANONICAL form; Java collapses each run to
				// one space.
				parts.Add(format == CANONICAL ? Key(oid).ToLowerInvariant() + "=" + Escape(value.Trim().ToLowerInvariant()) : Key(oid) + "=" + Escape(value));
			}
			switch (format)
			{
				case RFC2253: case CANONICAL: return string.Join(",", parts);
				case RFC1779: return string.Join(", ", parts);
				default: throw new java.lang.IllegalArgumentException("invalid format specified");
			}
		}

		/// <summary>
		/// Java writes DC and UID, and any unlisted type, as "OID." plus the number in RFC1779. In
		/// RFC2253 it writes EMAILADDRESS and unlisted types as the OID with a "#" hex value. This
		/// stub uses these keywords, or the bare OID, with the string value in every format.
		/// </summary>
		private static string Key(string oid) => oid switch
		{
			"2.5.4.3" => "CN", "2.5.4.6" => "C", "2.5.4.7" => "L", "2.5.4.8" => "ST", "2.5.4.10" => "O", "2.5.4.11" => "OU",
			"2.5.4.9" => "STREET", "0.9.2342.19200300.100.1.25" => "DC", "0.9.2342.19200300.100.1.1" => "UID",
			"1.2.840.113549.1.9.1" => "EMAILADDRESS", _ => oid
		};

		private static string Escape(string v)
		{
			if (v == null) return "";
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < v.Length; i++)
			{
				char c = v[i];
				if (",+\"\\<>;".IndexOf(c) >= 0 || (c == '#' && i == 0) || (c == ' ' && (i == 0 || i == v.Length - 1))) sb.Append('\\');
				sb.Append(c);
			}
			return sb.ToString();
		}

		public override string toString() => dn.Name;
		public override bool equals(object o) => o is X500Principal p && p.getName(CANONICAL) == getName(CANONICAL);
		public override int hashCode() => getName(CANONICAL).GetHashCode();
	}
}
