using System;
using com.ibm.mq.jmqi.handles;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// Helpers for applications of the interface: hex dumps and hex strings of byte data, the
	/// separator trace lines use, and names read from a byte buffer in the connection's codepage.
	/// </summary>
	public sealed class JmqiUtils : java.lang.Object
	{
		/// <summary>Starts a new indented line in trace output.</summary>
		public static readonly string NEWLINE_INDENT = "\n    ";

		private JmqiUtils()
		{
		}

		/// <summary>Appends a hex and character dump of length bytes from offset of the array (or, when it is null, of the byte buffer).</summary>
		public static void hexDump(byte[] array, java.nio.ByteBuffer byteBuffer, int offset, int length, java.lang.StringBuffer @out)
		{
			com.ibm.mq.jmqi.@internal.JmqiTools.hexDump(array, byteBuffer, offset, length, @out);
		}

		public static string arrayToHexString(byte[] array)
		{
			return com.ibm.mq.jmqi.@internal.JmqiTools.arrayToHexString(array);
		}

		/// <summary>A queue manager or queue name held in bytes in the connection's codepage, trailing blanks and nulls removed.</summary>
		public static string qmgrBytesToString(JmqiEnvironment env, Hconn hconn, byte[] bytes, int offset, int length)
		{
			com.ibm.mq.jmqi.system.JmqiCodepage cp = hconn.getCodePage();
			com.ibm.mq.jmqi.system.JmqiSystemEnvironment sysenv = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment) env;
			return sysenv.getDC().readMQField(bytes, offset, length, cp, sysenv.getJmqiTls(null));
		}

		/// <summary>
		/// The channel cipher spec for a cipher suite name, or null when the suite is unknown or,
		/// with fipsRequired, when the spec cannot connect in FIPS mode.
		/// </summary>
		public static string toCipherSpec(string cipherSuite, bool fipsRequired)
		{
			if (cipherSuite == null)
			{
				return null;
			}
			com.ibm.mq.jmqi.@internal.CipherSpec spec = (com.ibm.mq.jmqi.@internal.CipherSpec) suiteToSpec.get(cipherSuite);
			if (spec == null || !spec.isConnectionPossible(fipsRequired))
			{
				return null;
			}
			return spec.getName();
		}

		/// <summary>
		/// The cipher suite name for a channel cipher spec, or null when the spec is unknown or,
		/// with fipsRequired, when it cannot connect in FIPS mode (the reverse of toCipherSpec).
		/// </summary>
		public static string toCipherSuite(string cipherSpec, bool fipsRequired)
		{
			if (cipherSpec == null)
			{
				return null;
			}
			java.util.Iterator it = suiteToSpec.entrySet().iterator();
			while (it.hasNext())
			{
				java.util.Map.Entry entry = (java.util.Map.Entry) it.next();
				com.ibm.mq.jmqi.@internal.CipherSpec spec = (com.ibm.mq.jmqi.@internal.CipherSpec) entry.getValue();
				if (java.lang.String.instancehelper_equals(spec.getName(), cipherSpec))
				{
					return spec.isConnectionPossible(fipsRequired) ? (string) entry.getKey() : null;
				}
			}
			return null;
		}

		/// <summary>
		/// The LDAP certificate stores named in a space separated list of "ldap://host[:port]"
		/// addresses (port 389 when none is given), in the order given.
		/// </summary>
		public static java.util.Collection getCertStoreCollectionFromSpaceSeperatedString(string certStores)
		{
			java.util.Vector col = new java.util.Vector();
			java.util.StringTokenizer tokens = new java.util.StringTokenizer(certStores, " ");
			while (tokens.hasMoreTokens())
			{
				string uri = tokens.nextToken();
				if (!java.lang.String.instancehelper_startsWith(java.lang.String.instancehelper_toLowerCase(uri), "ldap://"))
				{
					throw new java.lang.IllegalArgumentException(uri);
				}
				int port = 389;
				string host;
				int colonIndex = java.lang.String.instancehelper_indexOf(uri, 58, 7);
				if (colonIndex != -1)
				{
					host = java.lang.String.instancehelper_substring(uri, 7, colonIndex);
					port = java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(uri, colonIndex + 1));
				}
				else
				{
					host = java.lang.String.instancehelper_substring(uri, 7);
				}
				col.add(java.security.cert.CertStore.getInstance("LDAP", new java.security.cert.LDAPCertStoreParameters(host, port)));
			}
			return col;
		}

		private static readonly java.util.HashMap suiteToSpec = buildSuiteToSpec();

		private static java.util.HashMap buildSuiteToSpec()
		{
			java.util.HashMap map = new java.util.HashMap();
			map.put("SSL_RSA_EXPORT1024_WITH_DES_CBC_SHA", new com.ibm.mq.jmqi.@internal.CipherSpec("DES_SHA_EXPORT1024", false));
			map.put("SSL_RSA_WITH_NULL_MD5", new com.ibm.mq.jmqi.@internal.CipherSpec("NULL_MD5", false));
			map.put("SSL_RSA_WITH_NULL_SHA", new com.ibm.mq.jmqi.@internal.CipherSpec("NULL_SHA", false));
			map.put("SSL_RSA_EXPORT_WITH_RC2_CBC_40_MD5", new com.ibm.mq.jmqi.@internal.CipherSpec("RC2_MD5_EXPORT", false));
			map.put("SSL_RSA_EXPORT1024_WITH_RC4_56_SHA", new com.ibm.mq.jmqi.@internal.CipherSpec("RC4_56_SHA_EXPORT1024", false));
			map.put("SSL_RSA_WITH_RC4_128_MD5", new com.ibm.mq.jmqi.@internal.CipherSpec("RC4_MD5_US", false));
			map.put("SSL_RSA_EXPORT_WITH_RC4_40_MD5", new com.ibm.mq.jmqi.@internal.CipherSpec("RC4_MD5_EXPORT", false));
			map.put("SSL_RSA_WITH_RC4_128_SHA", new com.ibm.mq.jmqi.@internal.CipherSpec("RC4_SHA_US", false));
			map.put("SSL_RSA_WITH_AES_128_CBC_SHA", new com.ibm.mq.jmqi.@internal.CipherSpec("TLS_RSA_WITH_AES_128_CBC_SHA", true));
			map.put("SSL_RSA_WITH_AES_256_CBC_SHA", new com.ibm.mq.jmqi.@internal.CipherSpec("TLS_RSA_WITH_AES_256_CBC_SHA", true));
			map.put("SSL_RSA_WITH_DES_CBC_SHA", new com.ibm.mq.jmqi.@internal.CipherSpec("TLS_RSA_WITH_DES_CBC_SHA", false));
			map.put("SSL_RSA_WITH_3DES_EDE_CBC_SHA", new com.ibm.mq.jmqi.@internal.CipherSpec("TLS_RSA_WITH_3DES_EDE_CBC_SHA", true));
			map.put("SSL_RSA_FIPS_WITH_DES_CBC_SHA", new com.ibm.mq.jmqi.@internal.CipherSpec("FIPS_WITH_DES_CBC_SHA", true));
			map.put("SSL_RSA_FIPS_WITH_3DES_EDE_CBC_SHA", new com.ibm.mq.jmqi.@internal.CipherSpec("FIPS_WITH_3DES_EDE_CBC_SHA", true));
			return map;
		}
	}
}
