// Stand-in for the Java class library (java.security.cert.CertStore): the "LDAP" store reads the CRLs of the selected issuers from an LDAP directory
// (anonymous LDAPv3 bind and a base-object search for certificateRevocationList;binary / authorityRevocationList;binary).
namespace java.security.cert
{
	using System.Formats.Asn1;

	public class CertStore : java.lang.Object
	{
		private readonly string type;
		private readonly CertStoreParameters @params;

		protected CertStore(string type, CertStoreParameters @params)
		{
			this.type = type;
			this.@params = @params;
		}

		public static CertStore getInstance(string type, CertStoreParameters @params)
		{
			// Java also provides a "Collection" store type; in this stub only LDAP exists, and
			// every other type throws NoSuchAlgorithmException.
			if (!"LDAP".Equals(type, System.StringComparison.OrdinalIgnoreCase)) throw new java.security.NoSuchAlgorithmException(type + " CertStore not available");
			if (!(@params is LDAPCertStoreParameters)) throw new java.security.InvalidAlgorithmParameterException("parameters must be LDAPCertStoreParameters");
			return new CertStore("LDAP", @params);
		}

		public java.util.Collection getCRLs(CRLSelector selector)
		{
			var result = new java.util.ArrayList();
			var issuers = (selector as X509CRLSelector)?.getIssuerList();
			if (issuers == null) return result;
			var p = (LDAPCertStoreParameters)@params;
			try
			{
				using var client = new System.Net.Sockets.TcpClient();
				client.ReceiveTimeout = 30000;
				client.Connect(p.getServerName(), p.getPort());
				var s = client.GetStream();
				int id = 1;
				Send(s, id++, w => { w.PushSequence(new Asn1Tag(TagClass.Application, 0)); w.WriteInteger(3); w.WriteOctetString(new byte[0]); w.WriteOctetString(new byte[0], new Asn1Tag(TagClass.ContextSpecific, 0)); w.PopSequence(new Asn1Tag(TagClass.Application, 0)); });
				var bind = Receive(s);
				if (bind.result != 0) throw new CertStoreException("LDAP bind failed: result " + bind.result);
				foreach (var issuer in issuers)
				{
					string dn = issuer.getName();
					Send(s, id++, w =>
					{
						var search = new Asn1Tag(TagClass.Application, 3);
						w.PushSequence(search);
						w.WriteOctetString(System.Text.Encoding.UTF8.GetBytes(dn));
						w.WriteEncodedValue(new byte[] { 0x0A, 0x01, 0x00 }); // scope baseObject
						w.WriteEncodedValue(new byte[] { 0x0A, 0x01, 0x00 }); // derefAliases never
						w.WriteInteger(0);
						w.WriteInteger(0);
						w.WriteBoolean(false);
						w.WriteOctetString(System.Text.Encoding.ASCII.GetBytes("objectClass"), new Asn1Tag(TagClass.ContextSpecific, 7));
						w.PushSequence();
						w.WriteOctetString(System.Text.Encoding.ASCII.GetBytes("certificateRevocationList;binary"));
						w.WriteOctetString(System.Text.Encoding.ASCII.GetBytes("authorityRevocationList;binary"));
						w.PopSequence();
						w.PopSequence(search);
					});
					while (true)
					{
						var r = Receive(s);
						if (r.op == 5)
						{
							if (r.result != 0 && r.result != 32) throw new CertStoreException("LDAP search for " + dn + " failed: result " + r.result);
							break;
						}
						foreach (var der in r.values)
						{
							var crl = X509CRL.of(der);
							if (selector.match(crl) && !result.contains(crl)) result.add(crl);
						}
					}
				}
				Send(s, id, w => w.WriteNull(new Asn1Tag(TagClass.Application, 2)));
			}
			catch (System.Net.Sockets.SocketException e) { throw new CertStoreException(e.Message, new javax.naming.CommunicationException(e.Message)); }
			catch (System.IO.IOException e) { throw new CertStoreException(e.Message, new javax.naming.CommunicationException(e.Message)); }
			catch (AsnContentException e) { throw new CertStoreException("bad LDAP response: " + e.Message, e); }
			catch (CRLException e) { throw new CertStoreException(e.getMessage(), e); }
			return result;
		}

		private static void Send(System.IO.Stream s, int id, System.Action<AsnWriter> op)
		{
			var w = new AsnWriter(AsnEncodingRules.BER);
			w.PushSequence();
			w.WriteInteger(id);
			op(w);
			w.PopSequence();
			var b = w.Encode();
			s.Write(b, 0, b.Length);
		}

		private sealed class Response
		{
			internal int op, result;
			internal readonly System.Collections.Generic.List<byte[]> values = new();
		}

		private static Response Receive(System.IO.Stream s)
		{
			// one LDAPMessage: read the tag and length, then the content
			int tag = s.ReadByte();
			if (tag < 0) throw new System.IO.EndOfStreamException("LDAP connection closed");
			int first = s.ReadByte();
			int len = first;
			var header = new System.Collections.Generic.List<byte> { (byte)tag, (byte)first };
			if ((first & 0x80) != 0)
			{
				len = 0;
				for (int i = 0; i < (first & 0x7F); i++) { int b = s.ReadByte(); header.Add((byte)b); len = (len << 8) | b; }
			}
			var msg = new byte[header.Count + len];
			header.CopyTo(msg);
			s.ReadExactly(msg, header.Count, len);
			var m = new AsnReader(msg, AsnEncodingRules.BER).ReadSequence();
			m.ReadInteger();
			var opTag = m.PeekTag();
			var r = new Response { op = opTag.TagValue };
			var body = m.ReadSequence(opTag);
			if (r.op == 4)
			{
				body.ReadOctetString();
				var attrs = body.ReadSequence();
				while (attrs.HasData)
				{
					var a = attrs.ReadSequence();
					a.ReadOctetString();
					var vals = a.ReadSetOf();
					while (vals.HasData) r.values.Add(vals.ReadOctetString());
				}
			}
			else
			{
				int code = 0;
				foreach (byte b in body.ReadEnumeratedBytes().Span) code = (code << 8) | b;
				r.result = code;
			}
			return r;
		}
	}
}
